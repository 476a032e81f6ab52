/*
 * Maps market-data code strings to fixed sets of shared objects and back, and lets Json.NET read
 * and write those objects as their codes. Each sealed class holds its values as static readonly
 * instances. Except for TradingSessionIDs, each also gathers them in a read-only dictionary keyed
 * by code, which its static constructor builds after the field initializers have run. FromString,
 * and the implicit conversion from string that calls it, return the registered instance for a
 * code, the class's Unknown instance for any other non-null code, and null for null.
 * TypeSafeEnumConverter<T> is attached to each class by attribute: on read it sends the token text
 * through the FromString chosen for T, and on write it emits only the Code.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;

namespace Gallerel.OMS.Enums
{
    /// <summary>
    /// Json.NET converter used by the classes below through their JsonConverter attributes. Because
    /// T is a closed generic argument, each T gets its own run of the static constructor and its
    /// own Converter value.
    /// </summary>
    public class TypeSafeEnumConverter<T> : JsonConverter where T : class, ITypeSafeEnum
    {
        /// <summary>
        /// Picks, once per closed T, the FromString method that ReadJson calls. Each method group
        /// converts to Func&lt;string, ITypeSafeEnum&gt; because each FromString returns a class
        /// implementing the interface. Converter is assigned only for the types tested here, so a
        /// type-safe enum added later has to get a branch here for ReadJson to have a method to
        /// call.
        /// </summary>
        static TypeSafeEnumConverter()
        {
            if (typeof(T) == typeof(SecurityTradingStatuses))
            {
                Converter = SecurityTradingStatuses.FromString;
            }
            else if (typeof(T) == typeof(SecuritySubTypes))
            {
                Converter = SecuritySubTypes.FromString;
            }
            else if (typeof(T) == typeof(SecurityTypes))
            {
                Converter = SecurityTypes.FromString;
            }
            else if (typeof(T) == typeof(TradingSessionIDs))
            {
                Converter = TradingSessionIDs.FromString;
            }
            else if (typeof(T) == typeof(SecurityTradingEvents))
            {
                Converter = SecurityTradingEvents.FromString;
            }
            else if (typeof(T) == typeof(UMDFNewsSource))
            {
                Converter = UMDFNewsSource.FromString;
            }
        }

        /// <summary>
        /// Get-only static auto-property, so it can be set only in the static constructor above. It
        /// keeps its default value for any T that no branch matches.
        /// </summary>
        private static Func<string, ITypeSafeEnum> Converter { get; }

        /// <summary>
        /// Exact type match, so each attribute's converter claims only its own class.
        /// </summary>
        public override bool CanConvert(Type objectType)
        {
            return typeof(T) == objectType;
        }
        
        /// <summary>
        /// A JSON null arrives as a null reader.Value. Strings and numbers arrive as their CLR
        /// values and are turned into text, so a numeric token 17 becomes "17" and, for
        /// SecurityTradingStatuses, reads back as Open.
        /// </summary>
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (objectType == typeof(T))
            {
                // A JSON null is passed on as an empty string rather than null, so FromString's
                // null branch is not reached and the code lookup decides. No code in this file is
                // empty, so these types yield their Unknown instance here instead of null.
                return reader.Value == null 
                    ? Converter("")
                    : Converter(reader.Value.ToString());
            }

            // Reached only if the serializer calls with a type other than T, which CanConvert
            // rules out in normal use.
            return null;
        }

        /// <summary>
        /// Writes the value as its Code alone and does not store the Description, so Open is
        /// written as "17". Reading "17" back through ReadJson returns the same shared Open
        /// instance.
        /// </summary>
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var obj = value as ITypeSafeEnum;
            if (value == null)
            {
                writer.WriteNull();
            }
            else
            {
                // JToken.FromObject with the given serializer turns the code string into a plain
                // JSON string token, which is then written to the output.
                JToken.FromObject(obj.Code, serializer).WriteTo(writer);
            }
        }
    }


    /// <summary>
    /// The debugger shows, for example, 17 - Ready to trade(Open) (SecurityTradingStatuses) without
    /// quotes. The JsonConverter attribute makes Json.NET use the converter for this type wherever
    /// it appears, without registering it in settings.
    /// </summary>
    [DebuggerDisplay("{Code,nq} - {Description,nq} ({GetType().Name,nq})")]
    [JsonConverter(typeof(TypeSafeEnumConverter<SecurityTradingStatuses>))]
    public sealed class SecurityTradingStatuses : ITypeSafeEnum
    {
        /// <summary>
        /// Key in Items and the only part of the value that WriteJson outputs.
        /// </summary>
        public string Code { get; }

        /// <summary>
        /// Unlike the other classes, Description has a public setter. The instances are shared
        /// statics, so setting it on Open, for example, changes what every holder of Open sees.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// The constructor is public here, while the other classes keep theirs private. An instance
        /// built outside this class is not in Items, so FromString never returns it, and two
        /// instances with the same code are different references.
        /// </summary>
        public SecurityTradingStatuses(string code, string description)
        {
            Code = code;
            Description = description;
        }

        /// <summary>
        /// Set once, by AddItems from the static constructor. Only the instances passed to AddItems
        /// are keys. Unknown is left out, so "UNKW" resolves through the fallback in FromString
        /// rather than the lookup, with the same result.
        /// </summary>
        public static ReadOnlyDictionary<string, SecurityTradingStatuses> Items { get; private set; }

        public static readonly SecurityTradingStatuses Pause = new SecurityTradingStatuses("2", "Trading halt(Pause)");
        public static readonly SecurityTradingStatuses Close = new SecurityTradingStatuses("4", "No-Open (Close)");
        public static readonly SecurityTradingStatuses Open = new SecurityTradingStatuses("17", "Ready to trade(Open)");
        public static readonly SecurityTradingStatuses NotAvailable = new SecurityTradingStatuses("18", "Not available for trading(Forbidden)");
        public static readonly SecurityTradingStatuses Invalid = new SecurityTradingStatuses("20", "Unknown or invalid");
        public static readonly SecurityTradingStatuses PreOpen = new SecurityTradingStatuses("21", "Pre-Open(Reserved)");
        public static readonly SecurityTradingStatuses FinalClosingCall = new SecurityTradingStatuses("101", "Final Closing Call");
        public static readonly SecurityTradingStatuses Unknown = new SecurityTradingStatuses("UNKW", "Desconhecido");

        /// <summary>
        /// Static field initializers run in textual order before this body, so every instance above
        /// exists when AddItems reads it. A value that is declared but not listed here can still be
        /// used by name but is never returned by FromString.
        /// </summary>
        static SecurityTradingStatuses()
        {
            AddItems(Pause, Close, Open, NotAvailable, Invalid, PreOpen, FinalClosingCall);
        }

        /// <summary>
        /// Builds a fresh dictionary and wraps it, so callers get a read-only view with no way to
        /// add codes. Dictionary.Add throws on a repeated code; inside the static constructor that
        /// surfaces as a TypeInitializationException on first use of the class, so each code must
        /// be unique.
        /// </summary>
        private static void AddItems(params SecurityTradingStatuses[] list)
        {
            var dictionary = new Dictionary<string, SecurityTradingStatuses>();

            foreach (var item in list)
            {
                dictionary.Add(item.Code, item);
            }

            // Items is assigned only after every Add has succeeded.
            Items = new ReadOnlyDictionary<string, SecurityTradingStatuses>(dictionary);
        }

        /// <summary>
        /// Puts Description before Code, for example "Ready to trade(Open) (17)". The other classes
        /// in this file put Code first.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} ({1})", Description, Code);
        }

        // Convert a string to SecurityTradingStatuses
        public static implicit operator SecurityTradingStatuses(string key)
        {
            // Lets a string be used where this type is expected, as in SecurityTradingStatuses s =
            // "17", which gives Open. It goes through FromString, so the same null and Unknown
            // rules apply.
            return FromString(key);
        }

        /// <summary>
        /// Maps a code to its shared instance: null gives null, a registered code gives that
        /// instance, and anything else gives Unknown. Callers can therefore compare results by
        /// reference.
        /// </summary>
        public static SecurityTradingStatuses FromString(string key)
        {
            if (key == null)
            {
                return null;
            }

            SecurityTradingStatuses value;
            // The dictionary uses the default string comparer, which is ordinal and
            // case-sensitive. "17" finds Open, but " 17" or "017" falls to Unknown.
            return Items.TryGetValue(key, out value) ? value : Unknown;
        }

    }
    /// <summary>
    /// Same pattern as SecurityTradingStatuses, but with a private constructor, a read-only
    /// Description, and Unknown registered in Items.
    /// </summary>
    [DebuggerDisplay("{Code,nq} - {Description,nq} ({GetType().Name,nq})")]
    [JsonConverter(typeof(TypeSafeEnumConverter<SecuritySubTypes>))]
    public sealed class SecuritySubTypes : ITypeSafeEnum
    {
        /// <summary>
        /// Declared before the instance fields but assigned only in the static constructor, after
        /// every field initializer below has run.
        /// </summary>
        public static ReadOnlyDictionary<string, SecuritySubTypes> Items { get; private set; }
        public static readonly SecuritySubTypes FXSpot = new SecuritySubTypes("4", "FX spot");
        public static readonly SecuritySubTypes Gold = new SecuritySubTypes("10", "Gold");
        public static readonly SecuritySubTypes Index = new SecuritySubTypes("20", "Index");
        public static readonly SecuritySubTypes InterestRate = new SecuritySubTypes("30", "Interest rate");
        public static readonly SecuritySubTypes FXRate = new SecuritySubTypes("40", "FX rate");
        public static readonly SecuritySubTypes ForeignDebt = new SecuritySubTypes("50", "Foreign debt");
        public static readonly SecuritySubTypes Agricultural = new SecuritySubTypes("60", "Agricultural");
        public static readonly SecuritySubTypes Energy = new SecuritySubTypes("70", "Energy");
        public static readonly SecuritySubTypes EconomicIndicator = new SecuritySubTypes("80", "Economic Indicator");
        public static readonly SecuritySubTypes Strategy = new SecuritySubTypes("90", "Strategy");
        public static readonly SecuritySubTypes FutureStyleOption = new SecuritySubTypes("100", "Future-style Option");
        public static readonly SecuritySubTypes Volatility = new SecuritySubTypes("110", "Volatility");
        public static readonly SecuritySubTypes Swap = new SecuritySubTypes("120", "Swap");
        public static readonly SecuritySubTypes MiniContract = new SecuritySubTypes("130", "MiniContract");
        public static readonly SecuritySubTypes FinancialRollOver = new SecuritySubTypes("140", "Financial RollOver");
        public static readonly SecuritySubTypes AgriculturalRollOver = new SecuritySubTypes("141", "Agricultural RollOver");
        public static readonly SecuritySubTypes CarbonCredit = new SecuritySubTypes("190", "Carbon credit");
        public static readonly SecuritySubTypes OrdinaryRights = new SecuritySubTypes("1001", "Ordinary Rights (DO)");
        public static readonly SecuritySubTypes PreferredRights = new SecuritySubTypes("1002", "Preferred Rights (DP)");
        public static readonly SecuritySubTypes CommonShares = new SecuritySubTypes("1003", "Common Shares (ON)");
        public static readonly SecuritySubTypes PreferredShares = new SecuritySubTypes("1004", "Preferred Shares (PN)");
        public static readonly SecuritySubTypes ClassApreferredsharesPNA = new SecuritySubTypes("1005", "Class A preferred shares (PNA)");
        public static readonly SecuritySubTypes ClassBpreferredsharesPNB = new SecuritySubTypes("1006", "Class B preferred shares (PNB) ");
        public static readonly SecuritySubTypes ClassCpreferredsharesPNC = new SecuritySubTypes("1007", "Class C preferred shares (PNC)");
        public static readonly SecuritySubTypes ClassDpreferredsharesPND = new SecuritySubTypes("1008", "Class D preferred shares (PND)");
        public static readonly SecuritySubTypes OrdinaryReceiptsONREC = new SecuritySubTypes("1009", "Ordinary Receipts (ON REC)");
        public static readonly SecuritySubTypes PreferredReceiptsPNREC = new SecuritySubTypes("1010", "Preferred Receipts (PN REC)");
        public static readonly SecuritySubTypes CommonForward = new SecuritySubTypes("1100", "Common Forward");
        public static readonly SecuritySubTypes FlexibleForward = new SecuritySubTypes("1101", "Flexible Forward");
        public static readonly SecuritySubTypes DollarForward = new SecuritySubTypes("1102", "Dollar Forward");
        public static readonly SecuritySubTypes IndexPointsForward = new SecuritySubTypes("1103", "Index Points Forward");
        public static readonly SecuritySubTypes NonTradableETFIndex = new SecuritySubTypes("1104", "Non-tradable ETF Index");
        public static readonly SecuritySubTypes PredefinedCoveredSpread = new SecuritySubTypes("1105", "Predefined Covered Spread");
        public static readonly SecuritySubTypes TradableETF = new SecuritySubTypes("1106", "Tradable ETF");
        public static readonly SecuritySubTypes NonTradableIndex = new SecuritySubTypes("1107", "Non-tradable Index");
        public static readonly SecuritySubTypes Userdefinedspread = new SecuritySubTypes("1108", "User defined spread");
        public static readonly SecuritySubTypes ExchangDdefinedSpread = new SecuritySubTypes("1109", "Exchange defined spread (not currently in use)");
        public static readonly SecuritySubTypes SecurityLoan = new SecuritySubTypes("1110", "Security Loan");
        public static readonly SecuritySubTypes TradableIndex = new SecuritySubTypes("1111", "Tradable Index");
        public static readonly SecuritySubTypes BrazilianDepositaryReceipt = new SecuritySubTypes("1112", "Brazilian Depositary Receipt");
        public static readonly SecuritySubTypes Fund = new SecuritySubTypes("1113", "Fund");
        public static readonly SecuritySubTypes OtherReceipt = new SecuritySubTypes("1114", "Other Receipt");
        public static readonly SecuritySubTypes OtherRight = new SecuritySubTypes("1115", "Other Right");
        public static readonly SecuritySubTypes UNIT = new SecuritySubTypes("1116", "UNIT");
        public static readonly SecuritySubTypes ClassEPreferredSharePNE = new SecuritySubTypes("1117", "Class E Preferred Share (PNE)");
        public static readonly SecuritySubTypes ClassFPreferredSharePNF = new SecuritySubTypes("1118", "Class F Preferred Share (PNF)");
        public static readonly SecuritySubTypes ClassGPreferredSharePNG = new SecuritySubTypes("1119", "Class G Preferred Share (PNG)");
        public static readonly SecuritySubTypes Warrant = new SecuritySubTypes("1120", "Warrant");
        public static readonly SecuritySubTypes NonTradableSecurityLending = new SecuritySubTypes("1122", "Non-tradable Security Lending");
        public static readonly SecuritySubTypes ForeignIndexETF = new SecuritySubTypes("1123", "Foreign Index ETF");
        public static readonly SecuritySubTypes GovernmentETF = new SecuritySubTypes("1125", "Government ETF");
        public static readonly SecuritySubTypes IPOorFollowon = new SecuritySubTypes("1126", "IPO or Follow on");
        public static readonly SecuritySubTypes GrossAuction = new SecuritySubTypes("1127", "Gross Auction");
        public static readonly SecuritySubTypes NetAuction = new SecuritySubTypes("1128", "Net Auction");
        public static readonly SecuritySubTypes TradableIndexinPartnership = new SecuritySubTypes("1129", "Tradable Index in Partnership");
        public static readonly SecuritySubTypes NontradableIndexinPartnership = new SecuritySubTypes("1130", "Nontradable Index in Partnership");
        public static readonly SecuritySubTypes Others = new SecuritySubTypes("1999", "Others");
        /// <summary>
        /// Code "1124" is declared after "1999". The dictionary ignores declaration order, so the
        /// position here changes no lookup.
        /// </summary>
        public static readonly SecuritySubTypes FixedIncomeETF = new SecuritySubTypes("1124", "Fixed Income ETF");
        public static readonly SecuritySubTypes NontradableFixedIncomeETF = new SecuritySubTypes("1131", "Nontradable Fixed Income ETF");
        public static readonly SecuritySubTypes Outrightpurchase = new SecuritySubTypes("1300", "Outright purchase");
        public static readonly SecuritySubTypes Specificcollateralrepo = new SecuritySubTypes("1301", "Specific collateral repo");
        public static readonly SecuritySubTypes Debenture = new SecuritySubTypes("1302", "Debenture");
        public static readonly SecuritySubTypes RealStateReceivableCertificate = new SecuritySubTypes("1303", "Real State Receivable Certificate");
        public static readonly SecuritySubTypes AgribusinessReceivableCertificate = new SecuritySubTypes("1304", "Agribusiness Receivable Certificate");
        public static readonly SecuritySubTypes PromissoryNote = new SecuritySubTypes("1305", "Promissory Note");
        public static readonly SecuritySubTypes LetraFinanceira = new SecuritySubTypes("1306", "Letra Financeira");
        public static readonly SecuritySubTypes AmericanDepositaryReceipt = new SecuritySubTypes("1307", "American Depositary Receipt");
        public static readonly SecuritySubTypes UnitInvestmentFund = new SecuritySubTypes("1308", "Unit Investment Fund");
        public static readonly SecuritySubTypes ReceivableInvestmentFund = new SecuritySubTypes("1309", "Receivable Investment Fund");
        public static readonly SecuritySubTypes OutrightT1 = new SecuritySubTypes("1310", "Outright T+1");
        public static readonly SecuritySubTypes RepoT1 = new SecuritySubTypes("1311", "Repo T+1");
        public static readonly SecuritySubTypes NonTradableGrossSettlement = new SecuritySubTypes("1312", "Non-tradable gross settlement");
        public static readonly SecuritySubTypes NonTradableNetSettlement = new SecuritySubTypes("1313", "Non-tradable net settlement");
        public static readonly SecuritySubTypes ETFPrimaryMarket = new SecuritySubTypes("1314", "ETF Primary Market");
        public static readonly SecuritySubTypes SharesPrimaryMarket = new SecuritySubTypes("1316", "Shares Primary Market");
        public static readonly SecuritySubTypes RightsPrimaryMarket = new SecuritySubTypes("1317", "Rights Primary Market");
        public static readonly SecuritySubTypes UnitPrimaryMarket = new SecuritySubTypes("1318", "Unit Primary Market");
        public static readonly SecuritySubTypes FundPrimaryMarket = new SecuritySubTypes("1319", "Fund Primary Market");
        public static readonly SecuritySubTypes ForeignIndexETFPrimaryMarket = new SecuritySubTypes("1320", "Foreign Index ETF Primary Market");
        public static readonly SecuritySubTypes WarrantPrimaryMarket = new SecuritySubTypes("1321", "Warrant Primary Market");
        public static readonly SecuritySubTypes ReceiptPrimaryMarket = new SecuritySubTypes("1322", "Receipt Primary Market");

        public static readonly SecuritySubTypes GermanPublicDebts = new SecuritySubTypes("2002", "German Public Debts");

        /// <summary>
        /// Unlike the other classes, this Unknown is passed to AddItems, so FromString("UKNW")
        /// finds it through the dictionary itself. Any other unregistered code still reaches it
        /// through the fallback.
        /// </summary>
        public static readonly SecuritySubTypes Unknown = new SecuritySubTypes("UKNW", "Indefinido");

        static SecuritySubTypes()
        {
            // Every value that FromString should return has to appear in this list. A field left
            // out is reachable only by its name.
            AddItems(
                FXSpot,
                Gold,
                Index,
                InterestRate,
                FXRate,
                ForeignDebt,
                Agricultural,
                Energy,
                EconomicIndicator,
                Strategy,
                FutureStyleOption,
                Volatility,
                Swap,
                MiniContract,
                FinancialRollOver,
                AgriculturalRollOver,
                CarbonCredit,
                OrdinaryRights,
                PreferredRights,
                CommonShares,
                PreferredShares,
                ClassApreferredsharesPNA,
                ClassBpreferredsharesPNB,
                ClassCpreferredsharesPNC,
                ClassDpreferredsharesPND,
                OrdinaryReceiptsONREC,
                PreferredReceiptsPNREC,
                CommonForward,
                FlexibleForward,
                DollarForward,
                IndexPointsForward,
                NonTradableETFIndex,
                PredefinedCoveredSpread,
                TradableETF,
                NonTradableIndex,
                Userdefinedspread,
                ExchangDdefinedSpread,
                SecurityLoan,
                TradableIndex,
                BrazilianDepositaryReceipt,
                Fund,
                OtherReceipt,
                OtherRight,
                UNIT,
                ClassEPreferredSharePNE,
                ClassFPreferredSharePNF,
                ClassGPreferredSharePNG,
                Warrant,
                NonTradableSecurityLending,
                ForeignIndexETF,
                GovernmentETF,
                IPOorFollowon,
                GrossAuction,
                NetAuction,
                TradableIndexinPartnership,
                NontradableIndexinPartnership,
                Others,
                FixedIncomeETF,
                NontradableFixedIncomeETF,
                Outrightpurchase,
                Specificcollateralrepo,
                Debenture,
                RealStateReceivableCertificate,
                AgribusinessReceivableCertificate,
                PromissoryNote,
                LetraFinanceira,
                AmericanDepositaryReceipt,
                UnitInvestmentFund,
                ReceivableInvestmentFund,
                OutrightT1,
                RepoT1,
                NonTradableGrossSettlement,
                NonTradableNetSettlement,
                ETFPrimaryMarket,
                SharesPrimaryMarket,
                RightsPrimaryMarket,
                UnitPrimaryMarket,
                FundPrimaryMarket,
                ForeignIndexETFPrimaryMarket,
                WarrantPrimaryMarket,
                ReceiptPrimaryMarket,
                GermanPublicDebts,
                Unknown);
        }

        /// <summary>
        /// Works like SecurityTradingStatuses.AddItems: a repeated code throws during type
        /// initialization.
        /// </summary>
        private static void AddItems(params SecuritySubTypes[] list)
        {
            var dictionary = new Dictionary<string, SecuritySubTypes>();

            foreach (var item in list)
                dictionary.Add(item.Code, item);

            Items = new ReadOnlyDictionary<string, SecuritySubTypes>(dictionary);
        }

        /// <summary>
        /// Private, so no values exist beyond the fields above.
        /// </summary>
        private SecuritySubTypes(string code, string description)
        {
            Code = code;
            Description = description;
        }

        public string Code { get; }

        /// <summary>
        /// Get-only; the private constructor sets it.
        /// </summary>
        public string Description { get; }


        /// <summary>
        /// Puts Code first, for example "1003 (Common Shares (ON))".
        /// </summary>
        public override string ToString()
        {
            return $"{Code} ({Description})";
        }

        // Convert a string to SecuritySubTypes
        public static implicit operator SecuritySubTypes(string key)
        {
            return FromString(key);
        }

        public static SecuritySubTypes FromString(string key)
        {
            if (key == null)
            {
                return null;
            }

            SecuritySubTypes value;
            // For example, "1106" gives TradableETF, "9999" gives Unknown, and null gives null.
            return Items.TryGetValue(key, out value) ? value : Unknown;
        }
    }

    /// <summary>
    /// Besides code and description, each value carries a RoutingSession and an Order, both set
    /// through optional constructor arguments.
    /// </summary>
    [DebuggerDisplay("{Code,nq} - {Description,nq} ({GetType().Name,nq})")]
    [JsonConverter(typeof(TypeSafeEnumConverter<SecurityTypes>))]
    public sealed class SecurityTypes : ITypeSafeEnum
    {


        /// <summary>
        /// Keys are the mnemonic codes themselves, so FromString("FUT") returns FUT.
        /// </summary>
        public static ReadOnlyDictionary<string, SecurityTypes> Items { get; private set; }

        public static readonly SecurityTypes ETF = new SecurityTypes("ETF", "Exchange Traded Fund");
        public static readonly SecurityTypes CORP = new SecurityTypes("CORP", "Corporate");
        /// <summary>
        /// Order 0 with Derivatives routing. The spot, option and term types below use order 2 with
        /// Derivatives, while values that pass no extra arguments get order 1 and Equities.
        /// </summary>
        public static readonly SecurityTypes FUT = new SecurityTypes("FUT", "Futures", 0, RoutingSessions.Derivatives);
        public static readonly SecurityTypes SPOT = new SecurityTypes("SPOT", "Spot Market", 2, RoutingSessions.Derivatives);
        public static readonly SecurityTypes SOPT = new SecurityTypes("SOPT", "Spot Options", 2, RoutingSessions.Derivatives);
        public static readonly SecurityTypes FOPT = new SecurityTypes("FOPT", "Future Options", 2, RoutingSessions.Derivatives);
        public static readonly SecurityTypes DTERM = new SecurityTypes("DTERM", "Termo Futuro", 2, RoutingSessions.Derivatives);
        public static readonly SecurityTypes CASH = new SecurityTypes("CASH", "Rights");
        public static readonly SecurityTypes OPT = new SecurityTypes("OPT", "Option", 2);
        public static readonly SecurityTypes FORWARD = new SecurityTypes("FORWARD", "Termo Vista", 2);
        public static readonly SecurityTypes INDEX = new SecurityTypes("INDEX", "Non Tradeable Index");
        /// <summary>
        /// Passes only an order, so OPTEXER gets 10 and keeps the default Equities routing.
        /// </summary>
        public static readonly SecurityTypes OPTEXER = new SecurityTypes("OPTEXER", "Option Exercise", 10);
        public static readonly SecurityTypes MLEG = new SecurityTypes("MLEG", "Multileg Instrument", 11);
        public static readonly SecurityTypes CS = new SecurityTypes("CS", "Common Stock");
        public static readonly SecurityTypes PS = new SecurityTypes("PS", "Prefered Stock");
        public static readonly SecurityTypes SECLOAN = new SecurityTypes("SECLOAN", "BTB");
        public static readonly SecurityTypes INDEXOPT = new SecurityTypes("INDEXOPT", "Option On Index", 2);
        /// <summary>
        /// The named argument keeps the default order of 1 while setting RoutingSessions.None.
        /// Unknown is not added to Items, so it is reached only through the FromString fallback.
        /// </summary>
        public static readonly SecurityTypes Unknown = new SecurityTypes("UKNW", "Indefinido", routingSession: RoutingSessions.None);

        /// <summary>
        /// Unknown is absent from this list, so FromString("UKNW") also returns it, but through the
        /// fallback.
        /// </summary>
        static SecurityTypes()
        {
            AddItems(
                ETF,
                CORP,
                FUT,
                SPOT,
                SOPT,
                FOPT,
                DTERM,
                CASH,
                OPT,
                FORWARD,
                INDEX,
                OPTEXER,
                MLEG,
                CS,
                PS,
                SECLOAN,
                INDEXOPT);
        }

        private static void AddItems(params SecurityTypes[] list)
        {
            var dictionary = new Dictionary<string, SecurityTypes>();

            foreach (var item in list)
            {
                dictionary.Add(item.Code, item);
            }

            Items = new ReadOnlyDictionary<string, SecurityTypes>(dictionary);
        }

        /// <summary>
        /// With the defaults, a value declared with only code and description gets Order 1 and
        /// RoutingSessions.Equities, as CS and ETF do.
        /// </summary>
        private SecurityTypes(string code, string description, int order = 1, RoutingSessions routingSession = RoutingSessions.Equities)
        {
            Code = code;
            Description = description;
            RoutingSession = routingSession;
            Order = order;
        }

        public string Code { get; }

        public string Description { get; }

        /// <summary>
        /// Among the values here, only Unknown uses RoutingSessions.None.
        /// </summary>
        public RoutingSessions RoutingSession { get; }

        /// <summary>
        /// Values here are 0, 1, 2, 10 and 11, fixed at construction.
        /// </summary>
        public int Order { get; }


        /// <summary>
        /// For example, "FUT (Futures)".
        /// </summary>
        public override string ToString()
        {
            return $"{Code} ({Description})";
        }

        // Convert a string to SecurityTypes
        public static implicit operator SecurityTypes(string key)
        {
            return FromString(key);
        }

        public static SecurityTypes FromString(string key)
        {
            if (key == null)
            {
                return null;
            }

            SecurityTypes value;
            // Case-sensitive, so "fut" gives Unknown.
            return Items.TryGetValue(key, out value) ? value : Unknown;
        }
    }



    /// <summary>
    /// Two-value set with no Items dictionary; FromString compares codes directly instead.
    /// </summary>
    [DebuggerDisplay("{Code,nq} - {Description,nq} ({GetType().Name,nq})")]
    [JsonConverter(typeof(TypeSafeEnumConverter<TradingSessionIDs>))]
    public sealed class TradingSessionIDs : ITypeSafeEnum
    {
        /// <summary>
        /// Code "1" maps here and "6" maps to AfterHours; every other non-null code gets Unknown.
        /// </summary>
        public static readonly TradingSessionIDs Regular = new TradingSessionIDs("1", "Regular Day Session");
        public static readonly TradingSessionIDs AfterHours = new TradingSessionIDs("6", "Non Regular Session (After Hours)");

        public static readonly TradingSessionIDs Unknown = new TradingSessionIDs("UKNW", "Indefinido");

        private TradingSessionIDs(string code, string description)
        {
            Code = code;
            Description = description;
        }

        public string Code { get; }

        public string Description { get; }

        public override string ToString()
        {
            return $"{Code} ({Description})";
        }

        /// <summary>
        /// Same implicit conversion as in the other classes: assigning "6" yields AfterHours.
        /// </summary>
        public static implicit operator TradingSessionIDs(string key)
        {
            return FromString(key);
        }

        /// <summary>
        /// Null stays null, so a missing value is not turned into Unknown.
        /// </summary>
        public static TradingSessionIDs FromString(string key)
        {
            if (key == null)
            {
                return null;
            }

            // The string == operator compares by value, ordinal and case-sensitive, so a code read
            // from JSON matches even though it is a different string object.
            if (key == Regular.Code) return Regular;
            if (key == AfterHours.Code) return AfterHours;
            // Any other non-null input, "UKNW" included, ends here.
            return Unknown;
        }
    }

    /// <summary>
    /// Same dictionary pattern as SecurityTradingStatuses, with a private constructor and a
    /// read-only Description.
    /// </summary>
    [DebuggerDisplay("{Code,nq} - {Description,nq} ({GetType().Name,nq})")]
    [JsonConverter(typeof(TypeSafeEnumConverter<SecurityTradingEvents>))]
    public sealed class SecurityTradingEvents : ITypeSafeEnum
    {
        public static ReadOnlyDictionary<string, SecurityTradingEvents> Items { get; private set; }
        public static readonly SecurityTradingEvents ChangeTradingSession = new SecurityTradingEvents("4", "Change of Trading Session");
        public static readonly SecurityTradingEvents SeparatedFromGroup = new SecurityTradingEvents("101", "Security Status Separated From Group Phase");
        public static readonly SecurityTradingEvents FollowingGroup = new SecurityTradingEvents("102", "Security Status Following Group Phase");
        /// <summary>
        /// Not passed to AddItems, so it is returned for every non-null code other than "4", "101"
        /// and "102".
        /// </summary>
        public static readonly SecurityTradingEvents Unknown = new SecurityTradingEvents("UNKW", "Desconhecido");

        static SecurityTradingEvents()
        {
            AddItems(ChangeTradingSession, SeparatedFromGroup, FollowingGroup);
        }
        /// <summary>
        /// A repeated code throws from Add during type initialization.
        /// </summary>
        private static void AddItems(params SecurityTradingEvents[] list)
        {
            var dictionary = new Dictionary<string, SecurityTradingEvents>();

            foreach (var item in list)
                dictionary.Add(item.Code, item);

            Items = new ReadOnlyDictionary<string, SecurityTradingEvents>(dictionary);
        }
        private SecurityTradingEvents(string code, string description)
        {
            Code = code;
            Description = description;
        }
        public string Code { get; }
        public string Description { get; }
        public override string ToString()
        {
            return $"{Code} ({Description})";
        }

        // Convert a string to SecurityTradingEvents
        public static implicit operator SecurityTradingEvents(string key)
        {
            // For example, assigning "101" yields SeparatedFromGroup.
            return FromString(key);
        }
        public static SecurityTradingEvents FromString(string key)
        {
            if (key == null)
            {
                return null;
            }

            SecurityTradingEvents value;
            // Null gives null, a listed code gives its instance, and anything else gives Unknown.
            return Items.TryGetValue(key, out value) ? value : Unknown;
        }
    }
}
