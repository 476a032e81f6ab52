/*
 * Mutable decimal valuation figures; DTVol alone is a read-only double.
 */
namespace Gallerel.OMS.Models
{
    public interface IValuationSummary
    {
        decimal DayTrade { get; set; }
        decimal DayFee { get; set; }
        decimal NetWorth { get; set; }
        decimal Price { get; set; }
        double DTVol { get; }
    }
}
