/*
 * Extends the client order request with identifiers and the running quantities and prices an
 * existing order carries.
 */
using Gallerel.OMS.Models.Interfaces;

namespace Gallerel.OMS.Models
{
    public interface IClientOrder : IClientOrderRequest
    {
        string ClOrdID { get; }
        string CrossID { get; }
        decimal LeavesQty { get; }
        decimal ProtectionPrice { get; }
        decimal CumQty { get; }
        decimal FixedRate { get; }
    }
}
