/*
 * Tests Stock classification from market-type codes, and the fix-up of trading symbols across a
 * symbol dictionary. It also tests price-divisor conversions between volume, price and quantity,
 * and the open-order exposure of ExecutionReport and ExchangeOrderSummary. Stock.Mock derives
 * security type, stock type, routing session and channel from the market-type code.
 * FixTradingSymbol rewrites TradingSymbol in place and returns the stocks it changed. IsActive
 * decides whether PendingQty and PendingVolume report anything.
 */
using System;
using System.Collections.Generic;
using Gallerel.OMS.Enums;
using Xunit;

namespace Gallerel.OMS.Models.Tests
{
	// Job 2: instrument classification
	public class StockClassificationTests
	{
		/// <summary>
		/// Every Mock argument is fixed except the market-type code.
		/// </summary>
		private static Stock Mock(string tipoMerc) => Stock.Mock("SYMB", "BRSYMBACNOR0", 0, tipoMerc, new DateTime(2027, 1, 15), 1m);

		[Fact]
		public void MockClassifiesByMarketType()
		{
			var stock = Mock("VIS");

			Assert.Same(SecurityTypes.CS, stock.SecurityType);
			Assert.Equal(StockTypes.Equity, stock.StockType);
			Assert.Equal(RoutingSessions.Equities, stock.RoutingSession);
			// VIS gives CS, Equity, the Equities session and the BVSP channel. FUT gives Future,
			// the Derivatives session and BMF.
			Assert.Equal("BVSP", stock.Channel);

			var future = Mock("FUT");
			Assert.Equal(StockTypes.Future, future.StockType);
			Assert.Equal(RoutingSessions.Derivatives, future.RoutingSession);
			Assert.Equal("BMF", future.Channel);
		}

		[Fact]
		public void MarketTypesMapToSecurityAndStockTypes()
		{
			// OPV maps to OPT and EOC to OPTEXER. As stock types, OPC is Options while EOV counts
			// as Equity.
			Assert.Equal("OPT", Stock.TipoMercadoToSecurityType("OPV"));
			Assert.Equal("OPTEXER", Stock.TipoMercadoToSecurityType("EOC"));
			Assert.Equal(StockTypes.Options, Stock.TipoMercadoToStockType("PETRA10", "OPC"));
			Assert.Equal(StockTypes.Termo, Stock.TipoMercadoToStockType("PETR4T", "TER"));
			Assert.Equal(StockTypes.Equity, Stock.TipoMercadoToStockType("PETRA10E", "EOV"));
			Assert.Equal(StockTypes.Index, Stock.TipoMercadoToStockType("IBOV", "INDEX"));
			// SecurityToStockType classifies from an already resolved SecurityTypes item rather
			// than from a market-type code.
			Assert.Equal(StockTypes.BTC, Stock.SecurityToStockType("PETR4", SecurityTypes.SECLOAN));
			Assert.Equal(StockTypes.Future, Stock.SecurityToStockType("DOLF27", SecurityTypes.DTERM));
		}

		[Fact]
		public void UnknownMarketTypeGivesNone()
		{
			// An unrecognized code yields "UKNW", which resolves to SecurityTypes.Unknown, and
			// everything derived from it becomes None. A default Stock also routes to None.
			Assert.Equal("UKNW", Stock.TipoMercadoToSecurityType("XYZ"));
			var stock = Mock("XYZ");
			Assert.Same(SecurityTypes.Unknown, stock.SecurityType);
			Assert.Equal(StockTypes.None, stock.StockType);
			Assert.Equal(RoutingSessions.None, stock.RoutingSession);
			Assert.Equal(RoutingSessions.None, new Stock().RoutingSession);
		}

		[Fact]
		public void HasIdBlockNeedsIdExchangeAndSource()
		{
			// HasIdBlock needs SecurityID, SecurityExchange and SecurityIDSource all set; two of
			// the three are not enough.
			var stock = new Stock { SecurityID = "123", SecurityExchange = "BVMF" };
			Assert.False(stock.HasIdBlock);

			stock.SecurityIDSource = "8";
			Assert.True(stock.HasIdBlock);
		}
	}

	// Job 3: trading symbol fix-up
	public class TradingSymbolTests
	{
		/// <summary>
		/// A fresh dictionary on each call, because FixTradingSymbol changes the stocks in place.
		/// </summary>
		private static Dictionary<string, Stock> Instruments() => new Dictionary<string, Stock>
		{
			["PETR4"] = new Stock { Symbol = "PETR4", SecurityType = SecurityTypes.CS, RoundLot = 100, TradingSymbol = "PETR4" },
			["PETRA10"] = new Stock { Symbol = "PETRA10", SecurityType = SecurityTypes.OPT, ParentSymbol = "PETR4", TradingSymbol = "PETRA10" },
			["PETRA10E"] = new Stock { Symbol = "PETRA10E", SecurityType = SecurityTypes.OPTEXER, ParentSymbol = "PETRA10" },
			["PETR4F"] = new Stock { Symbol = "PETR4F", SecurityType = SecurityTypes.CS, RoundLot = 1, ParentSymbol = "PETR4", TradingSymbol = "PETR4F" },
			["DOLF27"] = new Stock { Symbol = "DOLF27", SecurityType = SecurityTypes.FUT },
		};

