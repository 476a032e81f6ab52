namespace Gallerel.OMS.Enums
{
    /// <summary>
    /// Representa os tags de risco para lançamentos
    /// </summary>
    [System.Flags]
    public enum SettleableTags
    {
        /// <summary>
        /// Combining both tags gives 3.
        /// </summary>
        None = 0,
        LeverageEligible = 1,
        LeverageDeductible = 2
    }
}
