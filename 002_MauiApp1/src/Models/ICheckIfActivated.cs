namespace MauiApp1.Models
{
    /// <summary>
    /// The platform's accessibility setting for the app's text expander service.
    /// </summary>
    public interface ICheckIfActivated
    {
        bool IsActivated();
        void OpenSettings();
        void RequestPermission();
    }
}
