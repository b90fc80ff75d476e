/*
 * Loads the app's BaseConfig from a JSON file embedded in the assembly that contains MainPage and
 * caches it on the shared Static instance. The Config getter calls LoadConfig whenever the cached
 * value is null, so a load that failed is attempted again on the next access.
 */
using Newtonsoft.Json;
using Sportsbook.Native.Resources.Classes;
using Sportsbook.Native.Resources.Configs;
using System.Reflection;

namespace Sportsbook.Native.Resources.Helpers
{
    public class ConfigHelper
    {
        public static ConfigHelper Static { get; } = new ConfigHelper();

        public BaseConfig _config = null;
        public BaseConfig Config
        {
            get
            {
                if (_config == null)
                {
                    LoadConfig();
                }
                return _config;
            }
            set
            {
                _config = value;
            }
        }

        public ConfigHelper()
        {
        }
        private void LoadConfig()
        {
            try
            {
                var assembly = IntrospectionExtensions.GetTypeInfo(typeof(MainPage)).Assembly;

                // The resource name is the assembly name plus the dotted folder path; if no such
                // resource exists, the stream is null, the reader throws, the error is logged and
                // Config stays null.
                Stream stream = assembly.GetManifestResourceStream(assembly.GetName().Name + ".Resources.Configs.SolmeDex_Config.json");
                using (var reader = new StreamReader(stream))
                {
                    // Marking each error as handled lets Newtonsoft skip members that fail to
                    // convert instead of abandoning the whole config.
                    Static.Config = JsonConvert.DeserializeObject<BaseConfig>(reader.ReadToEnd(), new JsonSerializerSettings
                    {
                        Error = (sender, error) =>
                        {
                            error.ErrorContext.Handled = true;
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }
    }
}
