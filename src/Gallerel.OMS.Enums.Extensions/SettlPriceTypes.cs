/*
 * String codes marking a settlement price as final, theoretical preview or updated.
 */
namespace Gallerel.OMS.Enums
{
    public static class SettlPriceTypes
    {
        public const string Final = "1";
        public const string TheoricalPreview = "2";
        public const string Updated = "3";
    }
}
