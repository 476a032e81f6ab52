/*
 * Holds one bar of market data (date, open, high, low, close, VWAP, volume and trade counts) as a
 * mutable value type.
 */
using System;

namespace Gallerel.OMS.Models
{
	public struct Candle
	{
		public DateTime Date { get; set; }
		public double Open { get; set; }
		public double High { get; set; }
		public double Low { get; set; }
		public double Close { get; set; }
		public double VWAP { get; set; }
		public double Volume { get; set; }
		public Int64 TradeCount { get; set; }
		public Int64 TradedQty { get; set; }
	}
}
