/*
 * Describes a market data history query by type, time range and symbol, the compact tick records
 * it returns, and a time-bounded chunk of such items.
 */
using System;
using Newtonsoft.Json;

namespace Gallerel.OMS.Models
{
    public struct MDHistoryRequest
    {
        public MDHistoryType Type { get; set; }
        public DateTime From { get; set; }
        public DateTime To { get; set; }
        public string Symbol { get; set; }
    }
    public readonly struct MDHistoryTick
    {
        public readonly long UTM;
        public readonly double Last;
        public readonly double Ask;
        public readonly double Bid;
        public readonly ulong Qty;
        public readonly sbyte Flags;

        // Offset of milliseconds since UNIX epoch to when it was created
        private static DateTime epochDate = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        /// <summary>
        /// Reads UTM as milliseconds from the UTC Unix epoch, so 86,400,000 gives the start of
        /// 1970-01-02 in UTC.
        /// </summary>
        public DateTime GetTickDate() => epochDate.AddMilliseconds(UTM);

        /// <summary>
        /// Lets Json.NET fill the readonly fields by matching JSON property names to these
        /// parameters.
        /// </summary>
        [JsonConstructor]
        public MDHistoryTick(long uTM, double last, double ask, double bid, ulong qty, sbyte flags)
        {
            UTM = uTM;
            Last = last;
            Ask = ask;
            Bid = bid;
            Qty = qty;
            Flags = flags;
        }
    }
    public struct MDHistoryPart<T>
    {
        public DateTime From { get; set; }
        public DateTime To { get; set; }
        public T[] Items { get; set; }
    }
}
