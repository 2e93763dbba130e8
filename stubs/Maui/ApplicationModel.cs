// Stand-ins for MAUI's clipboard, main thread and application off the phone: the clipboard is the
// file clipboard.txt under the stand-in root, a web host has no UI thread, and quitting ends the process.
using Microsoft.Maui.Storage;

namespace Microsoft.Maui.ApplicationModel.DataTransfer
{
    public interface IClipboard
    {
        Task SetTextAsync(string? text);
    }

    public static class Clipboard
    {
        public static IClipboard Default { get; } = new FileClipboard();

        sealed class FileClipboard : IClipboard
        {
            public Task SetTextAsync(string? text) => File.WriteAllTextAsync(Path.Combine(FileSystem.Root, "clipboard.txt"), text);
        }
    }
}

namespace Microsoft.Maui.ApplicationModel
{
    public static class MainThread
    {
        public static Task InvokeOnMainThreadAsync(Action action)
        {
            action();
            return Task.CompletedTask;
        }
    }
}

namespace Microsoft.Maui.Controls
{
    public class Application
    {
        public static Application Current { get; set; } = new Application();

        public virtual void Quit() => Environment.Exit(0);
    }
}
