/*
 * Runs one Blazor page at the root route with two tabs: a text-expander tab that edits a
 * trigger-to-replacement dictionary, and a tools tab that compares and reformats two texts. The
 * render tree is built by hand, and every edit writes straight into component fields that the next
 * render reads back. Matches live in dict and are saved as JSON on request, imported or exported
 * as JSON or YAML, and broadcast through WeakReferenceMessenger as AcServiceMessage commands.
 * OnInitializedAsync must run first: it fills the two text slots, loads saved data and starts the
 * ad loaders that feed canShowAd.
 */
using CommunityToolkit.Maui.Storage;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using Microsoft.Maui.Storage;
using MudBlazor;
using Plugin.MauiMTAdmob;
using System.Text;
using System.Text.Json;
using System.Threading;
using YamlDotNet.Serialization;
using YamlDotNet.Serialization.NamingConventions;
using YamlDotNet.Serialization.NodeTypeResolvers;

namespace MauiApp1.Pages
{
    /// <summary>
    /// Routed at "/"; all output comes from BuildRenderTree below rather than markup. The sequence
    /// numbers passed to each builder call act as source positions, so they must stay constant per
    /// call site for Blazor's diffing.
    /// </summary>
    [Route("/")]
    public class Index : ComponentBase
    {
        [Inject]
        private IFilePicker filePicker {get;set;}
        [Inject]
        private IFileSaver fileSaver {get;set;}
        [Inject]
        private Models.ICheckIfActivated acService { get; set; }

        [Inject]
        private Services.IDialogService dialogService {get;set;}
        /// <summary>
        /// The two texts of the tools tab. Indexes 0 and 1 are read unconditionally by
        /// BuildToolsPanel, Process and CopyTextAsync, so both entries must exist, which the two
        /// Add calls at the start of OnInitializedAsync ensure.
        /// </summary>
        List<string> textList = new List<string>();

        /// <summary>
        /// The switch fields are bound to tools-tab checkboxes, and the *Result fields are written
        /// only by Process and shown read-only in the results card. compare starts checked;
        /// processing disables the Process button and swaps its label to a spinner.
        /// </summary>
        bool
            compare = true,
            ignoreCase,
            processing,
            compareResult,
            lengthCompare,
            lengthCompareResult,
            contains,
            containsResult,
            replace,
            toUpper,
            toLower;
        /// <summary>
        /// Inputs for the Contains and Replace operations; they render only while their switch is
        /// on, but keep their text when it is turned off.
        /// </summary>
        string
            containsText = string.Empty,
            replaceText = string.Empty,
            replaceWithText= string.Empty;
        /// <summary>
        /// One-based number of the text that Contains, Replace, case changes and Markdown wrapping
        /// act on; the numeric field limits it to 1 or 2, and Process reads textList[index - 1].
        /// </summary>
        int index = 1;
        /// <summary>
        /// Counts presses of Process, including runs that end in an error; shown in the results
        /// card.
        /// </summary>
        ulong processCount = 0;

        /// <summary>
        /// Reference to the inner Basic/Discord tab strip, captured in BuildToolsPanel; Process
        /// reads its ActivePanelIndex to choose which set of operations to run.
        /// </summary>
        public MudTabs Tabs;

        /// <summary>
        /// notRewarded locks the Contains, Underline and Strikethrough checkboxes and enables the
        /// unlock button; its initial true is replaced by the stored preference in
        /// OnInitializedAsync. The make* fields choose Markdown wrappers, with bold on by default,
        /// and addTimeStamp reveals the date and time pickers.
        /// </summary>
        bool notRewarded = true,
            makeItalic,
            makeStrike,
            makeCode,
            makeQuote,
            makeUnderline,
            makeSpoiler,
            makeBold = true,
            addTimeStamp;
        /// <summary>
        /// Number of one-minute ticks since start or since an ad was last shown.
        /// LoadInterstitialAsync adds one per minute from a pool thread and both show methods reset
        /// it, so every access goes through Interlocked.
        /// </summary>
        ulong canShowAd = 0;

        /// <summary>
        /// Picked date and time for the timestamp; both stay null until chosen, and Process adds
        /// them together.
        /// </summary>
        DateTime? date = null;
        TimeSpan? timeSpan = null;

        /// <summary>
        /// Form buffer for the Key and Value fields; AddItemAsync stores a copy, so the form keeps
        /// its text after adding.
        /// </summary>
        Models.Match currentMatch = new Models.Match()
        {
            Replace =string.Empty,
            Trigger =string.Empty,
            Vars = new List<Models.Var>()
        };
        /// <summary>
        /// Whether the accessibility service is active, read once in OnInitializedAsync; it decides
        /// which version of the expander tab renders and whether loaded data is broadcast.
        /// </summary>
        bool canTextExpand = false;
        /// <summary>
        /// A keywords.json found in the cache folder is migrated to DictPath in the app data folder
        /// on start; global variables are stored separately in global.json.
        /// </summary>
        string OldDictPath = Path.Combine(FileSystem.Current.CacheDirectory, "keywords.json");
        string DictPath = Path.Combine(FileSystem.Current.AppDataDirectory, "keywords.json");
        string GlobalVarsPath = Path.Combine(FileSystem.Current.AppDataDirectory, "global.json");
        
        /// <summary>
        /// Saved matches keyed by trigger text, so adding or importing an existing trigger replaces
        /// the earlier match. It stays null until OnInitializedAsync assigns it, which the render
        /// checks for.
        /// </summary>
        Dictionary<string, Models.Match> dict;
        /// <summary>
        /// Global variables for expansions; imports append to this list and write it to
        /// GlobalVarsPath at once, unlike matches, which reach disk only through SaveDictAsync.
        /// </summary>
        List<Models.Var> globalVars = new List<Models.Var>();

        /// <summary>
        /// Buffers for the advanced var and params fields; AddItemAsync copies their current values
        /// into each new match, and they keep those values across adds.
        /// </summary>
        Models.Var currentVar = new Models.Var();
        Models.Params currentParam = new Models.Params();

        /// <summary>
        /// Var types accepted on import; a match with any var whose type is outside this list is
        /// skipped whole.
        /// </summary>
        static List<string> supportedList = new List<string>(){"echo","date","clipboard","random"};

