/*
 * Byte codes for account transactions: cash out, payment, and client or administrative limit.
 */
namespace Gallerel.OMS.Enums
{
    public enum TransactionTypes : byte
    {
        None                = 0x00,
        CashOut             = 0x01,
        Payment             = 0x02,
        ClientLimit         = 0x03,
        AdmLimit            = 0x04,
    }
}
