// Stand-in for the phone's accessibility setting of the app's service: it is on while a marker
// file exists in the app's data folder, and the settings screen, where the user switches it on,
// switches it on.
using Microsoft.Maui.Storage;

namespace MauiApp1
{
    public class CheckIfActivated : Models.ICheckIfActivated
    {
        static string MarkerPath => Path.Combine(FileSystem.Current.AppDataDirectory, "accessibility_service_on");

        public bool IsActivated() => File.Exists(MarkerPath);

        public void OpenSettings() => File.WriteAllText(MarkerPath, "");

        public void RequestPermission()
        {
        }
    }
}
