/*
 * Models a tradable instrument and the static rules that classify it. A market-type code maps to a
 * security type string, and a security type maps to a broad stock type, which decides Channel and
 * feeds the trading-symbol rules. FixTradingSymbol fills or corrects TradingSymbol in place using
 * other instruments looked up by symbol in the same dictionary, and reports which ones changed.
 * Mock builds a minimal instrument from a few reference fields and flags it as mocked.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Gallerel.OMS.Enums;
using Gallerel.OMS.Models.Interfaces;
using Newtonsoft.Json;

namespace Gallerel.OMS.Models
{
    /// <summary>
    /// Immutable record of one symbol's share in an index and its theoretical quantity, all set by
    /// the constructor.
    /// </summary>
    public class IndexComponent
    {
        public IndexComponent(string symbol, double share, double theoQty)
        {
            Symbol = symbol;
            Share = share;
            TheoQty = theoQty;
        }
        public string Symbol { get; }
        public double Share { get; }
        public double TheoQty { get; }
    }
    [DebuggerDisplay("{Symbol,nq} ({SecurityType.Code,nq})")]
    public class Stock : IStock
    {
        /// <summary>
        /// Applies the single-stock rule to every value in the dictionary, mutating each stock in
        /// place, and returns only the ones whose TradingSymbol changed; an empty dictionary gives
        /// an empty array.
        /// </summary>
        public static Stock[] FixTradingSymbol(IDictionary<string, Stock> stockDictionary)
        {
            var list = new List<Stock>();
            foreach (var s in stockDictionary.Values)
                if (FixTradingSymbol(stockDictionary, s))
                    list.Add(s);

            return list.ToArray();
        }
        /// <summary>
        /// An OPTEXER entry whose parent is an Options stock takes that option's own parent symbol:
        /// for X with parent Y, and Y with parent Z, X's TradingSymbol becomes Z. Other equities
        /// with a round lot of 1 take their ParentSymbol. Otherwise an empty TradingSymbol falls
        /// back to Symbol. Returns true when a value was written.
        /// </summary>
        public static bool FixTradingSymbol(IDictionary<string, Stock> stockDictionary, Stock stock)
        {
            if (stock.SecurityType == SecurityTypes.OPTEXER)
            {
                // The variable ins is reused, so after the second lookup it holds the grandparent;
                // if either lookup fails or the parent is not an option, control falls through to
                // the empty-symbol fallback.
                if (stockDictionary.TryGetValue(stock.ParentSymbol, out var ins) &&
                    ins.StockType == StockTypes.Options &&
                    stockDictionary.TryGetValue(ins.ParentSymbol, out ins) &&
                    stock.TradingSymbol != ins.Symbol)
                {
                    stock.TradingSymbol = ins.Symbol;
                    return true;
                }
            }
            else if (stock.StockType == StockTypes.Equity && 
                stock.RoundLot == 1 && 
                stock.TradingSymbol != stock.ParentSymbol)
            {
                stock.TradingSymbol = stock.ParentSymbol;
                return true;
            }

            if (string.IsNullOrEmpty(stock.TradingSymbol))
            {
                stock.TradingSymbol = stock.Symbol;
                return true;
            }
            
            return false;
        }

        /// <summary>
        /// Builds a stock from a symbol, ISIN, distribution number, market-type code, maturity date
        /// and price divisor; the code string reaches SecurityType through SecurityTypes'
        /// conversion from string, so an unrecognised code is passed on as UKNW.
        /// </summary>
        public static Stock Mock(string symbol, string isin, short numDist, string tipoMerc, DateTime dataVenc, decimal fatCot)
        {
            var stock = new Stock();

            stock.Symbol = symbol;
            stock.Isin = isin;
            stock.NumDist = numDist;
            stock.SecurityType = TipoMercadoToSecurityType(tipoMerc);
            stock.MaturityDate = dataVenc;
            stock.PriceDivisor = fatCot;
            stock.Mocked = true;

            return stock;
        }

        /// <summary>
        /// Settable only inside Stock, where Mock sets it, and left out of JSON so a deserialized
        /// stock reads false.
        /// </summary>
        [JsonIgnore]
        public bool Mocked { get; private set; }
        /// <summary>
        /// Only Future instruments report BMF; every other stock type, None included, reports BVSP.
        /// </summary>
        public string Channel
        {
            get
            {
                switch (StockType)
                {
                    case StockTypes.Future:
                        return "BMF";
                    default:
                        return "BVSP";
                }
            }
        }
        public string TradingSymbol { get; set; }
        public string Asset { get; set; }
        public string CFICode { get; set; }
        public decimal ContractMultiplier { get; set; }
        public string ContractSettlMonth { get; set; }
        public string CountryOfIssue { get; set; }
        public string Currency { get; set; }
        public string ExerciseStyle { get; set; }
        /// <summary>
        /// True only when SecurityID, SecurityExchange and SecurityIDSource are all non-empty.
        /// </summary>
        public bool HasIdBlock => !string.IsNullOrEmpty(SecurityID) && !string.IsNullOrEmpty(SecurityExchange) && !string.IsNullOrEmpty(SecurityIDSource);
        public bool IsExpired { get; set; }
        public string Isin { get; set; }
        public string IsinOrig { get; set; }
        public DateTime IssueDate { get; set; }
        public Dictionary<string, StockUnderlying> Legs { get; set; }
        public DateTime MaturityDate { get; set; }
        public string MaturityMonthYear { get; set; }
        public double MaxOrderQty { get; set; }
        public double MinOrderQty { get; set; }
        public double MinPriceIncrement { get; set; }
        public byte MultiLegModel { get; set; }
        public short NumDist { get; set; }
        public StockTradeParameters Parameters { get; set; }
        public string ParentSymbol { get; set; }
        public decimal PriceDivisor { get; set; }
        public string PricePrecision { get; set; }
        public StockProducts Product { get; set; }
        public string PutOrCall { get; set; }
        public decimal RoundLot { get; set; }
        /// <summary>
        /// Falls back to RoutingSessions.None when no security type is set.
        /// </summary>
        public RoutingSessions RoutingSession => SecurityType?.RoutingSession ?? RoutingSessions.None;
        public Dictionary<string, string> SecurityAltIDs { get; set; }
        public string SecurityDesc { get; set; }
        public string SecurityExchange { get; set; }
        public string SecurityGroup { get; set; }
        public string SecurityID { get; set; }
        public string SecurityIDSource { get; set; }
        public SecuritySubTypes SecuritySubType { get; set; }
        public SecurityTypes SecurityType { get; set; }
        public string SettlCurrency { get; set; }
        public SettlementTypes Settlement { get; set; }
        public QuotePrice ClosingPrice { get; set; }
        public DateTime StartedSettling { get; set; }
        public DateTime StartedTrading { get; set; }
        /// <summary>
        /// Computed on every read rather than stored, so it follows later changes to SecurityType.
        /// </summary>
        public StockTypes StockType => SecurityToStockType(Symbol, SecurityType);
        /// <summary>
        /// Chains the two mappings: for example OPC becomes OPT, which becomes Options.
        /// </summary>
        public static StockTypes TipoMercadoToStockType(string symbol, string tipoMerc)
        {
            return SecurityToStockType(symbol, TipoMercadoToSecurityType(tipoMerc));
        }
        /// <summary>
        /// Matches codes exactly and case-sensitively; EOV and EOC both map to OPTEXER, OPC and OPV
        /// to OPT, four codes to CS, and anything unlisted, null included, to UKNW.
        /// </summary>
        public static string TipoMercadoToSecurityType(string tipoMerc)
        {
            switch (tipoMerc)
            {
                case "EOV": return "OPTEXER";
                case "FRA": return "CS"; // OVER também
                case "TER": return "FORWARD";
                case "OPC": return "OPT";
                case "VIS": return "CS"; // OVER também
                case "LEI": return "CS"; // OVER também
                case "LNC": return "CS"; // OVER também
                case "FUT": return "FUT";
                case "EOC": return "OPTEXER";
                case "OPV": return "OPT";
                case "INDEX": return "INDEX";
                default: return "UKNW";
            }
        }
        /// <summary>
        /// The groups are disjoint, so check order does not change the result; OPTEXER and MLEG
        /// count as Equity, FORWARD as Termo, SECLOAN as BTC, and any unlisted type as None.
        /// </summary>
        public static StockTypes SecurityToStockType(string symbol, SecurityTypes value)
        {
            if (value == SecurityTypes.OPT)
                return StockTypes.Options;

            if (value == SecurityTypes.INDEX ||
                value == SecurityTypes.INDEXOPT)
                return StockTypes.Index;

            if (value == SecurityTypes.FUT ||
                value == SecurityTypes.SPOT ||
                value == SecurityTypes.SOPT ||
                value == SecurityTypes.FOPT ||
                value == SecurityTypes.DTERM)
                return StockTypes.Future;

            if (value == SecurityTypes.FORWARD)
                return StockTypes.Termo;

            if (value == SecurityTypes.SECLOAN)
                return StockTypes.BTC;

            if (value == SecurityTypes.PS ||
                value == SecurityTypes.CS ||
                value == SecurityTypes.CASH ||
                value == SecurityTypes.CORP ||
                value == SecurityTypes.ETF ||
                value == SecurityTypes.OPTEXER ||
                value == SecurityTypes.MLEG)
                return StockTypes.Equity;

            return StockTypes.None;
        }
        public string StrikeCurrency { get; set; }
        public double StrikePrice { get; set; }
        /// <summary>
        /// SecurityId
        /// </summary>
        public string Symbol { get; set; }
        /// <summary>
        /// SecurityId_origin
        /// </summary>
        public string CodMercado { get; set; }
        public decimal TickSizeDenominator { get; set; }
        public Dictionary<string, StockUnderlying> Underlyings { get; set; }

        public bool TestStock { get; set; }
    }
    /// <summary>
    /// Groups trading parameters for one symbol; the four Prevent flags are plain booleans with no
    /// logic here.
    /// </summary>
    public class StockTradeParameters
    {
        public string Symbol { get; set; }
        public double FatorVD { get; set; }
        public double FatorAI { get; set; }
        public double ValorCM { get; set; }
        public double ValorAI { get; set; }
        public bool PreventOpenBuy { get; set; }
        public bool PreventOpenSell { get; set; }
        public bool PreventBuy { get; set; }
        public bool PreventSell { get; set; }
    }
    /// <summary>
    /// Describes one instrument referenced by a stock, used as the value type of both the Legs and
    /// Underlyings dictionaries.
    /// </summary>
    public class StockUnderlying
    {
        public string Symbol { get; set; }
        public string SecurityId { get; set; }
        public string Source { get; set; }
        public string Exchange { get; set; }
        public decimal IndexPct { get; set; }
        public decimal IndexTheoriticalQty { get; set; }
        public SecurityTypes LegSecurityType { get; set; }
        public byte LegSide { get; set; }
    }
}
