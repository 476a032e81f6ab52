/*
 * Smallest contract exposing an integer account number; client items build on it.
 */
namespace Gallerel.OMS.Models.Interfaces
{
    public interface IAccount
    {
        int Account { get; }
    }
}