        #region Layout
        /// <summary>
        /// Builds the outer tab strip with the expander and tools panels; each panel's ChildContent
        /// is a method group converted to RenderFragment, so the panel body is produced by its own
        /// builder method.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudTabs>(0);
            builder.AddAttribute(1, "class", "mt-3");
            builder.AddAttribute(2, "Elevation", 0);
            builder.AddAttribute(3, "Rounded", true);
            builder.AddAttribute(4, "ApplyEffectsToContainer", true);
            builder.AddAttribute(5, "PanelClass", "pa-2");
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(tabs =>
            {
                tabs.OpenComponent<MudTabPanel>(7);
                tabs.AddAttribute(8, "Text", "Text Expander (Accessibility Service)");
                tabs.AddAttribute(9, "ChildContent", (RenderFragment)BuildTextExpanderPanel);
                tabs.CloseComponent();
                tabs.OpenComponent<MudTabPanel>(148);
                tabs.AddAttribute(149, "Text", "Tools");
                tabs.AddAttribute(150, "ChildContent", (RenderFragment)BuildToolsPanel);
                tabs.CloseComponent();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Without an active accessibility service, only a consent text and a button leading to
        /// OpenSettings are rendered, and the method returns early. Otherwise it renders the
        /// save/import/export row, the quit button, the key/value form with Add, the nested
        /// advanced panels for one var and its params, and a read-only row with Delete for every
        /// entry in dict.
        /// </summary>
        void BuildTextExpanderPanel(RenderTreeBuilder builder)
        {
            if(!canTextExpand)
            {
                builder.OpenComponent<MudText>(10);
                builder.AddAttribute(11, "class", "mb-3");
                builder.AddAttribute(12, "ChildContent", TextContent("Please provide access to the AccessibilityServices API in order to use this feature. Data collected through the API never leaves your device. Providing access will give our accessibility service the ability to replace the keywords you set up with the expanded text, whenever you type on an EditText widget, both inside and outside our app!"));
                builder.CloseComponent();
                builder.OpenComponent<MudButton>(15);
                builder.AddAttribute(16, "Color", MudBlazor.Color.Primary);
                builder.AddAttribute(17, "Variant", Variant.Outlined);
                builder.AddAttribute(18, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OpenSettings));
                builder.AddAttribute(19, "ChildContent", TextContent("Consent And Open Settings"));
                builder.CloseComponent();
                return;
            }

            // AddButton opens a region at the given sequence, so each call reuses sequences 0 to 4
            // inside it; the caller only needs distinct outer numbers such as 23, 30 and 37.
            builder.OpenElement(21, "div");
            builder.AddAttribute(22, "class", "d-flex justify-center");
            AddButton(builder, 23, "Make sure to save!", MudBlazor.Color.Success, EventCallback.Factory.Create<MouseEventArgs>(this, SaveDictAsync));
            AddButton(builder, 30, "Import", MudBlazor.Color.Error, EventCallback.Factory.Create<MouseEventArgs>(this, ImportAsync));
            AddButton(builder, 37, "Export", MudBlazor.Color.Success, EventCallback.Factory.Create<MouseEventArgs>(this, ExportAsync));
            builder.CloseElement();

            builder.OpenElement(44, "div");
            builder.AddAttribute(45, "class", "d-flex justify-center");
            AddButton(builder, 46, "Force Quit App", MudBlazor.Color.Error, EventCallback.Factory.Create<MouseEventArgs>(this, ForceQuit));
            builder.CloseElement();

            builder.OpenComponent<MudText>(53);
            builder.AddAttribute(54, "class", "mb-3");
            builder.AddAttribute(55, "ChildContent", TextContent("Keywords"));
            builder.CloseComponent();

            builder.OpenElement(58, "div");
            builder.AddAttribute(59, "class", "d-flex");
            builder.OpenComponent<MudTextField<string>>(60);
            builder.AddAttribute(61, "class", "mr-1");
            builder.AddAttribute(62, "Placeholder", "t:omw");
            builder.AddAttribute(63, "Label", "Key");
            builder.AddAttribute(64, "Variant", Variant.Outlined);
            builder.AddAttribute(65, "Value", currentMatch.Trigger);
            builder.AddAttribute(66, "ValueChanged", EventCallback.Factory.Create<string>(this, value => currentMatch.Trigger = value));
            builder.CloseComponent();
            builder.OpenComponent<MudTextField<string>>(68);
            builder.AddAttribute(69, "class", "mr-1");
            builder.AddAttribute(70, "Placeholder", "On my way");
            builder.AddAttribute(71, "Label", "Value");
            builder.AddAttribute(72, "Variant", Variant.Outlined);
            builder.AddAttribute(73, "Value", currentMatch.Replace);
            builder.AddAttribute(74, "ValueChanged", EventCallback.Factory.Create<string>(this, value => currentMatch.Replace = value));
            builder.CloseComponent();
            // The lambda passes the shared currentMatch; AddItemAsync copies it before storing, so
            // the form buffer itself never ends up in dict.
            AddButton(builder, 76, "Add", MudBlazor.Color.Primary, EventCallback.Factory.Create<MouseEventArgs>(this, () => AddItemAsync(currentMatch)));
            builder.CloseElement();

            builder.OpenComponent<MudExpansionPanels>(83);
            builder.AddAttribute(84, "Elevation", 0);
            builder.AddAttribute(85, "class", "mt-2");
            builder.AddAttribute(86, "ChildContent", (RenderFragment)(panels =>
            {
                panels.OpenComponent<MudExpansionPanel>(87);
                panels.AddAttribute(88, "Text", "Advanced options for espanso users");
                panels.AddAttribute(89, "MaxHeight", (int?)1000);
                panels.AddAttribute(90, "ChildContent", (RenderFragment)(panel =>
                {
                    // These fields write straight into currentVar and currentParam, which every
                    // later Add reads.
                    AddTextField(panel, 91, "Var name", currentVar.Name, value => currentVar.Name = value);
                    AddTextField(panel, 96, "Var type", currentVar.Type, value => currentVar.Type = value);
                    panel.OpenComponent<MudExpansionPanels>(101);
                    panel.AddAttribute(102, "Elevation", 0);
                    panel.AddAttribute(103, "ChildContent", (RenderFragment)(paramPanels =>
                    {
                        paramPanels.OpenComponent<MudExpansionPanel>(104);
                        paramPanels.AddAttribute(105, "class", "mt-1");
                        paramPanels.AddAttribute(106, "Text", "Params");
                        paramPanels.AddAttribute(107, "MaxHeight", (int?)1000);
                        paramPanels.AddAttribute(108, "ChildContent", (RenderFragment)(paramPanel =>
                        {
                            AddTextField(paramPanel, 109, "Format", currentParam.Format, value => currentParam.Format = value);
                            AddTextField(paramPanel, 114, "Echo", currentParam.Echo, value => currentParam.Echo = value);
                            paramPanel.OpenComponent<MudTextField<ulong>>(119);
                            paramPanel.AddAttribute(120, "Label", "Offset");
                            paramPanel.AddAttribute(121, "Value", currentParam.Offset);
                            paramPanel.AddAttribute(122, "ValueChanged", EventCallback.Factory.Create<ulong>(this, value => currentParam.Offset = value));
                            paramPanel.CloseComponent();
                        }));
                        paramPanels.CloseComponent();
                    }));
                    panel.CloseComponent();
                }));
                panels.CloseComponent();
            }));
            builder.CloseComponent();

            builder.OpenComponent<MudDivider>(124);
            builder.AddAttribute(125, "class", "mt-2");
            builder.CloseComponent();

            // dict is null only before OnInitializedAsync assigns it. Each loop iteration reuses
            // the same sequence numbers, one set per row.
            if(dict != null)
            {
                foreach(var item in dict)
                {
                    builder.OpenElement(126, "div");
                    builder.AddAttribute(127, "class", "d-flex mt-2");
                    builder.OpenComponent<MudTextField<string>>(128);
                    builder.AddAttribute(129, "class", "mr-1");
                    builder.AddAttribute(130, "ReadOnly", true);
                    builder.AddAttribute(131, "Value", item.Key);
                    builder.AddAttribute(132, "Label", "Key");
                    builder.AddAttribute(133, "Variant", Variant.Outlined);
                    builder.CloseComponent();
                    builder.OpenComponent<MudTextField<string>>(135);
                    builder.AddAttribute(136, "class", "mr-1");
                    builder.AddAttribute(137, "ReadOnly", true);
                    builder.AddAttribute(138, "Value", item.Value.Replace);
                    builder.AddAttribute(139, "Variant", Variant.Outlined);
                    builder.CloseComponent();
                    // Each iteration has its own item variable, so the lambda removes the match
                    // shown on that row, by its trigger.
                    AddButton(builder, 141, "Delete", MudBlazor.Color.Error, EventCallback.Factory.Create<MouseEventArgs>(this, () => RemoveItemAsync(item.Value)));
                    builder.CloseElement();
                }
            }
        }

        /// <summary>
        /// Builds the tools tab: two five-line texts with length counters, an inner Basic/Discord
        /// tab strip of operation checkboxes, inputs shown only when their switch is on, the target
        /// text number, the unlock and copy buttons, the Process button and a read-only results
        /// card.
        /// </summary>
        void BuildToolsPanel(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudTextField<string>>(151);
            builder.AddAttribute(152, "HelperText", "Length");
            // The counter shows the current length of text 1 and is refreshed when the component
            // re-renders after ValueChanged.
            builder.AddAttribute(153, "Counter", (int?)textList[0].Length);
            builder.AddAttribute(154, "Label", "Text 1");
            builder.AddAttribute(155, "Variant", Variant.Text);
            builder.AddAttribute(156, "Lines", 5);
            builder.AddAttribute(157, "Value", textList[0]);
            builder.AddAttribute(158, "ValueChanged", EventCallback.Factory.Create<string>(this, value => textList[0] = value));
            builder.CloseComponent();

            builder.OpenComponent<MudTextField<string>>(160);
            builder.AddAttribute(161, "HelperText", "Length");
            builder.AddAttribute(162, "Counter", (int?)textList[1].Length);
            builder.AddAttribute(163, "Label", "Text 2");
            builder.AddAttribute(164, "Variant", Variant.Text);
            builder.AddAttribute(165, "Lines", 5);
            builder.AddAttribute(166, "Value", textList[1]);
            builder.AddAttribute(167, "ValueChanged", EventCallback.Factory.Create<string>(this, value => textList[1] = value));
            builder.CloseComponent();

            builder.OpenComponent<MudTabs>(169);
            builder.AddAttribute(170, "class", "mt-3");
            builder.AddAttribute(171, "Elevation", 0);
            builder.AddAttribute(172, "Rounded", true);
            builder.AddAttribute(173, "ApplyEffectsToContainer", true);
            builder.AddAttribute(174, "PanelClass", "pa-2");
            builder.AddAttribute(175, "ChildContent", (RenderFragment)(tabs =>
            {
                tabs.OpenComponent<MudTabPanel>(176);
                tabs.AddAttribute(177, "Text", "Basic");
                tabs.AddAttribute(178, "ChildContent", (RenderFragment)(panel =>
                {
                    panel.OpenElement(179, "div");
                    panel.AddAttribute(180, "class", "d-flex flex-wrap");
                    AddCheckBox(panel, 181, "Compare", MudBlazor.Color.Primary, compare, value => compare = value);
                    AddCheckBox(panel, 187, "Ignore Case", MudBlazor.Color.Secondary, ignoreCase, value => ignoreCase = value);
                    AddCheckBox(panel, 193, "Compare Length", MudBlazor.Color.Warning, lengthCompare, value => lengthCompare = value);
                    // Contains, Underline and Strikethrough pass notRewarded as the disabled flag,
                    // so they stay locked until UnlockAllAsync clears it.
                    AddCheckBox(panel, 199, "Contains", MudBlazor.Color.Primary, contains, value => contains = value, notRewarded);
                    AddCheckBox(panel, 206, "Replace", MudBlazor.Color.Secondary, replace, value => replace = value);
                    AddCheckBox(panel, 212, "To Upper", MudBlazor.Color.Warning, toUpper, value => toUpper = value);
                    AddCheckBox(panel, 218, "To Lower", MudBlazor.Color.Tertiary, toLower, value => toLower = value);
                    panel.CloseElement();
                }));
                tabs.CloseComponent();
                tabs.OpenComponent<MudTabPanel>(224);
                tabs.AddAttribute(225, "Text", "Discord (& Markdown)");
                tabs.AddAttribute(226, "ChildContent", (RenderFragment)(panel =>
                {
                    panel.OpenElement(227, "div");
                    panel.AddAttribute(228, "class", "d-flex flex-wrap");
                    AddCheckBox(panel, 229, "Bold", MudBlazor.Color.Primary, makeBold, value => makeBold = value);
                    AddCheckBox(panel, 235, "Italic", MudBlazor.Color.Secondary, makeItalic, value => makeItalic = value);
                    AddCheckBox(panel, 241, "Underline", MudBlazor.Color.Warning, makeUnderline, value => makeUnderline = value, notRewarded);
                    AddCheckBox(panel, 248, "Strikethrough", MudBlazor.Color.Primary, makeStrike, value => makeStrike = value, notRewarded);
                    AddCheckBox(panel, 255, "Spoilers", MudBlazor.Color.Secondary, makeSpoiler, value => makeSpoiler = value);
                    AddCheckBox(panel, 261, "Code Block", MudBlazor.Color.Warning, makeCode, value => makeCode = value);
                    AddCheckBox(panel, 267, "Quote", MudBlazor.Color.Tertiary, makeQuote, value => makeQuote = value);
                    AddCheckBox(panel, 273, "Add timestamp", MudBlazor.Color.Tertiary, addTimeStamp, value => addTimeStamp = value);
                    panel.CloseElement();
                }));
                tabs.CloseComponent();
            }));
            // Stores the inner MudTabs into Tabs once built; Process reads Tabs.ActivePanelIndex,
            // with 0 meaning the Basic panel and anything else the Discord panel.
            builder.AddComponentReferenceCapture(409, value => Tabs = (MudTabs)value);
            builder.CloseComponent();

            // Optional inputs appear only while their switch is checked, so checking a switch
            // reveals its parameters on the next render.
            if(contains)
            {
                AddInputField(builder, 278, "Contains what?", containsText, value => containsText = value);
            }
            if(addTimeStamp)
            {
                builder.OpenComponent<MudDatePicker>(285);
                builder.AddAttribute(286, "Class", "mt-3");
                builder.AddAttribute(287, "Label", "Pick a date");
                // Date and Time are bound with explicit change callbacks; Process later adds date
                // and timeSpan to build the timestamp.
                builder.AddAttribute(288, "Date", date);
                builder.AddAttribute(289, "DateChanged", EventCallback.Factory.Create<DateTime?>(this, value => date = value));
                builder.CloseComponent();
                builder.OpenComponent<MudTimePicker>(291);
                builder.AddAttribute(292, "Class", "mt-3");
                builder.AddAttribute(293, "Label", "Pick a time");
                builder.AddAttribute(294, "Time", timeSpan);
                builder.AddAttribute(295, "TimeChanged", EventCallback.Factory.Create<TimeSpan?>(this, value => timeSpan = value));
                builder.CloseComponent();
            }
            if(replace)
            {
                AddInputField(builder, 296, "Replace", replaceText, value => replaceText = value);
                AddInputField(builder, 304, "Replace with?", replaceWithText, value => replaceWithText = value);
            }

            // Min 1 and Max 2 keep index inside the two-entry textList, which is read as
            // textList[index - 1].
            builder.OpenComponent<MudNumericField<int>>(311);
            builder.AddAttribute(312, "class", "mt-3");
            builder.AddAttribute(313, "Label", "Process on text number");
            builder.AddAttribute(314, "Min", 1);
            builder.AddAttribute(315, "Max", 2);
            builder.AddAttribute(316, "Value", index);
            builder.AddAttribute(317, "ValueChanged", EventCallback.Factory.Create<int>(this, value => index = value));
            builder.CloseComponent();

            builder.OpenElement(319, "div");
            builder.AddAttribute(320, "class", "d-flex justify-center mt-3 mb-3");
            builder.OpenComponent<MudButtonGroup>(321);
            builder.AddAttribute(322, "class", "mb-3");
            builder.AddAttribute(323, "Variant", Variant.Outlined);
            builder.AddAttribute(324, "Color", MudBlazor.Color.Primary);
            builder.AddAttribute(325, "ChildContent", (RenderFragment)(group =>
            {
                group.OpenComponent<MudButton>(326);
                // The unlock button is disabled once notRewarded is false, a value UnlockAllAsync
                // also stores in Preferences.
                group.AddAttribute(327, "Disabled", !notRewarded);
                group.AddAttribute(328, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, UnlockAllAsync));
                group.AddAttribute(329, "ChildContent", TextContent("Unlock features"));
                group.CloseComponent();
                group.OpenComponent<MudButton>(332);
                group.AddAttribute(333, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => CopyTextAsync(1)));
                group.AddAttribute(334, "ChildContent", TextContent("Copy 1"));
                group.CloseComponent();
                group.OpenComponent<MudButton>(337);
                group.AddAttribute(338, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => CopyTextAsync(2)));
                group.AddAttribute(339, "ChildContent", TextContent("Copy 2"));
                group.CloseComponent();
            }));
            builder.CloseComponent();
            builder.CloseElement();

