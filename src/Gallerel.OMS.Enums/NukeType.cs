/*
 * Flag values that combine with bitwise OR, each on its own bit.
 */
namespace Gallerel.OMS.Enums
{
    [System.Flags]
    public enum NukeType
    {
        None        = 0,
        Compiler    = 1,
        Trader      = 2,
        Cold        = 4,
        Full        = 8
    }
}
