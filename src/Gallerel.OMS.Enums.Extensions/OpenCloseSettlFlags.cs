/*
 * String flags for the period an open, close or settlement price belongs to; the codes jump from
 * "1" to "4".
 */
namespace Gallerel.OMS.Enums
{
    public static class OpenCloseSettlFlags
    {
        public const string DailyOpenCloseSettlement    = "0";
        public const string SessionOpenCloseSettlement  = "1";
        public const string PreviousDay                 = "4";
        public const string TheoreticaSettlement        = "5";
    }
}
