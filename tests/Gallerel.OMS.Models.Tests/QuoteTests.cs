/*
 * Tests what Quote reports: tick statistics from GetTickStats, the WorkingPrice fallback chain,
 * ResetStats and auction detection. It also tests the millisecond timestamps of BookUpdate,
 * TradeTick, MDHistoryTick and PriceOffer. Parallel runs are turned off for the whole assembly.
 * One timestamp test changes the TZ variable and clears cached zone data, which would disturb any
 * test reading local time at the same moment.
 */
using System;
using Gallerel.OMS.Enums;
using Xunit;

// TimestampTests moves the process to another time zone for a while
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Gallerel.OMS.Models.Tests
{
	// Job 8: quote summary
	public class QuoteTests
	{
		/// <summary>
		/// Midnight UTC on the given January 1970 day, so Day(2) is 86,400,000 ms after the Unix
		/// epoch.
		/// </summary>
		private static DateTime Day(int day) => new DateTime(1970, 1, day, 0, 0, 0, DateTimeKind.Utc);

		[Fact]
		public void TickStatsFromLastTrade()
		{
			var quote = new Quote
			{
				Status = new QuoteStatus { Current = SecurityTradingStatuses.Open },
				LastTrade = new Trade { Price = 11, NetChgPrevDay = 1, Qty = 500, Direction = TickDirections.ZeroPlus, EntryDate = Day(2) },
				Closing = new ClosingPrice { Price = 10 },
				Bid = new BidOfferStats { Orders = 3, Qty = 700 },
				VWAP = new VWAPPrice { Price = 10.8 }
			};

			var stats = quote.GetTickStats();

			// A change of 1 over a previous close of 10 gives 10, a percentage rather than the
			// fraction 0.1.
			Assert.Equal(10m, stats.PctChgPrevDay);
			Assert.Equal(10, stats.PreviousClosePrice);
			Assert.Equal(10.8, stats.AvgPrice);
			Assert.Equal((3, 700.0), (stats.BuyOrders, stats.BidVolume));
			Assert.Equal(11, stats.Tick.Last);
			Assert.Equal(500, stats.Tick.Vol);
			// Direction ZeroPlus maps to the Buy flag.
			Assert.Equal(TickFlags.Buy, stats.Tick.Flags);
			// Status is expected as the code string of the current trading status, here the code
			// of Open.
			Assert.Equal("17", stats.Tick.Status);
			// TS is the trade's EntryDate, Day(2), in milliseconds since the Unix epoch.
			Assert.Equal(86_400_000, stats.Tick.TS);
			Assert.Equal(11, quote.WorkingPrice);
		}

		[Fact]
		public void WorkingPriceFallsBackInOrder()
		{
			var quote = new Quote { Settlement = new QuoteSettlement { Current = new QuoteSettlementPrice { Price = 5 } } };
			// Each price added takes precedence over those set before it. The previous settlement
			// beats the current one, Closing beats both, and PreviousClosing beats Closing; the
			// first test shows a traded price beats Closing.
			Assert.Equal(5, quote.WorkingPrice);
			quote.Settlement.Previous = new QuoteSettlementPrice { Price = 4 };
			Assert.Equal(4, quote.WorkingPrice);
			quote.Closing = new ClosingPrice { Price = 3 };
			Assert.Equal(3, quote.WorkingPrice);
			quote.PreviousClosing = new PreviousClosingPrice { Price = 2 };
			Assert.Equal(2, quote.WorkingPrice);
			// A last trade priced at 0 does not count, so the previous closing price still wins. A
			// bare Quote gives 0.
			quote.LastTrade = new Trade { Price = 0 };
			Assert.Equal(2, quote.WorkingPrice);
			Assert.Equal(0, new Quote().WorkingPrice);
		}

		[Fact]
		public void ResetStatsClearsTheDaysFiguresOnly()
		{
			var quote = new Quote
			{
				LastTrade = new Trade(), Opening = new OpeningPrice(), Auction = new AuctionInbalance(), High = new HighPrice(),
				Low = new LowPrice(), VWAP = new VWAPPrice(), Volume = new QuoteVolume(),
				Bid = new BidOfferStats(), Closing = new ClosingPrice(), Status = new QuoteStatus()
			};

			quote.ResetStats();

			// The day's intraday figures are cleared to null, while book stats, closing price and
			// status are kept.
			Assert.All(new object[] { quote.LastTrade, quote.Opening, quote.Auction, quote.High, quote.Low, quote.VWAP, quote.Volume }, Assert.Null);
			Assert.All(new object[] { quote.Bid, quote.Closing, quote.Status }, Assert.NotNull);
		}

		[Fact]
		public void PreviousCloseBySettlementThenPreviousClosingThenClosing()
		{
			var quote = new Quote { PreviousClosing = new PreviousClosingPrice { Price = 2 } };
			Assert.Equal(2, quote.GetTickStats().PreviousClosePrice);

			// With no settlement block, Closing takes precedence over PreviousClosing.
			quote.Closing = new ClosingPrice { Price = 3 };
			Assert.Equal(3, quote.GetTickStats().PreviousClosePrice);

			quote.Settlement = new QuoteSettlement { Current = new QuoteSettlementPrice { Price = 5 } };
			// Once a settlement block exists, only its Previous price serves as the previous
			// close. Current alone therefore gives 0 even though Closing is 3.
			Assert.Equal(0, quote.GetTickStats().PreviousClosePrice);
			quote.Settlement.Previous = new QuoteSettlementPrice { Price = 4 };
			Assert.Equal(4, quote.GetTickStats().PreviousClosePrice);
		}

		[Fact]
		public void WithoutTradeTheTickTakesTheLatestTimestamp()
		{
			var quote = new Quote
			{
				Status = new QuoteStatus { EntryDate = Day(2) },
				High = new HighPrice { EntryDate = Day(4) },
				Volume = new QuoteVolume { EntryDate = Day(3) }
			};

			var stats = quote.GetTickStats();
			// With no trade, TS comes from the latest EntryDate among status, high and volume.
			// That is Day(4), three days of milliseconds after the epoch.
			Assert.Equal(3 * 86_400_000L, stats.Tick.TS);
			Assert.Equal(0m, stats.PctChgPrevDay);
			Assert.Equal(0, new Quote().GetTickStats().Tick.TS);
			// A tick passed in keeps its own TS instead of taking one from the quote.
			Assert.Equal(42, quote.GetTickStats(new TradeTick { TS = 42 }).Tick.TS);
		}

		[Fact]
		public void NullQuoteKeepsTheGivenTick()
		{
			// GetTickStats works on a null quote. The given tick passes through unchanged and the
			// other figures stay zero.
			var stats = ((Quote)null).GetTickStats(new TradeTick { Last = 9, TS = 42 });

			Assert.Equal((9.0, 42L), (stats.Tick.Last, stats.Tick.TS));
			Assert.Equal(0, stats.PreviousClosePrice);
		}

		[Fact]
		public void TickFlagsByDirection()
		{
			// Minus maps to Sell, Plus to Buy and All to All. A status without a code leaves the
			// tick's Status null.
			Assert.Equal(TickFlags.Sell, new Trade { Direction = TickDirections.Minus }.GetTick(null).Flags);
			Assert.Equal(TickFlags.Buy, new Trade { Direction = TickDirections.Plus }.GetTick(null).Flags);
			Assert.Equal(TickFlags.All, new Trade { Direction = TickDirections.All }.GetTick(null).Flags);
			Assert.Null(new Trade().GetTick(new QuoteStatus()).Status);
		}

		[Fact]
		public void InAuctionOnPreOpenAndFinalClosingCall()
		{
			Assert.True(new QuoteStatus { Current = SecurityTradingStatuses.PreOpen }.InAuction);
			// InAuction holds for PreOpen and for code "101", which TypeSafeTests pairs with
			// FinalClosingCall. Open and an unset status are not in auction.
			Assert.True(new QuoteStatus { Current = "101" }.InAuction);
			Assert.False(new QuoteStatus { Current = SecurityTradingStatuses.Open }.InAuction);
			Assert.False(new QuoteStatus().InAuction);
		}
	}

	// Job 10: book and tick timestamps
	public class TimestampTests
	{
		[Fact]
		public void TimestampsAreMillisecondsSinceTheirEpoch()
		{
			// on a server three hours behind UTC
			var zone = Environment.GetEnvironmentVariable("TZ");
			// Setting TZ and then clearing the cache lets TimeZoneInfo.Local pick up the new zone
			// where the runtime reads TZ. The finally block restores both, so later tests see the
			// original zone.
			Environment.SetEnvironmentVariable("TZ", "America/Sao_Paulo");
			TimeZoneInfo.ClearCachedData();
			try
			{
				var entryDate = new DateTime(1970, 1, 2, 0, 0, 1, DateTimeKind.Utc);

				var book = new BookUpdate();
				book.SetTimeStamp(entryDate);
				// One day plus one second after the epoch is 86,401,000 ms, and GetDateTime turns
				// it back into the same UTC instant.
				Assert.Equal(86_401_000, book.TimeStamp);
				Assert.Equal(entryDate, book.GetDateTime());

				var tick = new TradeTick();
				tick.SetTimeStamp(entryDate);
				Assert.Equal(86_401_000, tick.TS);
				// The local-time form of the same instant gives the same TS, so the timestamp
				// depends only on the instant, not on its Kind.
				tick.SetTimeStamp(entryDate.ToLocalTime());
				Assert.Equal(86_401_000, tick.TS);
			}
			finally
			{
				Environment.SetEnvironmentVariable("TZ", zone);
				TimeZoneInfo.ClearCachedData();
			}

			// MDHistoryTick turns its UTM milliseconds back into a UTC date.
			Assert.Equal(new DateTime(1970, 1, 2, 0, 0, 1, DateTimeKind.Utc), new MDHistoryTick(86_401_000, 0, 0, 0, 0, 0).GetTickDate());
		}

		[Fact]
		public void PriceOfferTSIsMillisecondsOfItsEntryDate()
		{
			var offer = new PriceOffer { EntryDate = new DateTime(1, 1, 1, 0, 0, 1, 500) };
			// PriceOffer's TS counts milliseconds from DateTime.MinValue, not from the Unix epoch.
			// One and a half seconds into year 1 gives 1500, the same as ToMiliseconds.
			Assert.Equal(1500, offer.TS);
			Assert.Equal(1500, offer.EntryDate.ToMiliseconds());

			// Setting TS moves EntryDate, so the two always describe one value.
			offer.TS = 2500;
			Assert.Equal(new DateTime(1, 1, 1, 0, 0, 2, 500), offer.EntryDate);
		}
	}
}
