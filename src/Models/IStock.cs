/*
 * Read-only description of a tradable instrument: identifiers, classification, contract sizing,
 * price and quantity limits, dates, legs, underlyings and trading parameters. Legs, Underlyings
 * and SecurityAltIDs are plain dictionaries, so callers can change their contents even though the
 * properties are getter-only.
 */
using System.Collections.Generic;
using System;
using Gallerel.OMS.Enums;

namespace Gallerel.OMS.Models
{
    public interface IStock
    {
        /// <summary>
        /// Codigo do Instrumento na Exchange
        /// </summary>
        string Symbol { get; }
        string Asset { get; }
        string CFICode { get; }
        decimal ContractMultiplier { get; }
        string ContractSettlMonth { get; }
        string CountryOfIssue { get; }
        string Currency { get; }
        string ExerciseStyle { get; }
        bool HasIdBlock { get; }
        bool IsExpired { get; }
        string Isin { get; }
        string IsinOrig { get; }
        DateTime IssueDate { get; }
        Dictionary<string,StockUnderlying> Legs {get;}
        DateTime MaturityDate { get; }
        string MaturityMonthYear { get; }
        /// <summary>
        /// Order quantity limits are double, while RoundLot and ContractMultiplier are decimal, so
        /// mixing them needs an explicit conversion.
        /// </summary>
        double MaxOrderQty { get; }
        double MinOrderQty { get; }
        double MinPriceIncrement { get; }
        byte MultiLegModel { get; }
        short NumDist { get; }
        StockTradeParameters Parameters { get; }
        string ParentSymbol { get; }
        decimal PriceDivisor { get; }
        /// <summary>
        /// PricePrecision is a string rather than a number, so it must be parsed before it is used
        /// in arithmetic.
        /// </summary>
        string PricePrecision { get; }
        StockProducts Product { get; }
        string PutOrCall { get; }
        decimal RoundLot { get; }
        RoutingSessions RoutingSession { get; }
        Dictionary<string,string> SecurityAltIDs { get; }
        string SecurityDesc { get; }
        string SecurityExchange { get; }
        string SecurityGroup { get; }
        string SecurityID { get; }
        string SecurityIDSource { get; }
        SecuritySubTypes SecuritySubType { get; }
        SecurityTypes SecurityType { get; }
        string SettlCurrency { get; }
        /// <summary>
        /// Settlement uses the full SettlementTypes range, so it can hold any of the D, P, L or B
        /// buckets, not only D0 to D3.
        /// </summary>
        SettlementTypes Settlement { get; }
        QuotePrice ClosingPrice { get; }
        DateTime StartedSettling { get; }
        DateTime StartedTrading { get; }
        StockTypes StockType { get; }
        string StrikeCurrency { get; }
        double StrikePrice { get; }
        string CodMercado { get; }
        decimal TickSizeDenominator { get; }
        Dictionary<string,StockUnderlying> Underlyings { get; }
        bool TestStock { get; }
    }
}
