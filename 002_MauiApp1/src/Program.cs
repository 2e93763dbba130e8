using CommunityToolkit.Maui.Storage;
using MauiApp1;
using Microsoft.Maui.Storage;
using MudBlazor.Services;

// The start: ASP.NET Core's Blazor Server hosts the app in a browser, in place of MAUI's BlazorWebView.
var builder = WebApplication.CreateBuilder(args);
if (builder.Configuration["urls"] == null)
{
    builder.WebHost.UseUrls("http://127.0.0.1:5000");
}
// Serves MudBlazor's and the framework's files from the build output, as dotnet run does in Development.
builder.WebHost.UseStaticWebAssets();

builder.Services.AddRazorComponents().AddInteractiveServerComponents();
builder.Services.AddMudServices();
builder.Services.AddScoped<MauiApp1.Services.IDialogService, MauiApp1.Services.DialogService>();
builder.Services.AddSingleton(FilePicker.Default);
builder.Services.AddSingleton(FileSaver.Default);
builder.Services.AddSingleton<MauiApp1.Models.ICheckIfActivated, CheckIfActivated>();

var app = builder.Build();
var acService = new AcService();

app.UseAntiforgery();
app.MapStaticAssets();
app.MapRazorComponents<App>().AddInteractiveServerRenderMode();
app.Run();
GC.KeepAlive(acService);
