/*
 * Order types stored as the character codes of their wire letters, so a cast to char yields the
 * code; None is numeric zero, not '0'.
 */
namespace Gallerel.OMS.Enums
{
    public enum OrdTypes
    {
        None                    = 0,
        Market                  = '1',
        Limit                   = '2',
        StopLoss                = '3',
        StopLimit               = '4',
        MarketWithLeftOverAsLimit = 'K',
        Reject                  = 'R'
    }
}
