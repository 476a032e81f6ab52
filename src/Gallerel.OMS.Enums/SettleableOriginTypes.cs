/*
 * Byte-backed kinds of balance or quantity that postings can target, numbered implicitly from
 * zero.
 */
namespace Gallerel.OMS.Enums
{
    /// <summary>
    /// Representa os tipos de saldos que podem sofrer lançamentos
    /// </summary>
    public enum SettleableOriginTypes : byte
    {
        /// <summary>
        /// No explicit values are given, so each member is one more than the one above it: None is
        /// 0, SaldoCC 1, Payment 4 and Leverage 32. Inserting or reordering members changes the
        /// value of every later member.
        /// </summary>
        None,
        SaldoCC,
        SaldoCM,
        SaldoDIG,
        Payment,
        EquityUp,
        EquityDown,
        OptionsUp,
        OptionsDown,
        FutureUp,
        FutureDown,
        Blocked,
        BuyQty,
        SellQty,
        PendingBuyQty,
        PendingSellQty,
        Fee,
        DTBuyVolume,
        DTSellVolume,
        PendingFee,
        BuyVolume,
        SellVolume,
        PendingBuyVolume,
        PendingSellVolume,
        CarryQty,
        SaldoProjetado,
        Expired,
        AjusteBMF,
        CashOut,
        NetVolume,
        NetResult,
        NetPendingResult,
        Leverage
    }
}
