/*
 * Gathers everything known about one symbol's market state into a single mutable object and
 * derives a reference price from it.
 */
using System.Collections.Immutable;
using Gallerel.OMS.Enums;

namespace Gallerel.OMS.Models
{
    public class Quote
    {
        public string Symbol { get; set; }
        public string Channel { get; set; }
        public StockTypes StockType { get; set; }
        public BidOfferStats Bid { get; set; }
        public AskOfferStats Ask { get; set; }
        public QuoteStatus Status { get; set; }
        public AuctionInbalance Auction { get; set; }
        public OpeningPrice Opening { get; set; }
        public TheoreticalOpening TheoreticalOpening { get; set; }
        public ClosingPrice Closing { get; set; }
        public PreviousClosingPrice PreviousClosing { get; set; }
        public HighPrice High { get; set; }
        public LowPrice Low { get; set; }
        public VWAPPrice VWAP { get; set; }
        public Trade LastTrade { get; set; }
        public QuoteVolume Volume { get; set; }
        public HighVolumeStats VolumeHigh { get; set; }
        public LowVolumeStats VolumeLow { get; set; }
        public ImmutableDictionary<string, PriceBand> PriceBands { get; set; }
        public QuoteOpenInterest OpenInterest { get; set; }
        public QuoteSettlement Settlement { get; set; }

        // Reset all variables that were not sent on last post (except quotes, since they will be received very often).
        public void ResetStats()
        {
            // Bid, Ask, Status, Closing, PreviousClosing, Settlement, PriceBands,
            // TheoreticalOpening, OpenInterest and the volume extremes are left as they are.
            LastTrade = null;
            Opening = null;
            Auction = null;
            High = null;
            Low = null;
            VWAP = null;
            Volume = null;
        }
        /// <summary>
        /// Takes the first non-zero price in the order last trade, previous close, close, previous
        /// settlement, current settlement; a missing object counts as zero, and 0 is returned when
        /// none has a price. With no trade and a previous close of 10.5, the result is 10.5.
        /// </summary>
        public double WorkingPrice
        {
            get
            {
                var p = LastTrade?.Price ?? 0d;

                if (p == 0)
                    p = PreviousClosing?.Price ?? 0;
                if (p == 0)
                    p = Closing?.Price ?? 0;
                if (p == 0)
                    p = Settlement?.Previous?.Price ?? 0;
                if (p == 0)
                    p = Settlement?.Current?.Price ?? 0;

                return p;
            }
        }
    }
}
