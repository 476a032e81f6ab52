/*
 * Defines the value types for order book data: priced offers, per-order offers including a variant
 * with certificate, early-termination and expiry fields, incremental book updates listing the
 * affected price levels, book resets, and partner-managed account records. BookUpdate carries its
 * time as milliseconds since the Unix epoch and converts to and from DateTime itself.
 */
using System;
using Gallerel.OMS.Enums;
using Newtonsoft.Json;
using Gallerel.OMS.Models.Interfaces;

namespace Gallerel.OMS.Models
{
    public class PriceOffer
    {
        public OfferSides Side { get; set; }
        public double Price { get; set; }
        public long Qty { get; set; }

        /// <summary>
        /// The setter reads the value as milliseconds counted from DateTime's year-one origin; for
        /// example 1000 becomes 10,000,000 ticks, one second after DateTime.MinValue.
        /// </summary>
        public long TS
        {
            get => EntryDate.ToMiliseconds();
            set => EntryDate = new DateTime(value * TimeSpan.TicksPerMillisecond);
        }
        [JsonIgnore]
        public DateTime EntryDate { get; set; }
    }
    public struct Offer : IOffer
    {
        public double Price { get; set; }
        public long Qty { get; set; }
        public string OrderID { get; set; }
        public DateTime InsertDate { get; set; }
        public int PartId { get; set; }
        public string Status { get; set; }
    }
    public struct BTBOffer : IOffer
    {
        public string BTBCertIndicator { get; set; }
        public string EarlyTermination { get; set; }
        public DateTime ExpireDate { get; set; }
        public double Price { get; set; }
        public long Qty { get; set; }
        public string OrderID { get; set; }
        public DateTime InsertDate { get; set; }
        public int PartId { get; set; }
        public string Status { get; set; }
    }
    public struct BookUpdate
    {
        /// <summary>
        /// For a nullable double the default is null, so a missing side is left out of the JSON
        /// while a 0 price is still written.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public double? Bid { get; set; }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public double? Ask { get; set; }

        public QtyByPrice[] AffectedPrices { get; set; }
        [JsonIgnore]
        public long DeltaQty { get; set; }
        public string Status { get; set; }

        public OfferSides Side { get; set; }
        public long TimeStamp { get; set; }

        // Offset of milliseconds since UNIX epoch to when it was created
        [JsonIgnore]
        public static DateTime EpochDate = new DateTime(1970, 1, 1);
        /// <summary>
        /// Converts to UTC first, then counts whole milliseconds from 1970-01-01; a UTC entry at
        /// 00:00:01 that day gives 1000, and GetDateTime turns 1000 back into that instant as an
        /// unspecified-kind DateTime.
        /// </summary>
        public void SetTimeStamp(DateTime entryDate) => TimeStamp = (long)(entryDate.ToUniversalTime() - EpochDate).TotalMilliseconds;
        public DateTime GetDateTime() => EpochDate.AddMilliseconds(TimeStamp);
    }
    public struct BookReset
    {
        public DateTime EntryDate { get; set; }
    }
    public struct QtyByPrice
    {
        public long Qty { get; set; }
        public double Price { get; set; }
    }
    public struct PartnerManagedAccount
    {
        public string Partner { get; set; }
        public int Account { get; set; }
        public string CpfCnpj { get; set; }
        public bool IsTaxFree { get; set; }
        public string ProductName { get; set; }
        public int ProductCode { get; set; }
        public DateTime ActivationDate { get; set; }
        public DateTime CancelationDate { get; set; }
        public bool IsActive { get; set; }
    }
}
