/*
 * Holds the one-character string codes that tag each market data entry, such as bid, offer, trade
 * or a session price. Entries are matched by string equality against these constants, with digits
 * for the first ten kinds and letters after that.
 */
namespace Gallerel.OMS.Enums
{
    public static class MDEntryTypes
    {
        public const string Bid                     = "0";
        public const string Offer                   = "1";
        public const string Trade                   = "2";
        public const string IndexValue              = "3";
        public const string OpeningPrice            = "4";
        public const string ClosingPrice            = "5";
        public const string SettlementPrice         = "6";
        public const string TradingSessionHighPrice = "7";
        public const string TradingSessionLowPrice  = "8";
        public const string TradingSessionVWAPPrice = "9";
        public const string Imbalance               = "A";
        public const string RebuildBook             = "J";
        public const string PriceBand               = "g";
        public const string QuantityBand            = "h";

        //Custom Sinal
        public const string TradeVolume             = "B";
        public const string OpenInterest            = "C";
        public const string CompositeUnderlyingPrice = "D";
        /// <summary>
        /// Codes are case-sensitive. "c" here and "C" for OpenInterest are different entries, and
        /// so are "g" and "h" beside the upper-case letters, so comparisons must be exact, ordinal
        /// and case-sensitive.
        /// </summary>
        public const string SecurityTradingStatePhase = "c";
        public const string VolatilityPrice         = "v";
    }
}
