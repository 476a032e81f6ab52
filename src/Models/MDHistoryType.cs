/*
 * Byte kinds of market data history, from single ticks up to minute and day candles.
 */
namespace Gallerel.OMS.Models
{
    public enum MDHistoryType : byte
    {
        None              = 0,
        LastTick          = 1,
        AskBidTick        = 2,
        AllTicks          = 3,
        MinuteCandle      = 4,
        DayCandle         = 5
    }
}
