namespace Gallerel.OMS.Enums
{
    /// <summary>
    /// Codes compare as case-sensitive strings. "L" and "U" now mean LastTradeSamePriceIndicator
    /// and ExchangeLast, but the notes below give them as the older codes of LegTrade and
    /// MultiAssetTradeTermoVista, so those letters read differently under the older codes.
    /// </summary>
    public static class TradeConditions
    {

        /// <summary>
        /// 'R': Opening Price
        /// </summary>
        public const string OpeningPrice = "R";

        /// <summary>
        /// 'X': Crossed
        /// </summary>
        public const string Crossed = "X";

        /// <summary>
        /// 'L': Last Trade Same as Price Indicator
        /// Informa que o preço atual veio do último negócio.
        /// <seealso cref="Exchange 3.1 SBMF FDS.pdf" page="10"/>
        /// </summary>
        public const string LastTradeSamePriceIndicator = "L";

        /// <summary>
        /// 'P': Imbalance
        /// Compradores em maioria no desequilibrio
        /// <seealso cref="Exchange 3.1 SBMF FDS.pdf" page="10"/>
        /// </summary>
        public const string ImbalanceMoreBuyers = "P";

        /// <summary>
        /// Q: Imbalance
        /// Vendedores em maioria no desequilibrio
        /// <seealso cref="Exchange 3.1 SBMF FDS.pdf" page="10"/>
        /// </summary>
        public const string ImbalanceMoreSellers = "Q";


        /// <summary>
        /// U: Exchange
        /// <seealso cref="Exchange 3.1 SBMF FDS.pdf" page="10"/>
        /// </summary>
        public const string ExchangeLast = "U";

        ///<summary>
        ///3: Multi-Asset Trade Termo Vista
        /// Versão anterior do código ('U')
        ///</summary>
        public const string MultiAssetTradeTermoVista = "3";

        ///<summary>
        ///1: Leg Trade
        /// Versão anterior do código ('L')
        ///</summary>
        public const string LegTrade = "1";

        ///<summary>
        ///2: Marketplace Entered Trade On Behalf
        /// Versão anterior do código ('C')
        ///</summary>
        public const string MarketplaceEnteredTradeOnBehalf = "2";

    }
}
