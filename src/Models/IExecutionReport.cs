/*
 * Complete execution report that extends the preview with order parameters, cancel-reject fields,
 * timing and market status. Most members are read-only. Account type, contra brokers, restatement
 * reason, multi-leg type, trading status and session, and a few identifiers have setters, so they
 * can be filled in after the report is built.
 */
using System;
using System.Collections.Immutable;
using Gallerel.OMS.Enums;

namespace Gallerel.OMS.Models
{
    public interface IExecutionReport : IExecutionPreview
    {
        bool Agressor { get; }
        double StopPrice { get; }
        OrdTypes OrdType { get; }
        string Text { get; }
        string ClOrdID { get; }
        string CrossID { get; }
        double ProtectionPrice { get; }
        /// <summary>
        /// OrderQty is a long, while the quantities inherited from the preview are doubles, so
        /// comparing them needs a conversion.
        /// </summary>
        long OrderQty { get; }
        double FixedRate { get; }
        string OrigClOrdID{ get; }
        double MaxFloor { get; }
        double MinQty { get; }
        AccountTypes AccountType { get; set; }
        /// <summary>
        /// ImmutableArray is a struct whose default value has no backing array and throws on most
        /// access, so check IsDefault before reading.
        /// </summary>
        ImmutableArray<string> ContraBrokers { get; set; }
        string CxlRejResponseTo { get; }
        int CxlRejReason { get; }
        DateTime SendingTime { get; }
        DateTime OMSTime { get; }
        ExecRestatementReasons ExecRestatementReason { get; set; }
        bool MMProtectionReset{ get; set; }
        MultiLegReportingTypes MultiLegReportingType { get; set; }
        string SecondaryExecID { get; set; }
        SecurityTradingStatuses SecurityTradingStatus { get; set; }
        SettlTypes SettlType { get; set; }
        int TotNoRelatedSym { get; set; }
        TradingSessionIDs TradingSessionID { get; set; }
        /// <summary>
        /// TradingSessionSubID reuses SecurityTradingStatuses, the same type as
        /// SecurityTradingStatus.
        /// </summary>
        SecurityTradingStatuses TradingSessionSubID { get; set; }
        string UniqueTradeID { get; set; }
        int DaysToSettlement { get; }
        int ObjRejReason { get; }
        string SecondaryOrderID { get; }
        bool WorkingIndicator { get; }
        ImmutableArray<PartyID> PartyIDs { get; }
    }
}
