/*
 * Holds a FIX message's session name, sequence number and raw text, where the text may be produced
 * on demand by a resolver that is never serialized.
 */
using Newtonsoft.Json;
using System;

namespace Gallerel.OMS.Models
{
    public class FIXMessageMapper
    {
        private string rawMessage;
        public string SessionName { get; set; }
        public int SeqNum { get; set; }

        [JsonIgnore]
        public Func<string> RawMessageResolver { get; set; }
        public string RawMessage
        {
            get
            {
                if (RawMessageResolver != null)
                {
                    rawMessage = RawMessageResolver();
                    // Dropping the resolver after its call makes later reads return the stored
                    // text without calling it again.
                    RawMessageResolver = null;
                }

                return rawMessage;
            }
            set
            {
                RawMessageResolver = null;
                rawMessage = value;
            }
        }
    }
}
