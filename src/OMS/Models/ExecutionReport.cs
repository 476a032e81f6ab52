/*
 * Holds two mutable shapes of an order's execution state that both implement IExecutionReport,
 * plus the PartyID value type they carry in lists. ExchangeOrderSummary has every property of
 * ExecutionReport and adds an average price, day and total volumes, a creation time and LastTT.
 * Both constructors replace the default ImmutableArray values with empty arrays, so the collection
 * properties can be enumerated without first being assigned.
 */
using Gallerel.OMS.Enums;
using System;
using System.Collections.Immutable;

namespace Gallerel.OMS.Models
{
	public class ExchangeOrderSummary : IExecutionReport
	{
		/// <summary>
		/// A default ImmutableArray wraps no array and throws when enumerated or measured; starting
		/// from Empty avoids that, though a setter can still assign default later.
		/// </summary>
		public ExchangeOrderSummary()
		{
			PartyIDs = ImmutableArray<PartyID>.Empty;
			ContraBrokers = ImmutableArray<string>.Empty;
		}

		public int Account { get; set; }

		public string Symbol { get; set; }

		public string TradingSymbol { get; set; }

		public OfferSides Side { get; set; }

		public string OrderID { get; set; }

		public string ClOrdID { get; set; }

		public string OrigClOrdID { get; set; }

		public string ApplID { get; set; }

		public double LeavesQty { get; set; }

		public double LastQty { get; set; }

		public double LastPrice { get; set; }

		public double CumQty { get; set; }

		public double Price { get; set; }

		public double StopPrice { get; set; }

		/// <summary>
		/// ExecutionReport has no such property, and likewise none of DayVolume, Volume, CreateTime
		/// or LastTT below.
		/// </summary>
		public double AvgPrice { get; set; }

		public long OrderQty { get; set; }

		public OrderCategories OrderCategory { get; set; }

		/// <summary>
		/// Order status reuses the ExecTypes enum, the same type as ExecType, so the two can be
		/// compared directly.
		/// </summary>
		public ExecTypes OrdStatus { get; set; }

		public ExecTypes ExecType { get; set; }

		public string ExecID { get; set; }

		public string ExecRefID { get; set; }

		public TimeInforces TimeInforce { get; set; }

		public int MsgSeqNum { get; set; }

		public bool Reject { get; set; }

		public OrdTypes OrdType { get; set; }

		public string Memo { get; set; }

		public DateTime TransactTime { get; set; }

		public DateTime TradeDate { get; set; }

		public DateTime ExpireDate { get; set; }

		public bool ReTrans { get; set; }

		public string Text { get; set; }

		public bool Agressor { get; set; }

		public string CrossID { get; set; }

		public double FixedRate { get; set; }

		public double MaxFloor { get; set; }

		public double MinQty { get; set; }

		public double ProtectionPrice { get; set; }

		public AccountTypes AccountType { get; set; }

		public ImmutableArray<string> ContraBrokers { get; set; }

		public DateTime SendingTime { get; set; }

		public DateTime OMSTime { get; set; }

		public ExecRestatementReasons ExecRestatementReason { get; set; }

		public bool MMProtectionReset { get; set; }

		public MultiLegReportingTypes MultiLegReportingType { get; set; }

		public string SecondaryExecID { get; set; }

		public SecurityTradingStatuses SecurityTradingStatus { get; set; }

		public SettlTypes SettlType { get; set; }

		public int TotNoRelatedSym { get; set; }

		public TradingSessionIDs TradingSessionID { get; set; }

		/// <summary>
		/// Typed as SecurityTradingStatuses, the same enum as SecurityTradingStatus, not as
		/// TradingSessionIDs.
		/// </summary>
		public SecurityTradingStatuses TradingSessionSubID { get; set; }

		public string UniqueTradeID { get; set; }

		public int DaysToSettlement { get; set; }

		public string SecondaryOrderID { get; set; }

		public bool WorkingIndicator { get; set; }

		public ImmutableArray<PartyID> PartyIDs { get; set; }

		public string CxlRejResponseTo { get; set; }

		public int CxlRejReason { get; set; }

		public int ObjRejReason { get; set; }

