/*
 * Extension helpers for orders, settlement values and quotes. The order helpers use IsActive to
 * decide whether an order still works at a reference time, then value its quantity through the
 * stock's PriceDivisor-based formulas. The settlement helpers spread an ISettlValues into four
 * Settleable entries, sum entries that share a settlement, and map day counts to settlement and
 * cycle enums. GetTickStats flattens a Quote and its optional parts into a TradeTickStats, using
 * zero wherever a part is missing.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using Gallerel.OMS.Enums;

namespace Gallerel.OMS.Models
{
	public static class Extensions
	{
		/// <summary>
		/// Values the still-open LeavesQty at LastPrice, the last execution price, not at the
		/// order's Price; an inactive or null execution gives zero.
		/// </summary>
		public static decimal PendingVolume<TExecution, TStock>(
			this TExecution execution, DateTime reference, TStock stock)
			where TExecution : IExecutionPreview
			where TStock : IStock
		{
			if (!execution.IsActive(reference))
				return 0m;

			return stock.GetVolume(execution.LastPrice, execution.LeavesQty);
		}

		public static double PendingQty<TExecution, TStock>(
			this TExecution execution, DateTime reference, TStock stock)
			where TExecution : IExecutionPreview
			where TStock : IStock
		{
			if (!execution.IsActive(reference))
				return 0.0;

			return execution.LeavesQty;
		}

		/// <summary>
		/// Null and terminal statuses are inactive. A Day order stays active while TradeDate is
		/// unset (MinValue) or not earlier than reference, and a GoodTillDate order while
		/// ExpireDate is not earlier than reference. Any other time in force stays active. Full
		/// DateTime values are compared, so time of day counts.
		/// </summary>
		public static bool IsActive<TExecution>(this TExecution execution, DateTime reference)
			where TExecution : IExecutionPreview
		{
			if (execution == null)
				return false;

			switch (execution.OrdStatus)
			{
				case ExecTypes.Filled:
				case ExecTypes.Canceled:
				case ExecTypes.Rejected:
				case ExecTypes.Expired:
					return false;
			}

			switch (execution.TimeInforce)
			{
				case TimeInforces.Day:
					{
						return execution.TradeDate == DateTime.MinValue
							|| execution.TradeDate >= reference;
					}
				case TimeInforces.GoodTillDate:
					{
						return execution.ExpireDate >= reference;
					}
			}

			return true;
		}

		/// <summary>
		/// Values the last fill, LastQty at LastPrice, rather than the remaining quantity; a null
		/// preview gives zero.
		/// </summary>
		public static decimal GetVolume<TExecutionPreview, TStock>(
			this TExecutionPreview preview, TStock stock)
			where TExecutionPreview : IExecutionPreview
			where TStock : IStock
		{
			if (preview == null)
				return 0;

			return stock.GetVolume(preview.LastPrice, preview.LastQty);
		}

		/// <summary>
		/// The double overloads cast to decimal and defer to the decimal overloads; a NaN, infinite
		/// or out-of-range double makes the cast throw OverflowException.
		/// </summary>
		public static decimal GetVolume<TStock>(this TStock stock, double price, double qty) where TStock : IStock
			=> stock.GetVolume((decimal)price, (decimal)qty);

		public static decimal GetPrice<TStock>(this TStock stock, double volume, double qty) where TStock : IStock
			=> stock.GetPrice((decimal)volume, (decimal)qty);

		public static decimal GetQty<TStock>(this TStock stock, double volume, double price) where TStock : IStock
			=> stock.GetQty((decimal)volume, (decimal)price);

		/// <summary>
		/// Volume is qty times price divided by PriceDivisor: qty 200 at price 1250 with divisor
		/// 100 gives 2500.
		/// </summary>
		public static decimal GetVolume<TStock>(this TStock stock, decimal price, decimal qty) where TStock : IStock
			=> qty * price / stock.PriceDivisor;

		/// <summary>
		/// Inverse of GetVolume: volume 2500 over qty 200, times divisor 100, gives 1250; a zero
		/// qty returns 0 instead of dividing.
		/// </summary>
		public static decimal GetPrice<TStock>(this TStock stock, decimal volume, decimal qty) where TStock : IStock
			=> qty == 0 ? 0 : volume / qty * stock.PriceDivisor;

		/// <summary>
		/// Solves the same formula for quantity: 2500 / 1250 * 100 gives 200, and a zero price
		/// returns 0.
		/// </summary>
		public static decimal GetQty<TStock>(this TStock stock, decimal volume, decimal price) where TStock : IStock
			=> price == 0 ? 0 : volume / price * stock.PriceDivisor;

		#region Miliseconds

		/// <summary>
		/// Counts milliseconds since DateTime.MinValue, not since the Unix epoch, and ignores
		/// DateTime.Kind.
		/// </summary>
		public static long ToMiliseconds(this DateTime dateTime) => dateTime.Ticks / (TimeSpan.TicksPerMillisecond);
		#endregion

		/// <summary>
		/// Builds one entry per value in D0 to D3 order, all sharing type, tags and comment; the
		/// two methods below do the same with the lower and upper bound settlement kinds.
		/// </summary>
		public static ImmutableArray<Settleable> ToSettleableEntries(this ISettlValues values, SettleableTypes type = SettleableTypes.Previous, SettleableTags tags = SettleableTags.None, string comment = null)
			=> ImmutableArray.Create(
				new Settleable(SettlementTypes.D0, values.D0, type, tags, comment),
				new Settleable(SettlementTypes.D1, values.D1, type, tags, comment),
				new Settleable(SettlementTypes.D2, values.D2, type, tags, comment),
				new Settleable(SettlementTypes.D3, values.D3, type, tags, comment)
			);

		public static ImmutableArray<Settleable> ToLowerEntries(this ISettlValues values, SettleableTypes type = SettleableTypes.Previous, SettleableTags tags = SettleableTags.None, string comment = null)
			=> ImmutableArray.Create(
				new Settleable(SettlementTypes.LowerBoundD0, values.D0, type, tags, comment),
				new Settleable(SettlementTypes.LowerBoundD1, values.D1, type, tags, comment),
				new Settleable(SettlementTypes.LowerBoundD2, values.D2, type, tags, comment),
				new Settleable(SettlementTypes.LowerBoundD3, values.D3, type, tags, comment)
			);

		public static ImmutableArray<Settleable> ToUpperEntries(this ISettlValues values, SettleableTypes type = SettleableTypes.Previous, SettleableTags tags = SettleableTags.None, string comment = null)
			=> ImmutableArray.Create(
				new Settleable(SettlementTypes.UpperBoundD0, values.D0, type, tags, comment),
				new Settleable(SettlementTypes.UpperBoundD1, values.D1, type, tags, comment),
				new Settleable(SettlementTypes.UpperBoundD2, values.D2, type, tags, comment),
				new Settleable(SettlementTypes.UpperBoundD3, values.D3, type, tags, comment)
			);

		/// <summary>
		/// Skips Opening entries. While the running result still has settlement None, the next
		/// entry becomes the template; after that, any entry with a different settlement throws.
		/// The result keeps the template's settlement, type, tags and comment with the summed
		/// value, so D1 10, Opening 5 and D1 -3 give D1 7. Empty input returns default fields with
		/// zero.
		/// </summary>
		public static Settleable Sum<TSource>(this TSource entries)
			where TSource : IEnumerable<Settleable>
		{
			var result = default(Settleable);
			var sum = default(decimal);
			foreach (var item in entries)
			{
				if (item.Settlement == SettlementTypes.Opening)
					continue;

				if (result.Settlement == SettlementTypes.None)
					result = item;
				else if (item.Settlement != result.Settlement)
					throw new Exception($"Settlement was not consistent {result.Settlement} != {item.Settlement}");

				sum += item.Value;
			}

			return new Settleable(result.Settlement, sum, result.Type, result.Tags, result.Comment);
		}

		public static SettlementTypes ToSettlement(this int days) => ToSettlement((short)days);
		/// <summary>
		/// Maps 0 to 3 days onto D0 to D3, any larger count to DX and negative counts to Opening;
		/// ToCycle below maps the same way but sends negative counts to Previous.
		/// </summary>
		public static SettlementTypes ToSettlement(this short days)
		{
			switch (days)
			{
				case 0: return SettlementTypes.D0;
				case 1: return SettlementTypes.D1;
				case 2: return SettlementTypes.D2;
				case 3: return SettlementTypes.D3;
				default:
					{
						if (days > 0)
							return SettlementTypes.DX;
						else
							return SettlementTypes.Opening;
					}
			}
		}

		public static SettlementCycleTypes ToCycle(this int days)=>ToCycle((short)days);
		public static SettlementCycleTypes ToCycle(this short days)
		{
			switch (days)
			{
				case 0: return SettlementCycleTypes.D0;
				case 1: return SettlementCycleTypes.D1;
				case 2: return SettlementCycleTypes.D2;
				case 3: return SettlementCycleTypes.D3;
				default:
					{
						if (days > 0)
							return SettlementCycleTypes.DX;
						else
							return SettlementCycleTypes.Previous;
					}
			}
		}

		/// <summary>
		/// A null quote returns stats that hold only the given tick. A tick whose TS is 0 counts as
		/// not supplied, and its time is filled from the last trade or from the quote's newest
		/// entry.
		/// </summary>
		public static TradeTickStats GetTickStats(this Quote quote, TradeTick tick = default)
		{
			if (quote == null)
				return new TradeTickStats { Tick = tick };

			var previousClosePrice = 0.0;
			// Uses the settlement's previous price whenever Settlement exists, even if that yields
			// 0; otherwise the previous closing price while there is no closing, else the closing
			// price.
			if (quote.Settlement != null)
				previousClosePrice = quote.Settlement.Previous?.Price ?? 0;
			else if (quote.Closing == null)
				previousClosePrice = quote.PreviousClosing?.Price ?? 0;
			else
				previousClosePrice = quote.Closing?.Price ?? 0;

			var pctChgPrevDay = decimal.Zero;
			if (quote.LastTrade != null)
			{
				// Last price minus its net change is the prior day's price, so a last of 10.5 with
				// a change of 0.5 gives a base of 10 and 5%; a zero base leaves the percentage at
				// zero.
				var deltaPrice = (decimal)quote.LastTrade.Price - (decimal)quote.LastTrade.NetChgPrevDay;
				if (tick.TS == 0)
					tick = quote.LastTrade.GetTick(quote.Status);
				if (deltaPrice != 0)
					pctChgPrevDay = 100.0m * (decimal)quote.LastTrade.NetChgPrevDay / deltaPrice;
			}
			else
			{
				// With no last trade, the newest EntryDate among the quote's parts stamps an
				// unsupplied tick; if no part has a date, the tick stays as it was passed in.
				var referenceTimeStamp = DateTime.MinValue;
				foreach (var actual in new[] {
				quote.Status?.EntryDate ?? DateTime.MinValue,
				quote.Auction?.EntryDate ?? DateTime.MinValue,
				quote.Opening?.EntryDate ?? DateTime.MinValue,
				quote.TheoreticalOpening?.EntryDate ?? DateTime.MinValue,
				quote.Closing?.EntryDate ?? DateTime.MinValue,
				quote.PreviousClosing?.EntryDate ?? DateTime.MinValue,
				quote.High?.EntryDate ?? DateTime.MinValue,
				quote.Low?.EntryDate ?? DateTime.MinValue,
				quote.VWAP?.EntryDate ?? DateTime.MinValue,
				quote.Volume?.EntryDate ?? DateTime.MinValue,
				quote.VolumeHigh?.EntryDate ?? DateTime.MinValue,
				quote.VolumeLow?.EntryDate ?? DateTime.MinValue,
				quote.OpenInterest?.EntryDate ?? DateTime.MinValue,
				quote.Settlement?.Current?.EntryDate ?? DateTime.MinValue,
				quote.VWAP?.EntryDate ?? DateTime.MinValue,
			})
					if (actual > referenceTimeStamp)
						referenceTimeStamp = actual;

				if (referenceTimeStamp != DateTime.MinValue && tick.TS == 0)
					tick.SetTimeStamp(referenceTimeStamp);
			}

			return new TradeTickStats
			{
				Tick = tick,
				AvgPrice = quote.VWAP?.Price ?? 0,
				PctChgPrevDay = pctChgPrevDay,
				Volatility = 0,
				TheoreticalPrice = quote.TheoreticalOpening?.Price ?? 0,
				OpenInterest = quote.OpenInterest?.Volume ?? 0,
				TradeDeals = quote.Volume?.TradeCount ?? 0,
				TradeVolume = quote.Volume?.TradeQty ?? 0,
				BuyOrders = quote.Bid?.Orders ?? 0,
				SellOrders = quote.Ask?.Orders ?? 0,
				BidVolume = quote.Bid?.Qty ?? 0,
				AskVolume = quote.Ask?.Qty ?? 0,
				AskHigh = quote.Ask?.MaxPrice ?? 0,
				BidHigh = quote.Bid?.MaxPrice ?? 0,
				AskLow = quote.Ask?.MinPrice ?? 0,
				BidLow = quote.Bid?.MinPrice ?? 0,
				OpeningPrice = quote.Opening?.Price ?? 0,
				PreviousClosePrice = previousClosePrice,
				LastHigh = quote.High?.Price ?? 0,
				LastLow = quote.Low?.Price ?? 0,
				VolHigh = quote.VolumeHigh?.Volume ?? 0,
				VolLow = quote.VolumeLow?.Volume ?? 0,
			};
		}
	}
}
