/*
 * Implicitly numbered: Previous is 0, Day 1 and DayTrade 2.
 */
namespace Gallerel.OMS.Models
{
    public enum SettleableTypes
    {
        Previous,
        Day,
        DayTrade
    }
}
