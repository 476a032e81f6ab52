namespace Gallerel.OMS.Enums
{
    /// <summary>
    /// Enum used only to convert the combined one into one direction
    /// </summary>
    public enum TickDirections : byte
    {
        Plus = 0,
        ZeroPlus = 1,
        Minus = 2,
        ZeroMinus = 3,
        /// <summary>
        /// All (4) comes after the four directions numbered 0 to 3.
        /// </summary>
        All = 4
    }
}
