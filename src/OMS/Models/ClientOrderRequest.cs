/*
 * Carries one client order request as a plain mutable object: the requesting user and where it
 * came from, then the order terms such as account, symbol, quantity, prices, side, order type and
 * time in force.
 */
using Gallerel.OMS.Enums;
using Gallerel.OMS.Models.Interfaces;

namespace Gallerel.OMS.Models
{
	public class ClientOrderRequest : IClientOrderRequest
	{
		public long RId { get; set; }
		public string Verb { get; set; }
		public string UserId { get; set; }
		public string Source{ get; set; }
		public string IpAddress { get; set; }
		public bool OnBehalf { get; set; }
		public string Password { get; set; }
		public string Id { get; set; }
		public string OrderID { get; set; }
		public int Account { get; set; }
		public string Symbol { get; set; }
		public System.DateTime ExpireDate { get; set; }
		public double MaxFloor { get; set; }
		public string Memo { get; set; }
		public double MinQty { get; set; }
		public long OrderQty { get; set; }
		public OrdTypes OrdType { get; set; }
		public double Price { get; set; }
		public OfferSides Side { get; set; }
		public double StopPrice { get; set; }
		public TimeInforces TimeInforce { get; set; }
		public System.DateTime TransactTime { get; set; }

		/// <summary>
		/// Leaves every property at its default, so callers fill the request through setters or an
		/// object initializer.
		/// </summary>
		public ClientOrderRequest() { }
	}
}
