/*
 * Byte-backed settlement buckets grouped in blocks of ten by family, with the day as the offset
 * inside each block. D0 to D3 start at 10, P at 20, LD at 30, LP at 40 and B at 50, then the
 * leverage base, lower bound and upper bound blocks follow at 70, 80 and 90. D2, for example, is
 * 12: base 10 plus day 2.
 */
namespace Gallerel.OMS.Enums
{
    /// <summary>
    /// Most complete settlement enumerator with:
    /// <item>regular operations</item>
    /// <item>anticipated operations</item>
    /// <item>blocked operations</item>
    /// <item>locked operations</item>
    /// </summary>
	public enum SettlementTypes : byte
    {
        None = 0,

        // Placeholder for opening balance
        Opening = 0x01,

        D0 = 0x0A,

        D1 = 0x0B,

        D2 = 0x0C,

        D3 = 0x0D,

        P0 = 0x14,

        P1 = 0x15,

        P2 = 0x16,

        P3 = 0x17,

        LD0 = 0x1E,

        LD1 = 0x1F,

        LD2 = 0x20,

        LD3 = 0x21,

        LP0 = 0x28,

        LP1 = 0x29,

        LP2 = 0x2A,

        LP3 = 0x2B,

        B0 = 0x32,

        B1 = 0x33,

        B2 = 0x34,

        B3 = 0x35,

        /// <summary>
        /// Each X member takes slot four of its family's block: DX is 14, PX 24, LDX 34 and LPX 44;
        /// the B family has no X member.
        /// </summary>
        DX = 0x0E,
        PX = 0x18,
        LDX = 0x22,
        LPX = 0x2C,

        /// <summary>
        /// From here the values are written in decimal rather than hex, so LeverageBaseD0 is 70,
        /// which is 0x46.
        /// </summary>
        LeverageBaseD0 = 70,

        LeverageBaseD1 = 71,

        LeverageBaseD2 = 72,

        LeverageBaseD3 = 73,

        LowerBoundD0 = 80,

        LowerBoundD1 = 81,

        LowerBoundD2 = 82,

        LowerBoundD3 = 83,

        UpperBoundD0 = 90,

        UpperBoundD1 = 91,

        UpperBoundD2 = 92,

        UpperBoundD3 = 93
    }
}
