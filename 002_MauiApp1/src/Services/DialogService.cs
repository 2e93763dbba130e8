namespace MauiApp1.Services
{
    /// <summary>
    /// Shows the app's dialogs as MudBlazor message boxes, in the MudDialogProvider of MainLayout.
    /// </summary>
    public class DialogService : IDialogService
    {
        readonly MudBlazor.IDialogService mudDialogService;

        public DialogService(MudBlazor.IDialogService mudDialogService)
        {
            this.mudDialogService = mudDialogService;
        }

        public async Task<bool> DisplayConfirmAsync(string title, string message, string accept, string cancel = null)
        {
            return await mudDialogService.ShowMessageBox(title, message, yesText: accept, cancelText: cancel) == true;
        }
    }
}
