/*
 * Mutable record of an administrative entry: account, symbol, user, entry time and IP address.
 */
using System;

namespace Gallerel.OMS.Models.Interfaces
{
    public interface IAdminAuthoredItem
    {
        int Account { get; set; }
        string Symbol { get; set; }
        string UserId { get; set; }
        DateTime EntryDate { get; set; }
        string IpAddress { get; set; }
    }
}
