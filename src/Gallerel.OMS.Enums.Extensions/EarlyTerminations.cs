/*
 * Holds one-character string codes for normal or early termination, compared as strings.
 */
namespace Gallerel.OMS.Enums
{
    public static class EarlyTerminations
    {
        public const string NormalTermination = "0";
        public const string EarlyTermination = "1";
        public const string EarlyTerminationPTO = "2";
    }
}
