using Mopups.Services;
using Sentry;

namespace Sportsbook.Native
{
    public partial class App : Application
    {
    }
}
