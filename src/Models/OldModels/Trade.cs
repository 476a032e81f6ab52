/*
 * Represents an executed trade and turns it into a compact tick: the trade's price, quantity and
 * direction become a tick with a status code and a Unix-millisecond timestamp. TradeTickStats
 * wraps such a tick with the day's aggregate figures.
 */
using System;
using Gallerel.OMS.Enums;
using Newtonsoft.Json;

namespace Gallerel.OMS.Models
{
    public class Trade
    {
        public string EarlyTermination { get; set; }            // BTC
        public string BTBContractInfo { get; set; }             // BTC
        public DateTime BTBGraceDate { get; set; }              // BTC
        public int SellerDays { get; set; }                     // BTC
        public decimal InterestRate { get; set; }               // BTC
        public int Id { get; set; }
        public string Condition { get; set; }
        public double Price { get; set; }
        public long Qty { get; set; }
        public DateTime EntryDate { get; set; }
        public int Buyer { get; set; }
        public int Seller { get; set; }
        public double NetChgPrevDay { get; set; }
        public double TradeVolume { get; set; }
        public TickDirections Direction { get; set; }

        /// <summary>
        /// Status is null when no status or no current status is given; only the listed directions
        /// set Flags, and any other leaves the default TickFlags value.
        /// </summary>
        public TradeTick GetTick(QuoteStatus status)
        {
            var tick = new TradeTick()
            {
                Last = Price,
                Status = status?.Current?.Code,
                Vol = Qty
            };

            // Minus and ZeroMinus both map to Sell, Plus and ZeroPlus to Buy, so the zero-tick
            // variants are folded into their direction.
            switch (Direction)
            {
                case TickDirections.Minus:
                case TickDirections.ZeroMinus:
                    tick.Flags = TickFlags.Sell;
                    break;
                case TickDirections.Plus:
                case TickDirections.ZeroPlus:
                    tick.Flags = TickFlags.Buy;
                    break;
                case TickDirections.All:
                    tick.Flags = TickFlags.All;
                    break;
            }

            tick.SetTimeStamp(EntryDate);

            return tick;
        }
    }
    /// <summary>
    /// Pairs a tick with the day's aggregate figures; all fields are plain values with no logic.
    /// </summary>
    public struct TradeTickStats
    {
        public TradeTick Tick { get; set; }
        public double AvgPrice { get; set; }
        public decimal PctChgPrevDay { get; set; }
        public double Volatility { get; set; }
        public double TheoreticalPrice { get; set; }
        public double OpenInterest { get; set; }
        public double TradeDeals { get; set; }
        public double TradeVolume { get; set; }
        public int BuyOrders { get; set; }
        public int SellOrders { get; set; }
        public double BidVolume { get; set; }
        public double AskVolume { get; set; }
        public double OpeningPrice { get; set; }
        public double PreviousClosePrice { get; set; }
        public double LastHigh { get; set; }
        public double LastLow { get; set; }
        public double AskHigh { get; set; }
        public double BidHigh { get; set; }
        public double AskLow { get; set; }
        public double BidLow { get; set; }
        public double VolHigh { get; set; }
        public double VolLow { get; set; }
    }

    public struct TradeTick
    {
        public double Last { get; set; }
        public double Vol { get; set; }
        public TickFlags Flags { get; set; }
        public string Status { get; set; }

        // Timestamp since Unix epoch as miliseconds
        public long TS { get; set; }

        // Offset of milliseconds since UNIX epoch to when it was created
        [JsonIgnore]
        public static DateTime EpochDate = new DateTime(1970, 1, 1);
        /// <summary>
        /// ToUniversalTime treats an Unspecified or Local entry as local time, so at UTC-3 a local
        /// midnight starting 1970-01-01 becomes 03:00 UTC and TS is 10,800,000; a UTC entry is used
        /// as is.
        /// </summary>
        public void SetTimeStamp(DateTime entryDate) => TS = (long)(entryDate.ToUniversalTime() - EpochDate).TotalMilliseconds;
    }
}
