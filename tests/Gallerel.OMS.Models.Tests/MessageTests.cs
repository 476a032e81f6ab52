/*
 * Checks how model messages serialize with Json.NET and how trader and account identity values are
 * formed. Each test builds an object and writes it to JSON, often parsed into a JObject so keys
 * can be looked up. It then asserts which members appear, which are left out and which come back
 * on read. Read-only types must read back through their constructors. Derived flags and resolver
 * delegates must stay out of the output.
 */
using System;
using System.Collections.Immutable;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Gallerel.OMS.Models.Tests
{
	// Job 11: message JSON
	public class MessageJsonTests
	{
		[Fact]
		public void ReadOnlyMessagesReadBackThroughTheirConstructors()
		{
			// The tuple comparison covers all six constructor arguments, so any value lost on the
			// way back shows up as a mismatch.
			var tick = new MDHistoryTick(1234567, 10.5, 10.6, 10.4, 300, -1);
			var readTick = JsonConvert.DeserializeObject<MDHistoryTick>(JsonConvert.SerializeObject(tick));
			Assert.Equal((tick.UTM, tick.Last, tick.Ask, tick.Bid, tick.Qty, tick.Flags), (readTick.UTM, readTick.Last, readTick.Ask, readTick.Bid, readTick.Qty, readTick.Flags));

			// Opening goes in through the constructor and D0 to D3 through setters, so the
			// read-back covers both paths.
			var flow = new FlowValues(7m) { D0 = 1m, D1 = 2m, D2 = 3m, D3 = 4m };
			var readFlow = JsonConvert.DeserializeObject<FlowValues>(JsonConvert.SerializeObject(flow));
			Assert.Equal((7m, 1m, 2m, 3m, 4m), (readFlow.Opening, readFlow.D0, readFlow.D1, readFlow.D2, readFlow.D3));
		}

		[Fact]
		public void BookUpdateLeavesOutNullPricesAndDeltaQty()
		{
			// Only Ask and DeltaQty are set. The null Bid must be omitted, and DeltaQty must stay
			// out even though it has a value. EpochDate, never set here, is also expected to be
			// absent.
			var json = JObject.Parse(JsonConvert.SerializeObject(new BookUpdate { Ask = 10.5, DeltaQty = 100 }));

			Assert.Equal(10.5, (double)json["Ask"]);
			Assert.False(json.ContainsKey("Bid"));
			Assert.False(json.ContainsKey("DeltaQty"));
			Assert.False(json.ContainsKey("EpochDate"));
		}

		[Fact]
		public void PriceOfferCarriesItsEntryDateAsTS()
		{
			var offer = new PriceOffer { Price = 10, EntryDate = new DateTime(2026, 12, 10, 10, 0, 0, 123) };
			var json = JsonConvert.SerializeObject(offer);

			// EntryDate is not written under its own name, yet it reads back exactly, down to the
			// 123 milliseconds. The date therefore travels through another member, the TS named in
			// the test.
			Assert.DoesNotContain("EntryDate", json);
			Assert.Equal(offer.EntryDate, JsonConvert.DeserializeObject<PriceOffer>(json).EntryDate);
		}

		[Fact]
		public void FIXMessageMapperWritesTheResolvedRawMessageOnce()
		{
			var calls = 0;
			// The resolver counts its calls, so the returned text shows which call produced it.
			var mapper = new FIXMessageMapper { SessionName = "DMA", SeqNum = 7, RawMessageResolver = () => $"8=FIX.4.4|{++calls}" };

			var json = JObject.Parse(JsonConvert.SerializeObject(mapper));

			Assert.Equal("8=FIX.4.4|1", (string)json["RawMessage"]);
			Assert.False(json.ContainsKey("RawMessageResolver"));
			Assert.Equal("8=FIX.4.4|1", mapper.RawMessage);
			// Exactly one call means serializing and then reading RawMessage both reuse the first
			// resolved value.
			Assert.Equal(1, calls);
		}

		[Fact]
		public void JsonIgnoredMembersAreLeftOut()
		{
			var position = new PositionSummary
			{
				FlowLine = new SettlValues { D3 = 5m },
				BoundsLine = ImmutableArray<SettlValues>.Empty,
				BoundsValues = ImmutableArray<SettlValues>.Empty,
				Allowed = ImmutableArray<SettlValues>.Empty
			};
			var json = JObject.Parse(JsonConvert.SerializeObject(position));

			Assert.Equal(5m, (decimal)json["Settling"]);
			// The second argument names the offending key in the failure message.
			foreach (var ignored in new[] { "Final", "HasIntradayExecution", "HasPosition", "HasCarryPosition" })
				Assert.False(json.ContainsKey(ignored), ignored);

			// IsExpired is derived from ExpireDate, so only the date is expected in the JSON.
			var fix = JObject.Parse(JsonConvert.SerializeObject(new FlowFix { ExpireDate = DateTime.Today }));
			Assert.True(fix.ContainsKey("ExpireDate"));
			Assert.False(fix.ContainsKey("IsExpired"));
		}
	}

	// Job 12: trader and account identity
	public class IdentityTests
	{
		[Fact]
		public void TraderKeyAndAccountLabel()
		{
			// The implicit string conversion joins the three parts with '|' and writes the date as
			// yyyyMMdd.
			string key = new TraderKey("12345678900", new DateTime(1980, 5, 17), 2);
			Assert.Equal("12345678900|19800517|2", key);

			var account = new Trader.TraderAccount { Digit = 5, Code = 1234 };
			// Label pads Code to nine digits and appends '-' and Digit. The next check shows it
			// follows later changes to Digit.
			Assert.Equal("000001234-5", account.Label);
			account.Digit = 6;
			Assert.Equal("000001234-6", account.Label);
		}

		[Fact]
		public void ContaDigitalByCreationDate()
		{
			var account = new Trader.TraderAccount();
			// IsContaDigital is false while DataCriacaoContaDigital is unset and true once a date
			// is given.
			Assert.False(account.IsContaDigital);
			account.DataCriacaoContaDigital = new DateTime(2024, 3, 1);
			Assert.True(account.IsContaDigital);
		}

		[Fact]
		public void FlowFixExpiresAfterItsDate()
		{
			// An ExpireDate of today is not yet expired; only a past date is.
			Assert.False(new FlowFix { ExpireDate = DateTime.Today }.IsExpired);
			Assert.True(new FlowFix { ExpireDate = DateTime.Today.AddDays(-1) }.IsExpired);
		}
	}
}
