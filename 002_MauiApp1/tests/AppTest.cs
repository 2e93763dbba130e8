/*
 * Test base class. Every test gets a new instance, and the constructor empties the app data and
 * cache directories, sends console output to a buffer that tests search, and installs a
 * QuitRecorder as Application.Current. Start renders a fresh page. Button, Click, Answer, Field
 * and CheckBox find MudBlazor elements by their visible text or label, waiting for asynchronous
 * renders. Parallel runs are turned off for the assembly because every test replaces the
 * process-wide Console streams and Application.Current.
 */
using System.Runtime.CompilerServices;
using AngleSharp.Dom;
using CommunityToolkit.Maui.Storage;
using MauiApp1;
using MauiApp1.Shared;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Storage;
using MudBlazor.Services;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Renders Index in MainLayout with the services that Program.cs registers, stand-ins included,
/// over a fresh stand-in folder; the terminal of the picker and the saver is Console.In.
/// </summary>
public abstract class AppTest : IAsyncLifetime
{
    /// <summary>
    /// The process id keeps the folders of two concurrent test runs apart.
    /// </summary>
    internal static readonly string Root = Path.Combine(Path.GetTempPath(), $"mauiapp1-tests-{Environment.ProcessId}");

    /// <summary>
    /// A module initializer runs when the test assembly loads, so the directory variable already
    /// points at Root before any test reads FileSystem.Current.
    /// </summary>
    [ModuleInitializer]
    internal static void UseTempRoot() => Environment.SetEnvironmentVariable("MAUI_STANDIN_DIR", Root);

    /// <summary>
    /// Counts Quit calls instead of ending the process, so tests can assert on Quits.
    /// </summary>
    protected sealed class QuitRecorder : Microsoft.Maui.Controls.Application
    {
        public int Quits;
        public override void Quit() => Quits++;
    }

    protected readonly BunitContext ctx = new();
    protected readonly StringWriter console = new();
    protected readonly QuitRecorder app = new();
    readonly AcService acService;
    protected IRenderedComponent<MainLayout> cut = null!;

    protected AppTest()
    {
        foreach (var dir in new[] { FileSystem.Current.AppDataDirectory, FileSystem.Current.CacheDirectory })
        {
            Directory.Delete(dir, recursive: true);
        }
        Console.SetOut(console);
        // Empty input until a test queues a path with Console.SetIn, as Import and the export test
        // do.
        Console.SetIn(new StringReader(""));
        Microsoft.Maui.Controls.Application.Current = app;
        // In loose mode, MudBlazor's JS calls return default results instead of failing as
        // unplanned invocations.
        ctx.JSInterop.Mode = JSRuntimeMode.Loose;
        ctx.Services.AddMudServices();
        ctx.Services.AddScoped<MauiApp1.Services.IDialogService, MauiApp1.Services.DialogService>();
        ctx.Services.AddSingleton(FilePicker.Default);
        ctx.Services.AddSingleton(FileSaver.Default);
        ctx.Services.AddSingleton<MauiApp1.Models.ICheckIfActivated, CheckIfActivated>();
        // Kept alive in DisposeAsync with GC.KeepAlive, so the object is not collected while a
        // test runs.
        acService = new AcService();
    }

    protected static string AppData(string name) => Path.Combine(FileSystem.Current.AppDataDirectory, name);

    protected static void SwitchServiceOn() => new CheckIfActivated().OpenSettings();

    /// <summary>
    /// One start of the app: a new Index in MainLayout, its start-up dialogs left to the test.
    /// </summary>
    protected void Start() => cut = ctx.Render<MainLayout>(p => p.Add(l => l.Body, b =>
    {
        b.OpenComponent<MauiApp1.Pages.Index>(0);
        b.CloseComponent();
    }));

    /// <summary>
    /// WaitForElements waits until some button exists; First then throws if none has exactly this
    /// trimmed text.
    /// </summary>
    protected IElement Button(string text) => cut.WaitForElements("button").First(b => b.TextContent.Trim() == text);

    protected void Click(string text) => Button(text).Click();

    /// <summary>
    /// Waits for the dialog with this title and closes it with the button given.
    /// </summary>
    protected string Answer(string title, string button)
    {
        string message = "";
        cut.WaitForAssertion(() =>
        {
            // Single throws if two open dialogs share the title; inside WaitForAssertion that only
            // triggers another retry.
            var dialog = cut.FindAll(".mud-dialog").Single(d => d.QuerySelector(".mud-dialog-title")?.TextContent.Trim() == title);
            message = dialog.QuerySelector(".mud-dialog-content")!.TextContent.Trim();
        });
        Click(button);
        // Waiting for the title to disappear keeps a later Answer from matching a dialog that is
        // still closing.
        cut.WaitForAssertion(() => Assert.DoesNotContain(cut.FindAll(".mud-dialog-title"), t => t.TextContent.Trim() == title));
        return message;
    }

    /// <summary>
    /// The first input control whose label matches wins, and the returned element is its input or
    /// textarea.
    /// </summary>
    protected IElement Field(string label) => cut.FindAll(".mud-input-control")
        .First(c => c.QuerySelector("label.mud-input-label")?.TextContent.Trim() == label).QuerySelector("input, textarea")!;

    protected IElement CheckBox(string label) => cut.FindAll("label.mud-checkbox")
        .Single(c => c.TextContent.Trim() == label).QuerySelector("input")!;

    public Task InitializeAsync() => Task.CompletedTask;

    public async Task DisposeAsync()
    {
        GC.KeepAlive(acService);
        await ctx.DisposeAsync();
    }
}
