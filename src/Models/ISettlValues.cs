/*
 * Mutable decimal amounts for each settlement day from D0 to D3.
 */
namespace Gallerel.OMS.Models
{
    public interface ISettlValues
    {
        decimal D0 { get; set; }
        decimal D1 { get; set; }
        decimal D2 { get; set; }
        decimal D3 { get; set; }
    }
}
