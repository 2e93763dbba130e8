// Stand-in for Microsoft.Maui.Storage (MAUI Essentials) off the phone: the app's folders and
// preferences are real files under one root, and the phone's file picker screen is the terminal.
using System.Reflection;
using System.Text.Json;

namespace Microsoft.Maui.Storage
{
    public class FileSystem
    {
        public static FileSystem Current { get; } = new FileSystem();

        /// <summary>
        /// MAUI_STANDIN_DIR when it is set, else a folder named after the entry assembly in the
        /// user's local application data; created on first use.
        /// </summary>
        internal static string Root { get; } = Directory.CreateDirectory(
            Environment.GetEnvironmentVariable("MAUI_STANDIN_DIR") is { Length: > 0 } dir ? dir
            : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Assembly.GetEntryAssembly()?.GetName().Name ?? "MauiApp1")).FullName;

        public string CacheDirectory => Directory.CreateDirectory(Path.Combine(Root, "cache")).FullName;

        public string AppDataDirectory => Directory.CreateDirectory(Path.Combine(Root, "appdata")).FullName;
    }

    /// <summary>
    /// Key-value preferences kept in one JSON file in AppDataDirectory, so they last across restarts.
    /// </summary>
    public static class Preferences
    {
        static readonly object fileLock = new();

        static string FilePath => Path.Combine(FileSystem.Current.AppDataDirectory, "preferences.json");

        static Dictionary<string, JsonElement> Load() =>
            File.Exists(FilePath) ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(FilePath)) ?? new() : new();

        public static T Get<T>(string key, T defaultValue)
        {
            lock (fileLock)
            {
                return Load().TryGetValue(key, out JsonElement value) ? value.Deserialize<T>()! : defaultValue;
            }
        }

        public static void Set<T>(string key, T value)
        {
            lock (fileLock)
            {
                var all = Load();
                all[key] = JsonSerializer.SerializeToElement(value);
                File.WriteAllText(FilePath, JsonSerializer.Serialize(all));
            }
        }
    }

    public interface IFilePicker
    {
        Task<FileResult?> PickAsync(PickOptions? options = null);
    }

    public static class FilePicker
    {
        public static IFilePicker Default { get; } = new TerminalFilePicker();

        public static Task<FileResult?> PickAsync(PickOptions? options = null) => Default.PickAsync(options);

        /// <summary>
        /// Prints the title and reads one file path from standard input; an empty line or the end
        /// of input cancels, and the pick gives null as MAUI's does.
        /// </summary>
        sealed class TerminalFilePicker : IFilePicker
        {
            public async Task<FileResult?> PickAsync(PickOptions? options = null)
            {
                Console.WriteLine($"{options?.PickerTitle ?? "Pick a file"}: type its path (an empty line cancels)");
                string? path = await Console.In.ReadLineAsync();
                return string.IsNullOrWhiteSpace(path) ? null : new FileResult(path.Trim());
            }
        }
    }

    public class PickOptions
    {
        public string? PickerTitle { get; set; }
    }

    public class FileResult
    {
        readonly string fullPath;

        public FileResult(string fullPath) => this.fullPath = fullPath;

        public Task<Stream> OpenReadAsync() => Task.FromResult<Stream>(File.OpenRead(fullPath));
    }
}
