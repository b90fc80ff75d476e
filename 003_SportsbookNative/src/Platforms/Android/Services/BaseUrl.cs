using Sportsbook.Native.Resources.DependencyServices;

namespace Sportsbook.Native.Platforms;

/// <summary>
/// The root of the app's Android assets, where the local sportsbook bundle (SNGSB/index.html) is
/// packaged; the web view loads it through this URL.
/// </summary>
public class BaseUrl : IBaseUrl
{
    public string? Get()
    {
        return "file:///android_asset/";
    }
}
