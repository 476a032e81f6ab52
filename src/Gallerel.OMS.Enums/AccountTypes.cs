/*
 * Byte-backed account type codes whose non-zero values are the ASCII bytes of '&' and the
 * apostrophe.
 */
namespace Gallerel.OMS.Enums
{
    public enum AccountTypes : byte
    {
        None                    = 0,
        RemoveAccountInformation = (byte)'&',
        RegularAccount          = (byte)'\'',
    }
}
