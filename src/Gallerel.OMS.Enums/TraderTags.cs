namespace Gallerel.OMS.Enums
{
    /// <summary>
    /// Tags determine some valuable information about one trader in specific account
    /// </summary>
    [System.Flags]
    public enum TraderTags : long
    {
        /// <summary>
        /// The enum is backed by long, and each member below is one bit, from 1 up to 0x40000000
        /// (bit 30), so bits 31 to 63 are still free.
        /// </summary>
        None = 0,

        /// <summary>
        /// If have executed BMF
        /// </summary>
        ExecutouBMF = 1,

        /// <summary>
        /// If have executed OPC
        /// </summary>
        ExecutouOPC = 2,

        /// <summary>
        /// If have executed EQT
        /// </summary>
        ExecutouEQT = 4,

        /// <summary>
        /// If actually has executed in the market in the current day and
        /// his account have BMF
        /// </summary>
        AberturaBMF = 8,

        /// <summary>
        /// If actually has executed in the market in the current day and
        /// his account have OPC
        /// </summary>
        AberturaOPC = 16,

        /// <summary>
        /// If actually has executed in the market in the current day and
        /// his account have EQT
        /// </summary>
        AberturaEQT = 32,

        PosicionadoBMF = 64,

        PosicionadoOPC = 128,

        PosicionadoEQT = 256,

        /// <summary>
        /// Indicate if now is operating or not BMF
        /// Given that have some restriction about routing, this 
        /// is so much necessary when actual executions occur
        /// </summary>
        OperandoBMF = 512,

        OperandoOPC = 1024,

        OperandoEQT = 2048,

        /// <summary>
        /// If have located without leverage his AjusteBMF
        /// </summary>
        AjusteBMF = 4096,

        OperandoBMFMini = 8192,

        OperandoBMFDI = 16384,

        OperandoBMFOuro = 32768,

        OperandoBMFRolagem = 65536,

        OperandoDolarizado = 131072,

        VendidoIntraday = 262144,

        VendidoAbertura = 524288,

        SaldoProjNegativo = 1048576,

        SaldoLiqNegativo = 2097152,

        ProdutoAlavancagem = 4194304,

        ComprouBVSPIntraday = 8388608,

        BTC = 16777216,

        Termo = 33554432,

        /// <summary>
        /// From here the values are written in hex but keep doubling: 0x04000000 is 67108864, twice
        /// Termo.
        /// </summary>
        Insolvent = 0x04000000,

        NetWorthVolWarning = 0x08000000,

        TituloPrivado = 0x10000000,
        TituloPublico = 0x20000000,

        VendidoDescoberto = 0x40000000,

        /// <summary>
        /// This composite of two bits is 8388608 | 1048576 = 9437184, so HasFlag(AlavancadoBVSP) is
        /// true only when both bits are set.
        /// </summary>
        AlavancadoBVSP = (ComprouBVSPIntraday | SaldoProjNegativo),
    }
}
