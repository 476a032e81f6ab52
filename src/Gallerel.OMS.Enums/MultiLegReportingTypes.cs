/*
 * Byte codes saying whether a report covers a single security, one leg of a multi-leg security, or
 * the whole multi-leg security.
 */
namespace Gallerel.OMS.Enums
{
    public enum MultiLegReportingTypes : byte
    {
        None                            = 0x00,
        SingleSecurity                  = 0x01,
        IndividualLegOfAMultiLegSecurity = 0x02,
        MultiLegSecurity                = 0x03
    }
}
