/*
 * Units in which a price limit is expressed; PriceUnit is zero, so it is the default for an unset
 * field.
 */
namespace Gallerel.OMS.Enums
{
    public enum PriceLimitTypes
    {
        PriceUnit = 0,
        Ticks = 1,
        Percentage = 2,
    }
}
