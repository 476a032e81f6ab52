/*
 * Byte codes giving why an execution was restated; most of them are cancellation causes.
 */
namespace Gallerel.OMS.Enums
{
    /// <summary>
    /// Reasons for restatement
    /// </summary>
    public enum ExecRestatementReasons : byte
    {
        None                        = 0x00,
        MartketOption               = 0x08,
        CancelOnHardDisconnection   = 0x64,
        CancelOnLogout              = 0x65,
        CancelOnDisconnectAndLogout = 0x66,
        SelfTradingPrevention       = 0x67,
        CancelFirmsoft              = 0x69,
        /// <summary>
        /// The casts of '\xC8' and '\xC9' give 200 and 201, which still fit in a byte, while the
        /// members above are written as plain hex numbers.
        /// </summary>
        MarketMakerProtection       = (byte)'\xC8',
        RiskManagementCancellation  = (byte)'\xC9'
    }
}
