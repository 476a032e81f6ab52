/*
 * Settlement type codes stored as the characters '0', '8' and 'X'; None is numeric zero, distinct
 * from BuyersDiscretion.
 */
namespace Gallerel.OMS.Enums
{
    public enum SettlTypes
    {
        None                            = 0,
        BuyersDiscretion                = '0',
        SellersDiscretion               = '8',
        Mutual                          = 'X'
    }
}
