/*
 * Execution and order status values stored as the character codes of their letters, so a cast to
 * char gives the wire character; Filled, for example, becomes '2'.
 */
namespace Gallerel.OMS.Enums
{
    public enum ExecTypes
    {
        /// <summary>
        /// None is numeric zero, distinct from New, which is the character '0' (48).
        /// </summary>
        None                = 0,
        New                 = '0',
        PartiallyFilled     = '1',
        Filled              = '2',
        Canceled            = '4',
        Replace             = '5',
        Rejected            = '8',
        Expired             = 'C',
        Restated            = 'D',
        Trade               = 'F',
        TradeCancel         = 'H',
        PreviousFinalState  = 'Z'
    }
}
