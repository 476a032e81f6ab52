using System;
using System.Collections.Immutable;
using Gallerel.OMS.Enums;
using Newtonsoft.Json;

namespace Gallerel.OMS.Models.Example
{
	public static class Program
	{
		public static void Main()
		{
			var today = DateTime.Today;

			// Classify an instrument from its market-type code (VIS = cash equity)
			var stock = Stock.Mock("PETR4", "BRPETRACNPR6", 0, "VIS", DateTime.MaxValue, 1m);
			Console.WriteLine($"{stock.Symbol}: {stock.SecurityType.Code} / {stock.StockType} / {stock.RoutingSession} / {stock.Channel}");

			// Exposure of an open day order
			var order = new ExecutionReport
			{
				Symbol = stock.Symbol,
				OrdStatus = ExecTypes.PartiallyFilled,
				TimeInforce = TimeInforces.Day,
				TradeDate = today,
				LeavesQty = 300,
				LastPrice = 36.25
			};
			Console.WriteLine($"Pending: {order.PendingQty(today, stock)} shares, {order.PendingVolume(today, stock)} BRL");

			// Settlement entries of the same cycle, summed
			var entries = ImmutableArray.Create(
				new Settleable(SettlementTypes.Opening, 1000m),
				new Settleable(SettlementTypes.D2, -10875m, SettleableTypes.Day),
				new Settleable(SettlementTypes.D2, 4000m, SettleableTypes.Day));
			var sum = entries.Sum();
			Console.WriteLine($"Sum: {sum.Settlement} {sum.Value}");

			// A type-safe market code written to JSON and read back
			var json = JsonConvert.SerializeObject(stock.SecurityType);
			Console.WriteLine($"JSON: {json} -> {JsonConvert.DeserializeObject<SecurityTypes>(json)}");
		}
	}
}
