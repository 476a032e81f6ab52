namespace Gallerel.OMS.Enums
{
	/// <summary>
	/// Types the FIX sessions for identifying corretly the routing destination
	/// </summary>
	public enum FIXSessionTypes : byte
	{
		None                     = 0x00,
		/// <summary>
		/// The Equities and Derivatives variants of this session are separate values at 8 and 9.
		/// </summary>
		UMDFConflated            = 0x01,

		DMAEquities              = 0x02,
		DMADerivatives           = 0x03,

		DropCopyEquities         = 0x04,
		DropCopyDerivatives      = 0x05,

		SupervisorEquities       = 0x06,
		SupervisorDerivatives    = 0x07,
		UMDFConflatedEquities    = 0x08,
		UMDFConflatedDerivatives = 0x09,
	}
}
