/*
 * Adds a transaction time to the account number for client items.
 */
using System;

namespace Gallerel.OMS.Models.Interfaces
{
    public interface  IClientItem : IAccount
    {
        DateTime TransactTime { get; }
    }
}
