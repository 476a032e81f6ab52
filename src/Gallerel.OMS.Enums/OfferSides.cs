/*
 * Order side stored as the character code '1' for buy or '2' for sell; None is zero.
 */
namespace Gallerel.OMS.Enums
{
    public enum OfferSides
    {
        None = 0,
        Buy = '1',
        Sell = '2'
    }
}
