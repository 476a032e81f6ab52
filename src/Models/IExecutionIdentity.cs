/*
 * Minimal fields that identify an execution: account, symbol, side, order and application IDs,
 * plus a version number and a retransmission flag.
 */
using Gallerel.OMS.Enums;

namespace Gallerel.OMS.Models
{
	public interface IExecutionIdentity
    {
		int Account { get; }
        string Symbol { get; }
        OfferSides Side { get; }

        // Identificadores primários
        string OrderID { get; }
        string ApplID { get; }

        // Controle de versão / Retransmissão
        uint Version { get; }
        bool ReTrans { get; }
    }
}
