// Stands in for the phone's storage under MAUI Essentials: SharedPreferences (Preferences), the
// Android Keystore-backed secure storage (SecureStorage) and the app's folders (FileSystem).
// Preferences and secure values are kept in memory for the run, so every run starts as a fresh
// install; the folders are made under the temp directory.
using System.Collections.Concurrent;
using Microsoft.Maui.Storage;

namespace Device
{
    sealed class PhonePreferences : IPreferences
    {
        readonly ConcurrentDictionary<(string, string), object> values = new();

        public bool ContainsKey(string key, string sharedName = null) => values.ContainsKey((sharedName, key));

        public void Remove(string key, string sharedName = null) => values.TryRemove((sharedName, key), out _);

        public void Clear(string sharedName = null)
        {
            foreach (var key in values.Keys.Where(k => k.Item1 == sharedName))
                values.TryRemove(key, out _);
        }

        // Setting null removes the key, as on the phone.
        public void Set<T>(string key, T value, string sharedName = null)
        {
            if (value is null) Remove(key, sharedName);
            else values[(sharedName, key)] = value;
        }

        public T Get<T>(string key, T defaultValue, string sharedName = null) =>
            values.TryGetValue((sharedName, key), out var value) && value is T typed ? typed : defaultValue;
    }

    sealed class PhoneSecureStorage : ISecureStorage
    {
        readonly ConcurrentDictionary<string, string> values = new();

        public Task<string> GetAsync(string key) => Task.FromResult(values.TryGetValue(key, out var value) ? value : null);

        public Task SetAsync(string key, string value)
        {
            values[key] = value ?? throw new ArgumentNullException(nameof(value));
            return Task.CompletedTask;
        }

        public bool Remove(string key) => values.TryRemove(key, out _);

        public void RemoveAll() => values.Clear();
    }

    sealed class PhoneFileSystem : IFileSystem
    {
        readonly string root = Path.Combine(Path.GetTempPath(), $"phone-{Environment.ProcessId}");

        public string CacheDirectory => Directory.CreateDirectory(Path.Combine(root, "cache")).FullName;

        public string AppDataDirectory => Directory.CreateDirectory(Path.Combine(root, "files")).FullName;

        // The app package holds no files of its own to open (it has no Resources/Raw).
        public Task<Stream> OpenAppPackageFileAsync(string filename) => throw new FileNotFoundException(filename);

        public Task<bool> AppPackageFileExistsAsync(string filename) => Task.FromResult(false);
    }
}
