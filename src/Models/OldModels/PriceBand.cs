/*
 * Defines the pieces that make up a market quote: price limits, trading status, auction imbalance,
 * timed prices of several kinds, traded volume, book-side statistics and volume extremes. Many
 * subclasses add no members and exist only so that each field of Quote has its own type while
 * sharing the price-and-time or statistics shape of their base.
 */
using System;
using Gallerel.OMS.Enums;

namespace Gallerel.OMS.Models
{
    public class PriceBand
    {
        public double LowLimit { get; set; }
        public double HighLimit { get; set; }
        public double TradingReference { get; set; }
        public string MidpointType { get; set; }
        public double AvgDailyTradedQty { get; set; }
        public double MaxTradeVol { get; set; }
        public PriceLimitTypes PriceLimitType { get; set; }
        public DateTime EntryDate { get; set; }
    }
    public class QuoteStatus
    {
        public DateTime EntryDate { get; set; }
        public string TradSesOpenTime { get; set; }
        public TradingSessionIDs TradingSessionID { get; set; }

        public SecurityTradingStatuses Current { get; set; }
        /// <summary>
        /// True only when a current status is present and equals PreOpen or FinalClosingCall; a
        /// null status and any other status give false.
        /// </summary>
        public bool InAuction => Current != null && (Current == SecurityTradingStatuses.PreOpen || Current == SecurityTradingStatuses.FinalClosingCall);
    }
    public class AuctionInbalance
    {
        public DateTime EntryDate { get; set; }

        public OfferSides Imbalance { get; set; }

        public double Qty { get; set; }
    }
    /// <summary>
    /// Base shape of a price stamped with its entry time; HighPrice, LowPrice, PreviousClosingPrice
    /// and VWAPPrice reuse it unchanged, while the other subclasses add fields.
    /// </summary>
    public class QuotePrice
    {
        public DateTime EntryDate { get; set; }
        public double Price { get; set; }
    }
    public class QuoteSettlementPrice : QuotePrice
    {
        public string SettPriceType { get; set; }
    }
    public class ClosingPrice : QuotePrice
    {
        public string PriceAdjustmentMethod { get; set; }
        public DateTime LastTradeDate { get; set; }
    }
    public class HighPrice : QuotePrice
    {
    }
    public class LowPrice : QuotePrice
    {
    }
    public class PreviousClosingPrice : QuotePrice
    {
    }
    public class VWAPPrice : QuotePrice
    {
    }
    public class TheoreticalOpening : QuotePrice
    {
        public double Qty { get; set; }
    }
    public class OpeningPrice : QuotePrice
    {
        public double InterestRate { get; set; }
        public double NetChgPrevDay { get; set; }
    }
    public class QuoteVolume
    {
        public double Financial { get; set; }
        public double TradeCount { get; set; }
        public double TradeQty { get; set; }
        public DateTime EntryDate { get; set; }
    }
    /// <summary>
    /// Reuses Price and EntryDate from QuotePrice and adds a Volume alongside them.
    /// </summary>
    public class QuoteOpenInterest : QuotePrice
    {
        public double Volume { get; set; }
    }
    /// <summary>
    /// Keeps the current and previous settlement prices side by side; Quote.WorkingPrice tries
    /// Previous before Current.
    /// </summary>
    public class QuoteSettlement
    {
        public QuoteSettlementPrice Current { get; set; }
        public QuoteSettlementPrice Previous { get; set; }
    }
    /// <summary>
    /// Aggregates for one side of the book; BidOfferStats and AskOfferStats add nothing and only
    /// tell the two sides apart in Quote.
    /// </summary>
    public class OfferStats
    {
        public DateTime EntryDate { get; set; }
        public int Orders { get; set; }
        public double BestPrice { get; set; }
        public double BestQty { get; set; }
        public double WorstPrice { get; set; }
        public long Qty { get; set; }
        public double MaxPrice { get; set; }
        public double MinPrice { get; set; }
    }
    public class BidOfferStats : OfferStats
    {
    }
    public class AskOfferStats : OfferStats
    {
    }
    public class VolumeStats
    {
        public double Volume { get; set; }
        public DateTime EntryDate { get; set; }
    }
    public class HighVolumeStats : VolumeStats
    {
    }
    public class LowVolumeStats : VolumeStats
    {
    }
}
