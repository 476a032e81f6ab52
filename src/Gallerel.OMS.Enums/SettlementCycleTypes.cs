namespace Gallerel.OMS.Enums
{
	/// <summary>
	/// Types of Settlement based in FIX
	/// </summary>
	public enum SettlementCycleTypes : byte
    {
        None = 0,

        // (used on POSITION_UPDATE historic)
        Previous = 1,

        /// <summary>
        /// D0 to DX run from 10 to 14, and Previous (1) sits outside that block.
        /// </summary>
        D0 = 10,

        D1 = 11,
        
        D2 = 12,
        
        D3 = 13,

        DX = 14
    }
}
