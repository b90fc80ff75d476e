/*
 * Contract to request the tracking permission asynchronously or read its current status
 * synchronously.
 */
using Microsoft.Maui.ApplicationModel;

namespace Sportsbook.Native.Resources.DependencyServices;

public interface IAppTrackingTransparencyService
{
    Task<PermissionStatus> RequestPermissionAsync();
    PermissionStatus CheckStatus();
}
