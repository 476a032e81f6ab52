namespace Gallerel.OMS.Enums
{
    /// <summary>
    /// Types of authorization available when configured through FireWall
    /// </summary>
    public enum AuthorizationTypes : byte
    {
        None = 0,
        EquityUp = 1,
        EquityDown = 2,
        OptionsUp = 3,
        OptionsDown = 4,
        FutureUp = 5,
        FutureDown = 6,
        Payment = 7,
        CashOut = 8,
        /// <summary>
        /// Numbers 9 to 19 and 22 to 98 are unused, and a new member must not reuse a number
        /// already taken.
        /// </summary>
        OrderCancel = 20,
        OrderUpdate = 21,
        DeadOnArrival = 99
    };
}
