/*
 * Short-backed role codes for the parties attached to an order, such as firms, traders, investors
 * and sessions.
 */
namespace Gallerel.OMS.Enums
{
    public enum PartyRoles : short
    {
        None                            = 0,
        ClearingFirm                    = 4,
        InvestorId                      = 5,
        EnteringFirm                    = 7,
        ExecutingTrader                 = 12,
        ContraFirm                      = 17,
        EnteringTrader                  = 36,
        SenderLocation                  = 54,
        DeskID                          = 76,
        /// <summary>
        /// 1001 does not fit in a byte, so the short backing type is required.
        /// </summary>
        OrderOriginationSession         = 1001,
    }
}
