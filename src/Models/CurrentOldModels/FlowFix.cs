/*
 * Records settlement values with lower and upper bounds for one account and symbol, along with who
 * entered them, from which IP address, when, and when they stop applying.
 */
using System;
using Newtonsoft.Json;
using Gallerel.OMS.Models.Interfaces;

namespace Gallerel.OMS.Models
{
    public class FlowFix : IAdminAuthoredItem
    {
        public int Account { get; set; }
        public string Symbol { get; set; }
        public SettlValues Values { get; set; }
        public SettlValues LowerBounds { get; set; }
        public SettlValues UpperBounds { get; set; }
        public string UserId { get; set; }
        public DateTime EntryDate { get; set; }
        public string IpAddress { get; set; }
        public DateTime ExpireDate { get; set; }

        /// <summary>
        /// Compares against today's local date at midnight, so an entry stays unexpired throughout
        /// its expiry day.
        /// </summary>
        [JsonIgnore]
        public bool IsExpired { get => ExpireDate < DateTime.Today; }

    }
}