            builder.OpenElement(342, "div");
            builder.AddAttribute(343, "class", "d-flex justify-center mb-3");
            builder.OpenComponent<MudButton>(344);
            // Disabled while processing is true; Process sets it for the whole run, including the
            // final ad check.
            builder.AddAttribute(345, "Disabled", processing);
            builder.AddAttribute(346, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Process));
            builder.AddAttribute(347, "Variant", Variant.Filled);
            builder.AddAttribute(348, "Color", MudBlazor.Color.Primary);
            builder.AddAttribute(349, "ChildContent", (RenderFragment)(content =>
            {
                if(processing)
                {
                    content.OpenComponent<MudProgressCircular>(350);
                    content.AddAttribute(351, "Class", "ms-n1 mr-2");
                    content.AddAttribute(352, "Size", MudBlazor.Size.Small);
                    content.AddAttribute(353, "Indeterminate", true);
                    content.CloseComponent();
                    content.OpenComponent<MudText>(355);
                    content.AddAttribute(356, "Class", "ms-2");
                    content.AddAttribute(357, "ChildContent", TextContent("Processing"));
                    content.CloseComponent();
                }
                else
                {
                    content.OpenComponent<MudText>(359);
                    content.AddAttribute(360, "ChildContent", TextContent("Process"));
                    content.CloseComponent();
                }
            }));
            builder.CloseComponent();
            builder.CloseElement();

            builder.OpenComponent<MudDivider>(363);
            builder.CloseComponent();

            builder.OpenComponent<MudCard>(365);
            builder.AddAttribute(366, "class", "mt-3 mb-3");
            builder.AddAttribute(367, "ChildContent", (RenderFragment)(card =>
            {
                card.OpenComponent<MudCardContent>(368);
                card.AddAttribute(369, "ChildContent", (RenderFragment)(cardContent =>
                {
                    cardContent.OpenComponent<MudText>(370);
                    cardContent.AddAttribute(371, "Typo", Typo.h5);
                    cardContent.AddAttribute(372, "ChildContent", TextContent("RESULTS"));
                    cardContent.CloseComponent();
                    cardContent.OpenComponent<MudText>(375);
                    cardContent.AddAttribute(376, "Typo", Typo.h6);
                    cardContent.AddAttribute(377, "ChildContent", (RenderFragment)(text =>
                    {
                        text.AddContent(378, "PROCESS COUNT: ");
                        text.AddContent(379, processCount);
                    }));
                    cardContent.CloseComponent();
                    cardContent.OpenComponent<MudDivider>(381);
                    cardContent.AddAttribute(382, "class", "mb-2 mt-2");
                    cardContent.CloseComponent();
                    cardContent.OpenElement(384, "div");
                    cardContent.AddAttribute(385, "class", "d-flex flex-wrap");
                    // Result boxes show the last values Process wrote; canTextExpand shows the
                    // accessibility state read at start-up.
                    AddResultCheckBox(cardContent, 386, "Is Text Equal", compareResult, MudBlazor.Color.Success);
                    AddResultCheckBox(cardContent, 392, "Contains the word specified", containsResult, MudBlazor.Color.Primary);
                    AddResultCheckBox(cardContent, 398, "Is Length Equal", lengthCompareResult, MudBlazor.Color.Warning);
                    AddResultCheckBox(cardContent, 404, "Can Text Expand", canTextExpand, MudBlazor.Color.Warning);
                    cardContent.CloseElement();
                }));
                card.CloseComponent();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Wraps plain text in a RenderFragment so it can be passed as ChildContent; its sequence 0
        /// is local to that fragment.
        /// </summary>
        static RenderFragment TextContent(string text) => builder => builder.AddContent(0, text);

        /// <summary>
        /// Emits one text-variant MudButton inside a region; the region scopes sequences 0 to 4, so
        /// repeated calls in one builder do not clash as long as each call gets its own outer
        /// sequence.
        /// </summary>
        static void AddButton(RenderTreeBuilder builder, int sequence, string text, MudBlazor.Color color, EventCallback<MouseEventArgs> onClick)
        {
            builder.OpenRegion(sequence);
            builder.OpenComponent<MudButton>(0);
            builder.AddAttribute(1, "onclick", onClick);
            builder.AddAttribute(2, "Color", color);
            builder.AddAttribute(3, "Variant", Variant.Text);
            builder.AddAttribute(4, "ChildContent", TextContent(text));
            builder.CloseComponent();
            builder.CloseRegion();
        }

        /// <summary>
        /// Text field bound through setValue; EventCallback.Factory.Create with this as receiver
        /// makes the component re-render after each change.
        /// </summary>
        void AddTextField(RenderTreeBuilder builder, int sequence, string label, string value, Action<string> setValue)
        {
            builder.OpenRegion(sequence);
            builder.OpenComponent<MudTextField<string>>(0);
            builder.AddAttribute(1, "Label", label);
            builder.AddAttribute(2, "Value", value);
            builder.AddAttribute(3, "ValueChanged", EventCallback.Factory.Create(this, setValue));
            builder.CloseComponent();
            builder.CloseRegion();
        }

        /// <summary>
        /// Same binding as AddTextField, with a two-line body and top margin for the tools-tab
        /// inputs.
        /// </summary>
        void AddInputField(RenderTreeBuilder builder, int sequence, string label, string value, Action<string> setValue)
        {
            builder.OpenRegion(sequence);
            builder.OpenComponent<MudTextField<string>>(0);
            builder.AddAttribute(1, "class", "mt-3");
            builder.AddAttribute(2, "Label", label);
            builder.AddAttribute(3, "Variant", Variant.Text);
            builder.AddAttribute(4, "Lines", 2);
            builder.AddAttribute(5, "Value", value);
            builder.AddAttribute(6, "ValueChanged", EventCallback.Factory.Create(this, setValue));
            builder.CloseComponent();
            builder.CloseRegion();
        }

        /// <summary>
        /// Checkbox bound to one bool field through setValue; disabled defaults to false and is
        /// used to lock features until they are unlocked.
        /// </summary>
        void AddCheckBox(RenderTreeBuilder builder, int sequence, string label, MudBlazor.Color color, bool value, Action<bool> setValue, bool disabled = false)
        {
            builder.OpenRegion(sequence);
            builder.OpenComponent<MudCheckBox<bool>>(0);
            builder.AddAttribute(1, "Label", label);
            builder.AddAttribute(2, "Disabled", disabled);
            builder.AddAttribute(3, "Color", color);
            builder.AddAttribute(4, "Value", value);
            builder.AddAttribute(5, "ValueChanged", EventCallback.Factory.Create(this, setValue));
            builder.CloseComponent();
            builder.CloseRegion();
        }

        /// <summary>
        /// Read-only checkbox with no change callback, used only to display a result.
        /// </summary>
        static void AddResultCheckBox(RenderTreeBuilder builder, int sequence, string label, bool value, MudBlazor.Color color)
        {
            builder.OpenRegion(sequence);
            builder.OpenComponent<MudCheckBox<bool>>(0);
            builder.AddAttribute(1, "Label", label);
            builder.AddAttribute(2, "ReadOnly", true);
            builder.AddAttribute(3, "Value", value);
            builder.AddAttribute(4, "Color", color);
            builder.CloseComponent();
            builder.CloseRegion();
        }
        #endregion

        /// <summary>
        /// Runs once: fills the two text slots, records the accessibility state, migrates the old
        /// cache file if present, loads matches and global variables from app data, reads the
        /// unlock flag and starts the ad loaders.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            await base.OnInitializedAsync();
            base.OnInitialized();
            textList.Add("");
            textList.Add("");

            // Read only here, so granting access later needs a restart, which OpenSettings forces
            // through ForceQuit.
            canTextExpand = acService.IsActivated();

            // Migration: the old file is read into dict and broadcast if the service is active,
            // copied to a .oldbackup file beside DictPath, and dict is written to DictPath by
            // SaveDictAsync, which also shows its own success box. The old file is deleted only if
            // the backup copy exists afterwards.
            if(File.Exists(OldDictPath))
            {
                var read = File.OpenRead(OldDictPath);
                dict = JsonSerializer.Deserialize<Dictionary<string, Models.Match>>(read);
                
                if(canTextExpand)
                {
                    foreach(var d in dict)
                    {
                        SendMessage("Add", d.Value);
                    }
                }

                // The read stream is disposed before File.Copy and the delete, so this component
                // no longer holds the old file open during those steps.
                await read.DisposeAsync();
                string backupFn = DictPath + ".oldbackup";
                File.Copy(OldDictPath, backupFn);
                await SaveDictAsync();
                if (File.Exists(backupFn))
                {
                    File.Delete(OldDictPath);
                    await dialogService.DisplayConfirmAsync("Migrated successfully!", "All your data in cache has been moved to app data directory instead successfully!", "OK");
                }
            }
            
            // Loads the current matches; after a migration this rereads the file SaveDictAsync
            // just wrote. When the service is active, each match is broadcast as an Add, so the
            // listener is refilled from disk on every start.
            if(File.Exists(DictPath))
            {
                using (var read = File.OpenRead(DictPath))
                {
                    dict = JsonSerializer.Deserialize<Dictionary<string, Models.Match>>(read);
                    if(canTextExpand)
                    {
                        foreach(var d in dict)
                        {
                            SendMessage("Add", d.Value);
                        }
                    }
                }
            }
            else
            {
                // No saved file yet: start with an empty dictionary so the render and later adds
                // have one.
                dict = new Dictionary<string, Models.Match>();
            }

            // Global variables reach the listener as one AcGlobalsMessage holding the whole list
            // rather than one message per variable.
            if(File.Exists(GlobalVarsPath))
            {
                using var read = File.OpenRead(GlobalVarsPath);
                globalVars = JsonSerializer.Deserialize<List<Models.Var>>(read);
                if(canTextExpand)
                {
                    WeakReferenceMessenger.Default.Send(new AcGlobalsMessage(globalVars));
                }
            }
            
            // Defaults to true when the preference was never written, so features start locked.
            notRewarded = Preferences.Get("notRewarded", true);
            if(notRewarded)
            {
                // Both loaders start without being awaited and with CancellationToken.None,
                // running on pool threads for the app's lifetime; only the rewarded loader is
                // skipped once unlocked.
                Task.Run(async () => await LoadRewardedAsync(CancellationToken.None));
            }
            
            Task.Run(async () => await LoadInterstitialAsync(CancellationToken.None));
        }

        /// <summary>
        /// Asks to proceed, asks for JSON or YAML, lets the user pick a file and deserializes it
        /// into a DictWrapper. Each match is checked against its var types, has date formats
        /// converted, is written into dict over any same trigger and broadcast as Add; imported
        /// globals are appended and saved at once, while matches wait for SaveDictAsync. Any
        /// exception ends in one error box, leaving matches handled so far in dict.
        /// </summary>
        async Task ImportAsync()
        {        
            try{
                bool answer = await dialogService.DisplayConfirmAsync("Warning!", "This will try and add all the keywords in the .json file you specify. Existing keyword values maybe overwritten. Please ensure you've exported your current config to ensure there's no data loss!", "Proceed", "Nevermind");

                if(answer)
                {
                    int skips = 0;
                    
                    Models.DictWrapper importedDict;

                    // true selects JSON, matching the order of the "Json" and "Yml" labels.
                    bool isJson = await dialogService.DisplayConfirmAsync("Choose format!", "Select yml if this is an espanso config. NOTE: Espanso date time formats are not fully supported. Please adjust times in the format described at the playstore description. Also parsing Yml files is highly error prone, it will take you a few tries to get them working. Try removing some matches.", "Json", "Yml");
                        
                    if(isJson)
                    {
                        var result = await FilePicker.PickAsync(new PickOptions()
                        {
                            PickerTitle = "Pick a config (json) file"
                        });

                        // If result is null, the member call here throws and the outer catch
                        // reports it.
                        using var read = await result.OpenReadAsync();
                        importedDict = await JsonSerializer.DeserializeAsync<Models.DictWrapper>(read);
                    }
                    else
                    {
                        var result = await FilePicker.PickAsync(new PickOptions()
                        {
                            PickerTitle = "Pick a config (yml) file"
                        });

                        using var read = await result.OpenReadAsync();
                        // YAML keys are matched in underscored form, so a property named
                        // GlobalVars would match the key global_vars, and keys with no matching
                        // property are ignored instead of failing the parse.
                        var builder = new YamlDotNet.Serialization.DeserializerBuilder();
                        builder = builder.WithNamingConvention(UnderscoredNamingConvention.Instance);
                        var espansoDeserializer = builder.IgnoreUnmatchedProperties().Build();
                        using TextReader tReader = new StreamReader(read);
                        importedDict = espansoDeserializer.Deserialize<Models.DictWrapper>(tReader);
                    }

                    // importedDict.matches must be non-null; a file without matches throws here
                    // and the catch reports it.
                    foreach(var m in importedDict.matches)
                    {
                        //check for unsupported var types
                        if(m.Vars != null)
                        {
                            // A match with a vars list starts out skipped when it has no
                            // replacement text, and is also skipped when any var type is
                            // unsupported. Matches with no vars list are added without these
                            // checks.
                            bool varSkip = m.Replace == null;
                            foreach(var v in m.Vars)
                            {
                                if(v.Type !=null)
                                {
                                    // An unsupported type counts one skip per match, not per var,
                                    // because the loop breaks at the first one. Example: vars of
                                    // type date then shell give one skip, after the date format
                                    // has already been converted.
                                    if(!supportedList.Contains(v.Type))
                                    {
                                        skips++;
                                        varSkip = true;
                                        break;
                                    }
                                    else if(v.Type == "date")
                                    {
                                        try{
                                            // A missing Params or Format makes the conversion
                                            // throw; the new exception carries a clearer message
                                            // and aborts the rest of the import.
                                            v.Params.Format = GetTheRealFormat(v.Params.Format);
                                        }
                                        catch(Exception)
                                        {
                                            throw new Exception("Please make sure date extension parameter formats are present!");
                                        }

                                    }
                                }

                            }
                            // A match skipped for a null Replace does not add to skips, so the
                            // reported count covers only unsupported types.
                            if(varSkip)
                                    continue;
                        }
                        
                        // Replaces any existing match with the same trigger; a null trigger makes
                        // the indexer throw and ends the import.
                        dict[m.Trigger] = m;
                        SendMessage("Add", m);
                    }

                    if(importedDict.global_vars != null)
                    {
                        // Imported globals are appended, so importing the same file twice lists
                        // each global twice; the whole list is then written to global.json and
                        // broadcast.
                        globalVars.AddRange(importedDict.global_vars);
                        string serialized = JsonSerializer.Serialize(globalVars);
                        await File.WriteAllTextAsync(GlobalVarsPath, serialized);
                        WeakReferenceMessenger.Default.Send(new AcGlobalsMessage(globalVars));
                    }

                    await dialogService.DisplayConfirmAsync("Import successful!", $"Successfully imported keywords! Skipped: {skips} unsupported variable types. Make sure to save your work!", "OK");
                }
            }
            catch (Exception e)
            {
                await dialogService.DisplayConfirmAsync("Error", "Please restart the app to ensure sync: " + e.Message, "OK");
            }
        }
        /// <summary>
        /// Collects every match in dict and the global variables into a DictWrapper, serializes it
        /// as JSON or underscored YAML, and hands the UTF-8 bytes to fileSaver under a fixed file
        /// name. A cancelled or failed save makes EnsureSuccess throw, so the error box appears
        /// instead of the success box.
        /// </summary>
        async Task ExportAsync()
        {
            try{
                string serializedConfig = null;
                string fileName = null;
                
                Models.DictWrapper dictWrapper= new Models.DictWrapper()
                {
                    matches = new List<Models.Match>(),
                    global_vars = globalVars
                };

                foreach(var d in dict)
                {
                    dictWrapper.matches.Add(d.Value);
                }
                
                bool isJson = await dialogService.DisplayConfirmAsync("Choose format!", "Select yml if this is an espanso config", "Json", "Yml");
                if(isJson)
                {
                    serializedConfig = JsonSerializer.Serialize(dictWrapper);
                    fileName = "ttconfig.json";
                }
                else
                {
                    var serializer = new SerializerBuilder()
                    .WithNamingConvention(UnderscoredNamingConvention.Instance)
                    .Build();
                    serializedConfig = serializer.Serialize(dictWrapper);
                    fileName = "ttconfig.yml";
                }

                //force ask permission
                if(OperatingSystem.IsAndroidVersionAtLeast(33))
                {
                    acService.RequestPermission();
                }

                // The stream is disposed when the method ends, after SaveAsync has finished with
                // it.
                using var stream = new MemoryStream(Encoding.UTF8.GetBytes(serializedConfig));
                var fileSaveResult = await fileSaver.SaveAsync(fileName,stream, CancellationToken.None);
                fileSaveResult.EnsureSuccess();

                await dialogService.DisplayConfirmAsync("Export successful!", "Successfully exported all keywords!", "OK");
            
            }
            catch (Exception e)
            {
                await dialogService.DisplayConfirmAsync("Error", "Please restart the app to ensure sync: " + e.Message, "OK");
            }
        }
        /// <summary>
        /// Stores a copy of the form's match plus one var built from the advanced fields, only when
        /// both Key and Value are non-empty. The date format in currentParam is converted in place
        /// first, so the form then shows the converted text; a second conversion changes nothing
        /// more, since the output holds no mapped % tokens. The match enters dict and is broadcast,
        /// but reaches disk only through SaveDictAsync.
        /// </summary>
        async Task AddItemAsync(Models.Match item)
        {
            try
            {
                Models.Match toAdd = new Models.Match(item);
                if(!string.IsNullOrEmpty(toAdd.Trigger) && !string.IsNullOrEmpty(toAdd.Replace))
                {
                    //format date with supported format
                    if(!string.IsNullOrEmpty(currentParam.Format))
                    {
                        currentParam.Format = GetTheRealFormat(currentParam.Format);
                    }

                    // The match gets its own copy of the form's var and params as they are now, so
                    // later edits to the form fields don't reach matches added earlier.
                    toAdd.Vars.Add(new Models.Var { Name = currentVar.Name, Type = currentVar.Type, Params = new Models.Params { Format = currentParam.Format, Echo = currentParam.Echo, Offset = currentParam.Offset } });

                    dict[toAdd.Trigger] = toAdd;
                    SendMessage("Add", toAdd);
                    await ShowInterstitialAsync();
                }
                else
                {
                    await dialogService.DisplayConfirmAsync("Empty values", "Fill out all required parameters.", "OK");
                }
            }
            catch(Exception e)
            {
                await dialogService.DisplayConfirmAsync("Error", "Please restart the app to ensure sync: " + e.Message, "OK");
            }
        }

        /// <summary>
        /// Removes by trigger text; on success the listener gets a Remove message carrying the
        /// whole match. When the trigger is not in dict, nothing is sent and a message box names
        /// the trigger.
        /// </summary>
        async Task RemoveItemAsync(Models.Match item)
        {
            try
            {
                if (dict.Remove(item.Trigger, out Models.Match res))
                {
                    SendMessage("Remove", item);
                    await dialogService.DisplayConfirmAsync("Deleted", "Deleted Item!", "OK");
                    await ShowInterstitialAsync();
                }
                else
                {
                    await dialogService.DisplayConfirmAsync("Could not delete item", "This is a known bug being worked on. Click the save button and then force quit: " + item.Trigger, "OK");
                }
            }
            catch (Exception e)
            {
                await dialogService.DisplayConfirmAsync("Error", "Please restart the app to ensure sync: " + e.Message, "OK");
            }
            
        }

        /// <summary>
        /// Writes the whole dict as JSON to DictPath, replacing the previous file, then confirms
        /// and may show an interstitial. A failure is only reported; dict in memory is unchanged
        /// either way. The start-up migration also calls this.
        /// </summary>
        async Task SaveDictAsync()
        {
            try
            {
                string serialized = JsonSerializer.Serialize(dict);
                await File.WriteAllTextAsync(DictPath, serialized);
                await dialogService.DisplayConfirmAsync("Success!", "File saved successfully to cache. Make sure to backup your data through the export feature!", "OK");
                await ShowInterstitialAsync();
            }
            catch(Exception e)
            {
                await dialogService.DisplayConfirmAsync("An error occurred!", e.Message, "OK");
            }
        }
        /// <summary>
        /// Every command travels as a (command, match) tuple inside AcServiceMessage; this page
        /// sends "Add" and "Remove" through here and "Quit" with a null match from ForceQuit.
        /// </summary>
        void SendMessage(string cmd, Models.Match value)
        {
            WeakReferenceMessenger.Default.Send(new AcServiceMessage((cmd,value)));
        }

        /// <summary>
        /// After consent, opens the system settings through acService and then quits, so the next
        /// launch reads the new activation state in OnInitializedAsync.
        /// </summary>
        async Task OpenSettings()
        {
            try
            {
                bool consent = await dialogService.DisplayConfirmAsync("Need consent!", "Please give consent for this app to use the AccessibilityService API", "I give consent!", "Nevermind");
                if(consent)
                {
                    acService.OpenSettings();
                    ForceQuit();
                }
            }
            catch(Exception e)
            {
                await dialogService.DisplayConfirmAsync("Error", e.Message, "OK");
            }
        }

        /// <summary>
        /// Sends "Quit" with a null match, then quits the MAUI application; nothing is saved here,
        /// so matches added since the last save are not written.
        /// </summary>
        void ForceQuit()
        {
            WeakReferenceMessenger.Default.Send(new AcServiceMessage(("Quit",null)));
            Microsoft.Maui.Controls.Application.Current.Quit();
        }

        /// <summary>
        /// n is one-based, 1 or 2 from the Copy buttons, and maps to textList[n - 1].
        /// </summary>
        async Task CopyTextAsync(int n)
        {
            await Clipboard.Default.SetTextAsync(textList[n-1]);
            await dialogService.DisplayConfirmAsync("Copied Text", "Copied the text :D", "OK");
        }


        //AD Region//

        private async Task LoadRewardedAsync(CancellationToken ct)
        {
            // Requests a rewarded ad every 30 seconds until one is loaded, then ends; each load
            // call runs on the main thread. With CancellationToken.None, the loop ends only
            // through the loaded check.
            while(!ct.IsCancellationRequested)
            {
                if(CrossMauiMTAdmob.Current.IsRewardedLoaded())
                {
                    break;
                }
                await MainThread.InvokeOnMainThreadAsync(() => CrossMauiMTAdmob.Current.LoadRewarded("<REWARDED_AD_UNIT_ID>"));
                await Task.Delay(TimeSpan.FromSeconds(30));
            }
        }

        /// <summary>
        /// Shows the rewarded ad only when one is loaded, and then resets canShowAd so no
        /// interstitial follows before the next minute tick.
        /// </summary>
        private async Task ShowRewardedAsync()
        {
            if(CrossMauiMTAdmob.Current.IsRewardedLoaded())
            {
                await MainThread.InvokeOnMainThreadAsync(() => CrossMauiMTAdmob.Current.ShowRewarded());
                Interlocked.Exchange(ref canShowAd,0);
            }
        }

        /// <summary>
        /// Loads an interstitial whenever none is loaded, then after each one-minute wait adds one
        /// to canShowAd. Example: two and a half minutes after start canShowAd is 2; a show resets
        /// it to 0, and the next show needs another full tick.
        /// </summary>
        private async Task LoadInterstitialAsync(CancellationToken ct)
        {
            while(!ct.IsCancellationRequested)
            {
                if(!CrossMauiMTAdmob.Current.IsInterstitialLoaded())
                {
                    await MainThread.InvokeOnMainThreadAsync(() => CrossMauiMTAdmob.Current.LoadInterstitial("<INTERSTITIAL_AD_UNIT_ID>"));
                }
                await Task.Delay(TimeSpan.FromMinutes(1));
                Interlocked.Increment(ref canShowAd);
            }
        }
        /// <summary>
        /// Shows a notice and then an interstitial only when at least one minute tick has passed
        /// since start or the last ad and one is loaded; the counter then returns to zero. Called
        /// after adding, removing, saving and processing.
        /// </summary>
        private async Task ShowInterstitialAsync()
        {
            if(Interlocked.Read(ref canShowAd) >=1 && CrossMauiMTAdmob.Current.IsInterstitialLoaded())
            {
                await dialogService.DisplayConfirmAsync("Time for an ad!", "Your work was processed, and you've used the app for a long time! An interstitial ad will be shown!", "OK");
                await MainThread.InvokeOnMainThreadAsync(() => CrossMauiMTAdmob.Current.ShowInterstitial());
                Interlocked.Exchange(ref canShowAd, 0);
            }
        }

        /// <summary>
        /// After a yes, shows the rewarded ad if one is loaded, then clears notRewarded and stores
        /// it under the key read at start-up, so the locked checkboxes are enabled on the next
        /// render and after restarts.
        /// </summary>
        private async Task UnlockAllAsync()
        {
            if(await dialogService.DisplayConfirmAsync("Unlock", "Do you want to watch an ad to unlock all features? (Reset again if uninstalled)", "Yes", "No"))
            {
                await ShowRewardedAsync();
                notRewarded = false;
                Preferences.Set("notRewarded", notRewarded);
                await dialogService.DisplayConfirmAsync("Unlocked forever!", "Thank you for supporting us! 💙", "OK");
            }
        }

        #region Process Region
        /// <summary>
        /// On the Basic panel, compare and length compare read both texts, while contains, replace
        /// and case changes act on textList[index - 1] in that order; with both case boxes checked,
        /// lower case wins. On the Discord panel, each checked wrapper wraps the result of the one
        /// before. Errors are reported, and the ad check and the reset of processing run either
        /// way.
        /// </summary>
        async Task Process()
        {
            // processing and processCount change before any await, so a render during a pending
            // await shows the spinner and a disabled button.
            processing = true;
            processCount++;
            try{
                if(Tabs.ActivePanelIndex == 0)
                {
                    if(compare)
                    {
                        // With ignoreCase, comparisons are ordinal and case-insensitive: "ABC"
                        // equals "abc", and no culture rules apply.
                        compareResult = textList[0].Equals(textList[1], ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal);
                    }
                    if(lengthCompare)
                    {
                        lengthCompareResult = textList[0].Length == textList[1].Length;
                    }
                    if(contains)
                    {
                        // An empty containsText always yields true.
                        containsResult = textList[index-1].Contains(containsText ,ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal);
                    }
                    if(replace)
                    {
                        // An empty replaceText makes String.Replace throw ArgumentException, which
                        // the catch reports; the text is left unchanged.
                        textList[index - 1] = textList[index - 1].Replace(replaceText, replaceWithText, ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal);
                    }

                    if(toUpper)
                    {
                        // ToUpper and ToLower use the current culture.
                        textList[index - 1] = textList[index - 1].ToUpper();
                    }
                    if(toLower)
                    {
                        textList[index - 1] = textList[index - 1].ToLower();
                    }

                }
                else
                {
                    // Wrappers apply in this order, each around the previous result: with Bold and
                    // Italic checked, "hi" becomes "**hi**" and then "***hi***".
                    if(makeBold)
                    {
                        textList[index - 1] = $"**{textList[index - 1]}**";
                    }
                    if(makeItalic)
                    {
                        textList[index - 1] = $"*{textList[index - 1]}*";
                    }
                    if(makeUnderline)
                    {
                        textList[index - 1] = $"__{textList[index - 1]}__";
                    }
                    if(makeStrike)
                    {
                        textList[index - 1] = $"~~{textList[index - 1]}~~";
                    }
                    if(makeSpoiler)
                    {
                        textList[index - 1] = $"||{textList[index - 1]}||";
                    }
                    if(makeCode)
                    {
                        textList[index - 1] = $"```{textList[index - 1]}```";
                    }
                    if(makeQuote)
                    {
                        // Quote only prefixes the text; nothing is appended.
                        textList[index - 1] = $">>>{textList[index - 1]}";
                    }
                    if(addTimeStamp)
                    {
                        // date + timeSpan is null when either picker is empty, so .Value throws
                        // and the catch reports it. The sum becomes a DateTimeOffset using the
                        // local offset for non-UTC values and is appended as a <t:seconds:f> tag;
                        // a sum one day after the Unix epoch in a zero-offset zone gives
                        // <t:86400:f>.
                        textList[index - 1] = $"{textList[index - 1]} <t:{((DateTimeOffset)(date + timeSpan).Value).ToUnixTimeSeconds().ToString()}:f>";
                    }
                    
                }
            }
            catch(Exception e)
            {
                await dialogService.DisplayConfirmAsync("Error", e.Message, "OK");
            }
            
            await ShowInterstitialAsync();
            processing = false;
        }
        
        /// <summary>
        /// Turns strftime-style tokens into .NET custom format text by plain, case-sensitive
        /// replacement; "%d/%m/%Y %H:%M" becomes "dd/MM/yyyy HH:mm". No replacement text contains
        /// %, so the order of the steps cannot create new tokens, and unknown tokens stay as they
        /// are.
        /// </summary>
        static string GetTheRealFormat(string format)
        {
            format = format.Replace("%Y", "yyyy");
            format = format.Replace("%m", "MM");
            format = format.Replace("%b", "MMM");
            format = format.Replace("%B", "MMMM");
            format = format.Replace("%h", "MMM");
            format = format.Replace("%d", "dd");
            format = format.Replace("%e", "d");
            format = format.Replace("%a", "ddd");
            format = format.Replace("%A", "dddd");
            // %j, %w and %u are replaced with today's numbers when converting, not when expanding:
            // day of year, and day of week with Sunday as 0 for %w and Sunday as 1 up to Saturday
            // as 7 for %u.
            format = format.Replace("%j", DateTime.Now.DayOfYear.ToString());
            format = format.Replace("%w", ((int)DateTime.Now.DayOfWeek).ToString());
            format = format.Replace("%u", ((int)DateTime.Now.DayOfWeek+1).ToString());
            format = format.Replace("%D", "MM/dd/yyyy");
            format = format.Replace("%F", "yyyy-MM-dd");
            format = format.Replace("%H", "HH");
            format = format.Replace("%I", "hh");
            format = format.Replace("%p", "tt");
            format = format.Replace("%M", "mm");
            format = format.Replace("%S", "ss");
            format = format.Replace("%R", "HH:mm");
            format = format.Replace("%T", "HH:mm:ss");
            format = format.Replace("%r", "hh:mm:ss tt");
            return format;
        }
        #endregion
    }
}
