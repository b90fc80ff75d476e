using Sportsbook.Native.Resources.DependencyServices;

namespace Sportsbook.Native.Platforms;

/// <summary>
/// App Tracking Transparency is an iOS prompt; Android asks nothing, so tracking counts as allowed.
/// MauiProgram registers the service on iOS only.
/// </summary>
public class AppTrackingTransparencyService : IAppTrackingTransparencyService
{
    public PermissionStatus CheckStatus()
    {
        return PermissionStatus.Granted;
    }

    public Task<PermissionStatus> RequestPermissionAsync()
    {
        return Task.FromResult(CheckStatus());
    }
}
