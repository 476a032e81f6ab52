/*
 * Full order view that adds the exchange order ID, status, category, average price, settlement
 * data, parties and a message mapper on top of the client order.
 */
using System;
using Gallerel.OMS.Enums;

namespace Gallerel.OMS.Models
{
    public interface ICompleteOrder : IClientOrder
    {
        string OrderID { get; }
        bool Agressor { get; }
        string ApplID { get; }
        decimal AvgPrice { get; }
        int DaysToSettlement { get; }
        int ObjRejReason { get; }
        string Text { get; }
        OrderCategories OrderCategory { get; }
        /// <summary>
        /// Status is typed as ExecTypes, so order states share the character codes used for
        /// execution types.
        /// </summary>
        ExecTypes OrdStatus { get; }
        string OrigClOrdID { get; }
        string SecondaryOrderID { get; }
        DateTime TradeDate { get; }
        bool WorkingIndicator { get; }

        // Uso interno
        PartyID[] PartyIDs { get; }
        FIXMessageMapper FIXMapper { get; }
    }
}
