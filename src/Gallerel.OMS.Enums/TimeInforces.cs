/*
 * Time-in-force codes whose hex values are ASCII character codes, so a cast to char gives the wire
 * character: Day 0x30 is '0' and GoodForAuction 0x41 is 'A'.
 */
namespace Gallerel.OMS.Enums
{
    public enum TimeInforces
    {
        None                    = 0x00,
        Day                     = 0x30,
        GoodTillCancel          = 0x31,
        ImmediateOrCancel       = 0x33,
        FillOrKill              = 0x34,
        GoodTillDate            = 0x36,
        AtTheClose              = 0x37,
        GoodForAuction          = 0x41
    }
}
