/*
 * Tests settlement entries and position figures. SettlValues and FlowValues are split into
 * per-settlement Settleable entries, and entries of one settlement are summed with Sum. Leverage
 * weights are checked, as are day counts mapped to settlement and cycle types. The derived figures
 * of PositionSummary, SymmetricalFlowValues and ValuationSummary are checked too. Values are small
 * round decimals, so each sum and ratio can be checked by hand.
 */
using System;
using System.Collections.Immutable;
using System.Linq;
using Gallerel.OMS.Enums;
using Xunit;

namespace Gallerel.OMS.Models.Tests
{
	// Job 6: settlement entries
	public class SettlementEntryTests
	{
		/// <summary>
		/// Shared D0 to D3 values. Tests only read them, so sharing one instance across tests does
		/// no harm.
		/// </summary>
		private static readonly SettlValues Values = new SettlValues { D0 = 1m, D1 = 2m, D2 = 3m, D3 = 4m };

		[Fact]
		public void EntriesSummedBySettlement()
		{
			var entries = Values.ToSettleableEntries(SettleableTypes.Day, SettleableTags.LeverageEligible, "a")
				.AddRange(new SettlValues { D0 = 10m, D1 = 20m, D2 = 30m, D3 = 40m }.ToSettleableEntries(SettleableTypes.DayTrade));

			// Grouping by settlement and summing each group adds 1+10, 2+20, 3+30 and 4+40.
			var sums = entries.GroupBy(e => e.Settlement).Select(g => g.ToImmutableArray().Sum()).ToArray();

			// GroupBy keeps first-appearance order, so the sums come out as D0 to D3, the order
			// ToSettleableEntries emits.
			Assert.Equal(new[] { SettlementTypes.D0, SettlementTypes.D1, SettlementTypes.D2, SettlementTypes.D3 }, sums.Select(s => s.Settlement));
			Assert.Equal(new[] { 11m, 22m, 33m, 44m }, sums.Select(s => s.Value));
			// Every sum carries the type, tags and comment of the Day entries, which come first in
			// each group; the DayTrade metadata is not kept.
			Assert.All(sums, s => Assert.Equal((SettleableTypes.Day, SettleableTags.LeverageEligible, "a"), (s.Type, s.Tags, s.Comment)));
		}

		[Fact]
		public void LowerAndUpperEntriesCarryTheBoundSettlements()
		{
			// The opening of 5 gives no lower-bound entry. Only D0 to D3 map, to LowerBoundD0 to
			// LowerBoundD3.
			var lower = new FlowValues(5m) { D0 = 1m, D1 = 2m, D2 = 3m, D3 = 4m }.ToLowerEntries();
			var upper = Values.ToUpperEntries(SettleableTypes.Day);

			Assert.Equal(new[] { SettlementTypes.LowerBoundD0, SettlementTypes.LowerBoundD1, SettlementTypes.LowerBoundD2, SettlementTypes.LowerBoundD3 }, lower.Select(e => e.Settlement));
			Assert.Equal(new[] { SettlementTypes.UpperBoundD0, SettlementTypes.UpperBoundD1, SettlementTypes.UpperBoundD2, SettlementTypes.UpperBoundD3 }, upper.Select(e => e.Settlement));
			Assert.Equal(new[] { 1m, 2m, 3m, 4m }, lower.Select(e => e.Value));
			Assert.Equal(new[] { 1m, 2m, 3m, 4m }, upper.Select(e => e.Value));
			Assert.All(upper, e => Assert.Equal(SettleableTypes.Day, e.Type));
		}

		[Fact]
		public void SumSkipsOpeningAndRefusesMixedSettlements()
		{
			var withOpening = ImmutableArray.Create(new Settleable(SettlementTypes.Opening, 100m), new Settleable(SettlementTypes.D1, 5m), new Settleable(SettlementTypes.D1, 3m));
			// The Opening entry of 100 is left out. The D1 entries 5 and 3 give 8, and the result
			// takes D1 as its settlement.
			var sum = withOpening.Sum();
			Assert.Equal(SettlementTypes.D1, sum.Settlement);
			Assert.Equal(8m, sum.Value);

			var mixed = ImmutableArray.Create(new Settleable(SettlementTypes.D0, 5m), new Settleable(SettlementTypes.D2, 3m));
			// Entries of two different settlements, D0 and D2, throw. Assert.Throws requires the
			// plain Exception type exactly.
			Assert.Throws<Exception>(() => mixed.Sum());
		}

		[Fact]
		public void WeightOnlyOnLeverageEntries()
		{
			// A weight is accepted on LD3 and LeverageBaseD0 but throws on D0 and LPX.
			Assert.Equal(SettlementTypes.LD3, new Settleable(SettlementTypes.LD3, 1m, 0.5f).Settlement);
			Assert.Equal(SettlementTypes.LeverageBaseD0, new Settleable(SettlementTypes.LeverageBaseD0, 1m, 0.5f).Settlement);
			Assert.Throws<Exception>(() => new Settleable(SettlementTypes.D0, 1m, 0.5f));
			Assert.Throws<Exception>(() => new Settleable(SettlementTypes.LPX, 1m, 0.5f));
		}