		/// <summary>
		/// These volumes are decimal, while prices and quantities on this type are double.
		/// </summary>
		public decimal DayVolume { get; set; }

		public decimal Volume { get; set; }

		public DateTime CreateTime { get; set; }

		public double LastTT { get; set; }

		public uint Version { get; set; }
	}

	/// <summary>
	/// Has the same members as ExchangeOrderSummary minus its summary-only ones. The two classes
	/// share only the interface, not a base class, so converting between them means copying
	/// properties one by one.
	/// </summary>
	public class ExecutionReport : IExecutionReport
	{
		/// <summary>
		/// Same empty-array initialization as ExchangeOrderSummary, for the same reason.
		/// </summary>
		public ExecutionReport()
		{
			PartyIDs = ImmutableArray<PartyID>.Empty;
			ContraBrokers = ImmutableArray<string>.Empty;
		}

		public int Account { get; set; }

		public string Symbol { get; set; }

		public string TradingSymbol { get; set; }

		public OfferSides Side { get; set; }

		public string OrderID { get; set; }

		public string ClOrdID { get; set; }

		public string OrigClOrdID { get; set; }

		public string ApplID { get; set; }

		public double LeavesQty { get; set; }

		public double LastQty { get; set; }

		public double LastPrice { get; set; }

		public double CumQty { get; set; }

		public double Price { get; set; }

		public double StopPrice { get; set; }

		/// <summary>
		/// Order quantity is a whole long, while LeavesQty, LastQty and CumQty are double.
		/// </summary>
		public long OrderQty { get; set; }

		public OrderCategories OrderCategory { get; set; }

		public ExecTypes OrdStatus { get; set; }

		public ExecTypes ExecType { get; set; }

		public string ExecID { get; set; }

		public string ExecRefID { get; set; }

		public TimeInforces TimeInforce { get; set; }

		public int MsgSeqNum { get; set; }

		public bool Reject { get; set; }

		public OrdTypes OrdType { get; set; }

		public string Memo { get; set; }

		public DateTime TransactTime { get; set; }

		public DateTime TradeDate { get; set; }

		public DateTime ExpireDate { get; set; }

		public bool ReTrans { get; set; }

		public string Text { get; set; }

		public bool Agressor { get; set; }

		public string CrossID { get; set; }

		public double FixedRate { get; set; }

		public double MaxFloor { get; set; }

		public double MinQty { get; set; }

		public double ProtectionPrice { get; set; }

		public AccountTypes AccountType { get; set; }

		public ImmutableArray<string> ContraBrokers { get; set; }

		public DateTime SendingTime { get; set; }

		public DateTime OMSTime { get; set; }

		public ExecRestatementReasons ExecRestatementReason { get; set; }

		public bool MMProtectionReset { get; set; }

		public MultiLegReportingTypes MultiLegReportingType { get; set; }

		public string SecondaryExecID { get; set; }

		public SecurityTradingStatuses SecurityTradingStatus { get; set; }

		public SettlTypes SettlType { get; set; }

		public int TotNoRelatedSym { get; set; }

		public TradingSessionIDs TradingSessionID { get; set; }

		public SecurityTradingStatuses TradingSessionSubID { get; set; }

		public string UniqueTradeID { get; set; }

		public int DaysToSettlement { get; set; }

		public string SecondaryOrderID { get; set; }

		public bool WorkingIndicator { get; set; }

		public ImmutableArray<PartyID> PartyIDs { get; set; }

		public string CxlRejResponseTo { get; set; }

		public int CxlRejReason { get; set; }

		public int ObjRejReason { get; set; }

		public uint Version { get; set; }
	}

	/// <summary>
	/// Identifies one party by ID, a one-character source and a role. Because it is a mutable
	/// struct, a PartyID read out of an ImmutableArray is a copy, so setting its properties leaves
	/// the stored element unchanged.
	/// </summary>
	public struct PartyID
	{
		/// <summary>
		/// The default struct value, which skips this constructor, has a null ID and a '\0' Source.
		/// </summary>
		public PartyID(string id, char source, PartyRoles role)
		{
			ID = id;
			Source = source;
			Role = role;
		}

		public string ID { get; set; }
		public char Source { get; set; }
		public PartyRoles Role { get; set; }
	}
}
