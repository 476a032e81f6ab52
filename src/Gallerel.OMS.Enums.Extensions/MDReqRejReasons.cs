/*
 * String reason codes for rejecting a market data request; any other value matches none of the
 * three codes.
 */
namespace Gallerel.OMS.Enums
{
    public static class MDReqRejReasons
    {
        public const string UnknownInstrument                       = "0";
        public const string InsufficientPermissions                 = "3";
        public const string UnsupportedSubscriptionRequestType      = "4";
    }
}
