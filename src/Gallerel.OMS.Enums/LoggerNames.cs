/*
 * Byte identifiers for named loggers, numbered 0 to 4.
 */
namespace Gallerel.OMS.Enums
{
    public enum LoggerNames : byte
    {
        Shared          = 0,
        MarketData      = 1,
        EntryPoint      = 2,
        PayGateway      = 3,
        Limit           = 4
    }
}
