/*
 * Two projection modes; OnlyNegative is zero, so an unset field defaults to it.
 */
namespace Gallerel.OMS.Enums
{
    public enum ProjectionMode
    {
        OnlyNegative = 0,
        Symmetrical = 1,
    }
}