		[Fact]
		public void AbsoluteAndRelativeValues()
		{
			var weighted = new Settleable(SettlementTypes.LP2, 10m, 0.25f);
			// The absolute value ignores the weight and only negates when passed true. The
			// relative value applies the weight, 10 × 0.25 = 2.5, and negates the same way.
			Assert.Equal(10m, weighted.GetAbsoluteValue(false));
			Assert.Equal(-10m, weighted.GetAbsoluteValue(true));
			Assert.Equal(2.5m, weighted.GetRelativeValue(false));
			Assert.Equal(-2.5m, weighted.GetRelativeValue(true));
			// An entry built without a weight gives its full value as its relative value.
			Assert.Equal(10m, new Settleable(SettlementTypes.D0, 10m).GetRelativeValue(false));
		}
	}

	// Job 7: days to settlement
	public class DaysToSettlementTests
	{
		[Fact]
		public void DaysMapToSettlementAndCycle()
		{
			// Days 0 to 3 map one to one, from both int and short.
			Assert.Equal(new[] { SettlementTypes.D0, SettlementTypes.D1, SettlementTypes.D2, SettlementTypes.D3 }, new[] { 0, 1, 2, 3 }.Select(d => d.ToSettlement()));
			Assert.Equal(new[] { SettlementCycleTypes.D0, SettlementCycleTypes.D1, SettlementCycleTypes.D2, SettlementCycleTypes.D3 }, new short[] { 0, 1, 2, 3 }.Select(d => d.ToCycle()));
		}

		[Fact]
		public void MoreThanThreeAndNegativeDays()
		{
			// More than three days maps to DX. A negative day count maps to Opening as a
			// settlement but to Previous as a cycle.
			Assert.Equal(SettlementTypes.DX, ((short)5).ToSettlement());
			Assert.Equal(SettlementTypes.Opening, (-1).ToSettlement());
			Assert.Equal(SettlementCycleTypes.DX, 5.ToCycle());
			Assert.Equal(SettlementCycleTypes.Previous, ((short)-1).ToCycle());
		}
	}

	// Job 9: position and valuation figures
	public class PositionTests
	{
		[Fact]
		public void PositionSummaryFigures()
		{
			var position = new PositionSummary
			{
				FlowEntries = new FlowValues(10m) { D0 = 5m },
				FlowLine = new SettlValues { D0 = 100m, D3 = 150m },
				Day = 20m,
				Cred = 20m
			};

			// Settled is Opening plus D0: 10 + 5 = 15.
			Assert.Equal(15m, position.FlowEntries.Settled);
			Assert.Equal(30m, position.Settling);
			// Final takes FlowLine.D3, here 150.
			Assert.Equal(150m, position.Final);
			Assert.True(position.HasPosition);
			Assert.True(position.HasIntradayExecution);
			Assert.True(position.HasCarryPosition);
		}

		[Fact]
		public void FlatCarryWithoutIntradayExecution()
		{
			var position = new PositionSummary { FlowEntries = new FlowValues(-30m), FlowLine = new SettlValues { D0 = 10m, D3 = 40m } };
			// An opening of -30 with a flow line counts as a position. Without Day figures,
			// neither intraday execution nor carry is reported. A default summary has no position
			// at all.
			Assert.True(position.HasPosition);
			Assert.False(position.HasIntradayExecution);
			Assert.False(position.HasCarryPosition);
			Assert.False(new PositionSummary().HasPosition);
		}

		[Fact]
		public void SymmetricalSettledAddsTheFirstD0Flow()
		{
			// Settled adds only the first D0 flow to Opening: 7 + (-3) = 4, and the 5 is ignored.
			// An empty or unset D0 adds nothing.
			Assert.Equal(7m, new SymmetricalFlowValues { Opening = 7m, D0 = ImmutableArray<decimal>.Empty }.Settled);
			Assert.Equal(7m, new SymmetricalFlowValues { Opening = 7m }.Settled);
			Assert.Equal(4m, new SymmetricalFlowValues { Opening = 7m, D0 = ImmutableArray.Create(-3m) }.Settled);
			Assert.Equal(4m, new SymmetricalFlowValues { Opening = 7m, D0 = ImmutableArray.Create(-3m, 5m) }.Settled);
		}

		[Fact]
		public void DTVolSignAndInfinities()
		{
			// loss of 110 on a net worth of 1000: 110 / 1110, negative
			Assert.Equal(-110.0 / 1110.0, new ValuationSummary { NetWorth = 1000m, DayTrade = -100m, DayFee = -10m }.DTVol, 12);
			// DTVol is r / (NetWorth − r), where r = DayTrade + DayFee. A gain r of 190 gives 190
			// / 810, and the loss above gives -110 / 1110.
			Assert.Equal(190.0 / 810.0, new ValuationSummary { NetWorth = 1000m, DayTrade = 200m, DayFee = -10m }.DTVol, 12);
			// Net worth equal to r leaves a zero base, giving an infinity signed like r. With
			// every field zero the result is 0, not NaN.
			Assert.Equal(double.PositiveInfinity, new ValuationSummary { NetWorth = 190m, DayTrade = 200m, DayFee = -10m }.DTVol);
			Assert.Equal(double.NegativeInfinity, new ValuationSummary { NetWorth = -110m, DayTrade = -100m, DayFee = -10m }.DTVol);
			Assert.Equal(0.0, new ValuationSummary().DTVol);
		}
	}
}
