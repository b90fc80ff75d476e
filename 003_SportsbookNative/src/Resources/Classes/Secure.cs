using Microsoft.Maui.Storage;

namespace Sportsbook.Native.Resources.Classes
{
    /// <summary>
    /// Wraps platform secure storage. Storage failures are logged and swallowed, so callers receive
    /// a default value instead of an exception.
    /// </summary>
    public class Secure
    {
        public const string UsernameKey = "Username";

        public const string PasswordKey = "Password";

        public const string UserIdKey = "UserId";

        public const string RenvavexUsernameKey = "RenvavexUsernameKey";

        public const string RenvavexPinKey = "RenvavexPinKey";

        public const string RenvavexBirthdateKey = "RenvavexBirthdate";

        /// <summary>
        /// A null value is stored as an empty string, and other values as their ToString text.
        /// </summary>
        public static async Task SaveData(string key, object value)
        {
            try
            {
                await SecureStorage.SetAsync(key, value?.ToString() ?? string.Empty);
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
                // Possible that device doesn't support secure storage on device.
            }
        }

        /// <summary>
        /// Returns an empty string only when storage throws; a missing key yields whatever the
        /// platform returns for it.
        /// </summary>
        public static async Task<string> GetData(string key)
        {
            try
            {
                var text = await SecureStorage.GetAsync(key);
                return text;
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
                // Possible that device doesn't support secure storage on device.
            }

            return "";
        }

        /// <summary>
        /// Returns false both when the key was absent and when storage failed.
        /// </summary>
        public static bool RemoveData(string key)
        {
            try
            {
                return SecureStorage.Remove(key);
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
                // Possible that device doesn't support secure storage on device.
            }

            return false;
        }

        public static async Task<string> GetUsername()
        {
            try
            {
                var text = await SecureStorage.GetAsync(UsernameKey);
                return text;
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
                // Possible that device doesn't support secure storage on device.
            }

            return "";
        }

        public static async Task<string> GetPassword()
        {
            try
            {
                var text = await SecureStorage.GetAsync(PasswordKey);
                return text;
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
                // Possible that device doesn't support secure storage on device.
            }

            return "";
        }

        /// <summary>
        /// A missing or non-numeric value, or a storage failure, gives 0, so 0 cannot be told apart
        /// from "no user".
        /// </summary>
        public static async Task<uint> GetUserId()
        {
            try
            {
                var text = await SecureStorage.GetAsync(UserIdKey);
                _ = uint.TryParse(text, out var result);
                return result;
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
                // Possible that device doesn't support secure storage on device.
            }

            return 0;
        }

        /// <summary>
        /// The three writes are not atomic; a failure part way leaves earlier values stored and
        /// later ones missing.
        /// </summary>
        public static async Task SaveRenvavexLoginData(string pin, string username, string birthdate)
        {
            try
            {
                await SecureStorage.SetAsync(RenvavexPinKey, pin);
                await SecureStorage.SetAsync(RenvavexUsernameKey, username);
                await SecureStorage.SetAsync(RenvavexBirthdateKey, birthdate);
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
                // Possible that device doesn't support secure storage on device.
            }
        }

        /// <summary>
        /// All three removals run even if an earlier one reports false; true only when every key
        /// was present and removed.
        /// </summary>
        public static bool CleanRenvavexLoginData()
        {
            try
            {
                var isPinRemoved = SecureStorage.Remove(RenvavexPinKey);
                var isUsernameRemoved = SecureStorage.Remove(RenvavexUsernameKey);
                var isBirthdateRemoved = SecureStorage.Remove(RenvavexBirthdateKey);
                if(isPinRemoved && isUsernameRemoved && isBirthdateRemoved){
                    return true;
                }
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
                // Possible that device doesn't support secure storage on device.
            }

            return false;
        }

        /// <summary>
        /// Returns the saved (Username, Pin, Birthdate); empty strings when secure storage fails.
        /// </summary>
        public static async Task<(string Username, string Pin, string Birthdate)> GetRenvavexLoginData()
        {
            try
            {
                var pin = await SecureStorage.GetAsync(RenvavexPinKey);
                var username = await SecureStorage.GetAsync(RenvavexUsernameKey);
                var birthdate = await SecureStorage.GetAsync(RenvavexBirthdateKey);
                return (username, pin, birthdate);
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
                // Possible that device doesn't support secure storage on device.
            }

            return (string.Empty, string.Empty, string.Empty);
        }
    }
}
