using Adjust.MauiBinding;
using Mopups.Services;
using Sentry;
using Sportsbook.Native.Services;
using Sportsbook.Native.Utils;
using SportsbookApi.Services;

namespace Sportsbook.Native
{
    public partial class App : Application
    {
        public App()
        {
        }
    }
}
