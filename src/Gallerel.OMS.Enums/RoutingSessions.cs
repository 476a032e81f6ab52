namespace Gallerel.OMS.Enums
{
    // Enum custom para filtrar market data depois de receber do market
    public enum RoutingSessions : byte
    {
        /// <summary>
        /// None (0) is distinct from both Equities and Derivatives.
        /// </summary>
        None = 0,
        Equities = 1,
        Derivatives = 2,
    }
}