		[Fact]
		public void FixesExerciseOddLotAndEmptyTradingSymbols()
		{
			var stocks = Instruments();

			var changed = Stock.FixTradingSymbol(stocks);

			// Three stocks change. The exercise PETRA10E gets the underlying PETR4 of its option
			// parent, and PETR4F, with round lot 1, takes its parent's symbol. DOLF27, which has
			// no trading symbol, gets its own.
			Assert.Equal(new[] { "PETRA10E", "PETR4F", "DOLF27" }, Array.ConvertAll(changed, s => s.Symbol));
			Assert.Equal("PETR4", stocks["PETRA10E"].TradingSymbol);
			Assert.Equal("PETR4", stocks["PETR4F"].TradingSymbol);
			Assert.Equal("DOLF27", stocks["DOLF27"].TradingSymbol);
			Assert.Equal("PETRA10", stocks["PETRA10"].TradingSymbol);
			// A second pass changes nothing, so the fix-up can safely be rerun.
			Assert.Empty(Stock.FixTradingSymbol(stocks));
		}

		[Fact]
		public void ExerciseWithoutOptionParentOnlyGetsItsOwnSymbol()
		{
			var stocks = Instruments();
			// The parent PETR4 is not an option, so the exercise falls back to its own symbol. The
			// single-stock overload reports true because TradingSymbol changed.
			var exercise = new Stock { Symbol = "VALEA10E", SecurityType = SecurityTypes.OPTEXER, ParentSymbol = "PETR4" };

			Assert.True(Stock.FixTradingSymbol(stocks, exercise));
			Assert.Equal("VALEA10E", exercise.TradingSymbol);
		}
	}

	// Job 4: volume, price and quantity by price divisor
	public class VolumeTests
	{
		/// <summary>
		/// With a divisor of 1000, volume is price times quantity divided by 1000.
		/// </summary>
		private readonly Stock stock = new Stock { PriceDivisor = 1000m };

		[Fact]
		public void VolumePriceAndQtyUseThePriceDivisor()
		{
			// 25.5 × 2000 / 1000 = 51. GetPrice and GetQty invert that formula, and the double
			// overloads give the same decimals.
			Assert.Equal(51m, stock.GetVolume(25.5m, 2000m));
			Assert.Equal(25.5m, stock.GetPrice(51m, 2000m));
			Assert.Equal(2000m, stock.GetQty(51m, 25.5m));
			Assert.Equal(51m, stock.GetVolume(25.5, 2000.0));
			Assert.Equal(25.5m, stock.GetPrice(51.0, 2000.0));
			Assert.Equal(2000m, stock.GetQty(51.0, 25.5));
		}

		[Fact]
		public void ZeroQtyOrPriceGivesZero()
		{
			// A zero quantity or price as the divisor returns 0 rather than throwing.
			Assert.Equal(0m, stock.GetPrice(51m, 0m));
			Assert.Equal(0m, stock.GetQty(51m, 0m));
		}

		[Fact]
		public void ExecutionVolumeIsLastPriceTimesLastQty()
		{
			var execution = new ExecutionReport { LastPrice = 12.5, LastQty = 4000 };

			// 12.5 × 4000 / 1000 = 50. A null report gives 0.
			Assert.Equal(50m, execution.GetVolume(stock));
			Assert.Equal(0m, ((ExecutionReport)null).GetVolume(stock));
		}
	}

	// Job 5: open-order exposure
	public class ExposureTests
	{
		/// <summary>
		/// A fixed date keeps the day-order checks independent of the real clock.
		/// </summary>
		private static readonly DateTime Today = new DateTime(2026, 12, 10);
		private readonly Stock stock = new Stock { PriceDivisor = 1m };

		[Fact]
		public void ActiveDayOrderHasPendingQtyAndVolume()
		{
			var order = new ExecutionReport { OrdStatus = ExecTypes.PartiallyFilled, TimeInforce = TimeInforces.Day, TradeDate = Today, LeavesQty = 300, LastPrice = 20.5 };

			Assert.True(order.IsActive(Today));
			Assert.Equal(300.0, order.PendingQty(Today, stock));
			// Pending volume is LeavesQty × LastPrice / divisor: 300 × 20.5 / 1 = 6150.
			Assert.Equal(6150m, order.PendingVolume(Today, stock));
		}

		[Theory]
		[InlineData(ExecTypes.Filled)]
		[InlineData(ExecTypes.Canceled)]
		[InlineData(ExecTypes.Rejected)]
		[InlineData(ExecTypes.Expired)]
		public void FinalStatesAreInactive(ExecTypes status)
		{
			// Good-till-cancel, so only the final status makes the order inactive, and both
			// pending figures drop to 0.
			var order = new ExchangeOrderSummary { OrdStatus = status, TimeInforce = TimeInforces.GoodTillCancel, LeavesQty = 300, LastPrice = 20.5 };

			Assert.False(order.IsActive(Today));
			Assert.Equal(0.0, order.PendingQty(Today, stock));
			Assert.Equal(0m, order.PendingVolume(Today, stock));
		}

		[Fact]
		public void DayOrdersByTradeDateAndGoodTillDateByExpireDate()
		{
			// An unset TradeDate still counts as active, but a past trade date does not.
			var day = new ExchangeOrderSummary { OrdStatus = ExecTypes.New, TimeInforce = TimeInforces.Day };
			Assert.True(day.IsActive(Today));
			day.TradeDate = Today.AddDays(-1);
			Assert.False(day.IsActive(Today));

			var gtd = new ExecutionReport { OrdStatus = ExecTypes.New, TimeInforce = TimeInforces.GoodTillDate, ExpireDate = Today };
			// Good-till-date stays active through its ExpireDate and not after it.
			Assert.True(gtd.IsActive(Today));
			Assert.False(gtd.IsActive(Today.AddDays(1)));

			var gtc = new ExecutionReport { OrdStatus = ExecTypes.New, TimeInforce = TimeInforces.GoodTillCancel, TradeDate = Today.AddDays(-30) };
			// Good-till-cancel ignores an old trade date. A null report is never active.
			Assert.True(gtc.IsActive(Today));
			Assert.False(((ExecutionReport)null).IsActive(Today));
		}
	}
}
