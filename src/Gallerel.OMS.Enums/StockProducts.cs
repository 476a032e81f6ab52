/*
 * Byte product classes for instruments; the values are not a dense range, jumping from 7 to 15 and
 * 16.
 */
namespace Gallerel.OMS.Enums
{
    // Enum do FIX
    public enum StockProducts : byte
    {
        None = 0,
        Commodity = 0x02,
        Corporate = 0x03,
        Currency = 0x04,
        Equity = 0x05,
        Government = 0x06,
        Index = 0x07,
        EconomicIndicator = 0x0F,
        MultiLeg = 0x10,
    }
}
