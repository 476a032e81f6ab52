/*
 * Holds account position and valuation snapshots: settlement buckets D0 to D3 in several forms, a
 * per-symbol valuation with a derived DTVol ratio, and a position summary. The summary's settling,
 * final and flag properties are all derived from its flow line and flow entries. The empty
 * Committed and Projected subclasses give each summary two separate types.
 */
using System.Collections.Immutable;
using Newtonsoft.Json;

namespace Gallerel.OMS.Models
{
	public struct SymmetricalFlowValues
	{
		public decimal Opening { get; set; }
		public ImmutableArray<decimal> D0;
		public ImmutableArray<decimal> D1;
		public ImmutableArray<decimal> D2;
		public ImmutableArray<decimal> D3;

		/// <summary>
		/// Opening plus the first D0 element; a default or empty D0 array falls back to Opening
		/// alone instead of throwing.
		/// </summary>
		public decimal Settled
		{
			get
			{
				if (D0.IsDefaultOrEmpty)
					return Opening;
				
				return Opening + D0[0];
			}
		}
	}

	public struct FlowValues : ISettlValues
	{
		/// <summary>
		/// Opening has no setter, so Newtonsoft fills it through this constructor from the opening
		/// value; the chained this() zeroes D0 to D3 before the JSON setters run.
		/// </summary>
		[JsonConstructor]
		public FlowValues(decimal opening) : this()
		{
			Opening = opening;
		}

		public decimal Opening { get; }
		public decimal Settled => Opening + D0;
		public decimal D0 { get; set; }
		public decimal D1 { get; set; }
		public decimal D2 { get; set; }
		public decimal D3 { get; set; }
	}

	public struct SettlValues : ISettlValues
	{
		public decimal D0 { get; set; }
		public decimal D1 { get; set; }
		public decimal D2 { get; set; }
		public decimal D3 { get; set; }
	}

	public class CoveredCall
	{
		public decimal OptionQty { get; set; }
		public decimal ShareQty { get; set; }
	}

	public class OptionExercise
	{
		public decimal ActiveQty { get; set; }
		public decimal PassiveQty { get; set; }
	}

	public class ValuationSummary : IValuationSummary
	{
		public int Account { get; set; }
		public string Symbol { get; set; }
		public decimal Price { get; set; }
		public decimal NetWorth { get; set; }
		public decimal DayTrade { get; set; }
		public decimal DayFee { get; set; }
		public decimal Eligible { get; set; }

		/// <summary>
		/// With prejuizo as DayTrade plus DayFee and ebitda as NetWorth minus prejuizo, returns the
		/// absolute value of prejuizo / ebitda, negated when NetWorth &lt; ebitda, which happens
		/// when prejuizo is negative. NetWorth 100, DayTrade 20 and DayFee 5 give 25 / 75, about
		/// 0.333. A zero ebitda gives an infinity with prejuizo's sign, or 0 when prejuizo is also
		/// 0.
		/// </summary>
		public double DTVol
		{
			get
			{
				var prejuizo = DayTrade + DayFee;
				var ebitda = NetWorth - prejuizo;

				if (ebitda == decimal.Zero)
				{
					if (prejuizo > decimal.Zero)
						return double.PositiveInfinity;
					else if (prejuizo < decimal.Zero)
						return double.NegativeInfinity;
					else
						return 0;
				}

				var x = (double)System.Math.Abs(prejuizo / ebitda);

				if (NetWorth < ebitda)
					return -x;

				return x;
			}
		}

		public uint Version { get; set; }
	}

	public class PositionSummary
	{
		public int Account { get; set; }
		public string Symbol { get; set; }
		public string Type { get; set; }
		public FlowValues FlowEntries { get; set; }
		public SettlValues FlowLine { get; set; }
		public SettlValues Blocked { get; set; }
		public ImmutableArray<SettlValues> BoundsLine { get; set; }
		public ImmutableArray<SettlValues> BoundsValues { get; set; }
		public ImmutableArray<SettlValues> Allowed { get; set; }
		/// <summary>
		/// FlowLine D0 100 and D3 150 with Day 20 give Settling 30. Because it has no JsonIgnore,
		/// it is written to JSON, but it cannot be read back since it has no setter.
		/// </summary>
		public decimal Settling => FlowLine.D3 - FlowLine.D0 - Day;
		public decimal Cred { get; set; }
		public decimal Deb { get; set; }
		public decimal Day { get; set; }
		[JsonIgnore]
		public decimal Final => FlowLine.D3;
		public decimal EligibleQty { get; set; }
		public OptionExercise Exercise { get; set; }
		public CoveredCall CoveredCall { get; set; }
		public bool Faulted { get; set; }
		public string FaultedMessage { get; set; }
		[JsonIgnore]
		public bool HasIntradayExecution => Cred != decimal.Zero || Deb != decimal.Zero;
		[JsonIgnore]
		public bool HasPosition => Final != decimal.Zero;

		[JsonIgnore]
		public bool HasCarryPosition => FlowEntries.Settled + Settling != decimal.Zero;

		public uint Version { get; set; }
	}


	public class CommittedValuationSummary : ValuationSummary
	{
		// Justt o duplicate the Distinction
	}

	public class CommittedPositionSummary : PositionSummary
	{
		// Justt o duplicate the Distinction
	}

	public class ProjectedValuationSummary : ValuationSummary
	{
		// Justt o duplicate the Distinction
	}
	public class ProjectedPositionSummary : PositionSummary
	{
		// Justt o duplicate the Distinction
	}
}
