/*
 * Fields a client supplies to place an order: symbol, side, type, quantity, prices, expiry and
 * time in force. ExpireDate is a non-nullable DateTime, so an unset date shows up as its default
 * value.
 */
using System;
using Gallerel.OMS.Enums;

namespace Gallerel.OMS.Models.Interfaces
{
    public interface IClientOrderRequest : IClientItem
    {
        string Symbol { get; }
        DateTime ExpireDate { get; }
        double MaxFloor { get; }
        string Memo { get; }
        double MinQty { get; }
        long OrderQty { get; }
        OrdTypes OrdType { get; }
        double Price { get; }
        OfferSides Side { get; }
        double StopPrice { get; }
        TimeInforces TimeInforce { get; }
    }
}
