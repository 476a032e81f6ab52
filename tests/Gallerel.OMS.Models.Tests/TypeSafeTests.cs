/*
 * Checks the type-safe market code classes. Each keeps one shared instance per code, found through
 * FromString or an implicit conversion from string. Json.NET writes an item as its quoted code and
 * reads that code back to the same instance. Assert.Same is used throughout because a lookup must
 * return the predefined item, not an equal copy.
 */
using Gallerel.OMS.Enums;
using Newtonsoft.Json;
using Xunit;

namespace Gallerel.OMS.Models.Tests
{
	// Job 1: type-safe market codes
	public class TypeSafeTests
	{
		[Fact]
		public void CodesAreLookedUpByStringAndImplicitConversion()
		{
			SecurityTradingStatuses status = "21";
			SecuritySubTypes subType = "10";
			SecurityTypes type = "OPT";
			TradingSessionIDs session = "6";
			SecurityTradingEvents tradingEvent = "101";
			UMDFNewsSource source = "15";

			// Reference identity proves each implicit conversion returns the predefined item for
			// its code.
			Assert.Same(SecurityTradingStatuses.PreOpen, status);
			Assert.Same(SecuritySubTypes.Gold, subType);
			Assert.Same(SecurityTypes.OPT, type);
			Assert.Same(TradingSessionIDs.AfterHours, session);
			Assert.Same(SecurityTradingEvents.SeparatedFromGroup, tradingEvent);
			Assert.Same(UMDFNewsSource.BVSPIndex, source);
			Assert.Same(TradingSessionIDs.Regular, TradingSessionIDs.FromString("1"));
		}

		[Fact]
		public void UnknownCodeGivesUnknownAndNullGivesNull()
		{
			// An unlisted code gives the Unknown item but null gives null, so callers must handle
			// both outcomes.
			Assert.Same(SecurityTradingStatuses.Unknown, SecurityTradingStatuses.FromString("999"));
			Assert.Same(SecuritySubTypes.Unknown, SecuritySubTypes.FromString("999"));
			Assert.Same(SecurityTypes.Unknown, SecurityTypes.FromString("999"));
			Assert.Same(TradingSessionIDs.Unknown, TradingSessionIDs.FromString("999"));
			Assert.Same(SecurityTradingEvents.Unknown, SecurityTradingEvents.FromString("999"));
			Assert.Same(UMDFNewsSource.Unknown, UMDFNewsSource.FromString("999"));

			Assert.Null(SecurityTradingStatuses.FromString(null));
			Assert.Null(SecuritySubTypes.FromString(null));
			Assert.Null(SecurityTypes.FromString(null));
			Assert.Null(TradingSessionIDs.FromString(null));
			Assert.Null(SecurityTradingEvents.FromString(null));
			Assert.Null(UMDFNewsSource.FromString(null));
		}

		[Fact]
		public void JsonWritesTheCodeAndReadsBackTheSameItem()
		{
			AssertRoundTrip(SecurityTradingStatuses.FinalClosingCall, "\"101\"");
			AssertRoundTrip(SecuritySubTypes.Energy, "\"70\"");
			AssertRoundTrip(SecurityTypes.FUT, "\"FUT\"");
			AssertRoundTrip(TradingSessionIDs.Regular, "\"1\"");
			AssertRoundTrip(SecurityTradingEvents.FollowingGroup, "\"102\"");
			AssertRoundTrip(UMDFNewsSource.BVSPIndex, "\"15\"");
		}

		/// <summary>
		/// The class constraint lets Assert.Same compare instances. The json argument is the
		/// expected output including its quotes.
		/// </summary>
		private static void AssertRoundTrip<T>(T item, string json) where T : class, ITypeSafeEnum
		{
			Assert.Equal(json, JsonConvert.SerializeObject(item));
			// Reading back must give the very same instance, not a new object with the same code.
			Assert.Same(item, JsonConvert.DeserializeObject<T>(json));
		}
	}
}
