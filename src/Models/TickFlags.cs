/*
 * Combinable side flags; All is Buy | Sell, so it equals 3.
 */
namespace Gallerel.OMS.Models
{
    [System.Flags]
    public enum TickFlags
    {
        None = 0,
        Buy = 1,
        Sell = 2,
        All = Buy | Sell
    }
}
