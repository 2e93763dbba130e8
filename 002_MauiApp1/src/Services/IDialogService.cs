namespace MauiApp1.Services
{
    public interface IDialogService
    {
        /// <summary>
        /// Shows a message; true only when accept is chosen. Without cancel there is one button.
        /// </summary>
        Task<bool> DisplayConfirmAsync(string title, string message, string accept, string cancel = null);
    }
}
