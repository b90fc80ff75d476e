/*
 * Single-method contract whose Get may return null, so callers must check.
 */
namespace Sportsbook.Native.Resources.DependencyServices
{
    public interface IBaseUrl
    {
        string? Get();
    }
}
