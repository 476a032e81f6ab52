/*
 * Contract for enum-like objects that expose a string code plus a readable description.
 */
namespace Gallerel.OMS.Enums
{
    public interface ITypeSafeEnum
    {
        string Code { get; }
        string Description { get; }
    }
}
