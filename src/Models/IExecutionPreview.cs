using System;
using Gallerel.OMS.Enums;

namespace Gallerel.OMS.Models
{
    public interface IExecutionPreview : IExecutionIdentity
    {
        // ExecID = TradeID
		string ExecID { get; }
		string ExecRefID { get; }

        /// <summary>
        /// Quantities and prices are double here, whereas IClientOrder holds LeavesQty and CumQty
        /// as decimal, so moving values between them requires a conversion.
        /// </summary>
        double LeavesQty { get; }
		double LastQty { get; }
		double LastPrice { get; }
		double CumQty { get; }

        double Price { get; }

		OrderCategories OrderCategory { get; }
		ExecTypes OrdStatus { get; }
		ExecTypes ExecType { get; }
        TimeInforces TimeInforce { get; }

        // Expire date by InForce = GoodTillDate (GTD)
        DateTime ExpireDate { get; }
		DateTime TradeDate { get; }
		DateTime TransactTime { get; }

        // Dados para controle de fluxo: sequencia da mensagem no peer.
        int MsgSeqNum { get; }

        // Campo livre de texto para identificar em conversa entre peers.
        string Memo { get; }

        //indica que esta sendo um rejeito do aplicativo para o OMS
        bool Reject { get; }
    }
}
