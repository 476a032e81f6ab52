/*
 * Byte instrument kinds numbered 0 to 6 consecutively.
 */
namespace Gallerel.OMS.Enums
{
    // Enum custom
    public enum StockTypes : byte
    {
        None = 0,
        Equity = 1,
        Options = 2,
        Future = 3,
        Index = 4,
        Termo = 5,
        BTC = 6,
    }
}
