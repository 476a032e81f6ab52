/*
 * String codes saying whether a market data entry is added, changed or deleted, including the two
 * range deletions.
 */
namespace Gallerel.OMS.Enums
{
    public static class MDUpdateActions
    {
        public const string New        = "0";
        public const string Change     = "1";
        public const string Delete     = "2";
        public const string DeleteThru = "3";
        public const string DeleteFrom = "4";
    }
}
