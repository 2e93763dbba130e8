/*
 * Covers the Tools tabs. The Basic tab compares texts and changes the chosen one; the Discord tab
 * adds markdown wrappers and timestamps. Other tests cover copying to the clipboard, unlocking the
 * locked options through a rewarded-ad dialog, and the interstitial prompt once a minute has
 * passed. Box reads MudCheckBox state from the component instance, Check changes the checkbox
 * input, and Text reads a field's current value.
 */
using MudBlazor;
using Microsoft.Maui.Storage;

public class ToolsTests : AppTest
{
    void OpenTools()
    {
        Start();
        cut.WaitForElements(".mud-tab").First(t => t.TextContent.Trim() == "Tools").Click();
    }

    void Tab(string text) => cut.FindAll(".mud-tab").Single(t => t.TextContent.Trim() == text).Click();

    /// <summary>
    /// Going through the component instance gives its actual Value and Disabled, not what the
    /// markup shows.
    /// </summary>
    MudCheckBox<bool> Box(string label) => cut.FindComponents<MudCheckBox<bool>>().Single(c => c.Instance.Label == label).Instance;

    void Check(string label, bool value = true) => CheckBox(label).Change(value);

    /// <summary>
    /// An input holds its text in the value attribute, a textarea in its content.
    /// </summary>
    string Text(int n) => Field($"Text {n}").GetAttribute("value") ?? Field($"Text {n}").TextContent;

    [Fact]
    public void BasicToolsCompareAndChangeTheChosenText()
    {
        OpenTools();
        Field("Text 1").Change("Hello World");
        Field("Text 2").Change("hello world");
        // "Hello World" and "hello world" both have 11 characters, so the lengths match while the
        // texts, compared with case, do not.
        Check("Compare Length");
        Click("Process");
        Assert.False(Box("Is Text Equal").Value);
        Assert.True(Box("Is Length Equal").Value);

        Check("Ignore Case");
        Check("Replace");
        Field("Replace").Change("WORLD");
        Field("Replace with?").Change("there");
        Check("To Upper");
        Field("Process on text number").Change("2");
        // Only text 2 changes: "WORLD" matches "world" despite its case, and the result is
        // upper-cased to "HELLO THERE".
        Click("Process");
        Assert.True(Box("Is Text Equal").Value);
        Assert.Equal("HELLO THERE", Text(2));
        Assert.Equal("Hello World", Text(1));

        Check("To Lower");
        Field("Process on text number").Change("1");
        // With Replace and To Upper still checked, text 1 becomes "hello there"; three Process
        // clicks give the count of 3.
        Click("Process");
        Assert.Equal("hello there", Text(1));
        Assert.Contains("PROCESS COUNT: 3", cut.Markup);
    }

    [Fact]
    public void MarkdownWrappersNestInTheirOrder()
    {
        // Setting notRewarded to false makes the locked Underline and Strikethrough options usable
        // without the unlock dialog.
        Preferences.Set("notRewarded", false);
        OpenTools();
        Tab("Discord (& Markdown)");
        Field("Text 1").Change("hi");
        foreach (var box in new[] { "Italic", "Underline", "Strikethrough", "Spoilers", "Code Block", "Quote" })
        {
            Check(box);
        }
        Click("Process");
        // Bold is on by default, so "hi" becomes ***hi***; each further wrapper encloses the
        // previous one, and the quote marker >>> ends up outermost.
        Assert.Equal(">>>```||~~__***hi***__~~||```", Text(1));
    }

    [Fact]
    public void TimestampNeedsAPickedDateAndTime()
    {
        OpenTools();
        Tab("Discord (& Markdown)");
        Field("Text 2").Change("at");
        Field("Process on text number").Change("2");
        // Bold is unchecked so that the result holds only the timestamp.
        Check("Bold", false);
        Check("Add timestamp");
        Click("Process");
        Answer("Error", "OK");

        // Picker changes go through InvokeAsync so the callbacks run on the renderer's dispatcher.
        cut.InvokeAsync(() => cut.FindComponent<MudDatePicker>().Instance.DateChanged.InvokeAsync(new DateTime(2026, 12, 24)));
        cut.InvokeAsync(() => cut.FindComponent<MudTimePicker>().Instance.TimeChanged.InvokeAsync(new TimeSpan(18, 30, 0)));
        Click("Process");
        // The picked date and time are local, and the tag carries their Unix seconds with the f
        // style.
        long seconds = new DateTimeOffset(new DateTime(2026, 12, 24, 18, 30, 0)).ToUnixTimeSeconds();
        Assert.Equal($"at <t:{seconds}:f>", Text(2));
    }

    [Fact]
    public void CopyPutsEachTextOnTheClipboard()
    {
        OpenTools();
        Field("Text 1").Change("one");
        Field("Text 2").Change("two");
        string clipboard = Path.Combine(AppTest.Root, "clipboard.txt");
        Click("Copy 1");
        Answer("Copied Text", "OK");
        Assert.Equal("one", File.ReadAllText(clipboard));
        Click("Copy 2");
        Answer("Copied Text", "OK");
        Assert.Equal("two", File.ReadAllText(clipboard));
    }

    [Fact]
    public void UnlockingEnablesTheLockedOptionsForGood()
    {
        OpenTools();
        // At first Contains is locked while Replace is not; on the Discord tab Underline and
        // Strikethrough are locked while Italic is not.
        Assert.True(Box("Contains").Disabled);
        Assert.False(Box("Replace").Disabled);
        Tab("Discord (& Markdown)");
        Assert.True(Box("Underline").Disabled && Box("Strikethrough").Disabled);
        Assert.False(Box("Italic").Disabled);

        Click("Unlock features");
        Answer("Unlock", "Yes");
        Answer("Unlocked forever!", "OK");
        Assert.Contains("[ad stand-in] rewarded ad shown", console.ToString());
        Assert.False(Box("Underline").Disabled || Box("Strikethrough").Disabled);
        Tab("Basic");
        Check("Contains");
        Field("Contains what?").Change("ell");
        Field("Text 1").Change("Hello");
        Click("Process");
        Assert.True(Box("Contains the word specified").Value);

        // A new render still has everything unlocked and the unlock button disabled, so the unlock
        // lasts beyond one page instance.
        OpenTools();
        Assert.False(Box("Contains").Disabled);
        Assert.True(Button("Unlock features").HasAttribute("disabled"));
    }

    [Fact]
    public async Task InterstitialPromptComesOnceAMinuteHasPassed()
    {
        OpenTools();
        Click("Process");
        Assert.DoesNotContain("Time for an ad!", cut.Markup);

        // 62 seconds is just over the minute the prompt waits for; the Process click right after
        // the ad shows no prompt again.
        await Task.Delay(TimeSpan.FromSeconds(62));
        Click("Process");
        Answer("Time for an ad!", "OK");
        cut.WaitForAssertion(() => Assert.Contains("[ad stand-in] interstitial ad shown", console.ToString()));
        Click("Process");
        Assert.DoesNotContain("Time for an ad!", cut.Markup);
    }
}
