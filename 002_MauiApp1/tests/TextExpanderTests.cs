/*
 * Drives Index through its UI and checks three kinds of effect: the dialogs it opens, the
 * "[accessibility service]" lines it writes to the console, and the JSON files it writes to app
 * data. Answer calls must follow the order in which the page opens its dialogs, since each one
 * waits for its title. Apart from the consent test, each test switches the service on before
 * Start, so the page opens without the consent prompt.
 */
using System.Text.Json;
using MauiApp1.Models;

public class TextExpanderTests : AppTest
{
    [Fact]
    public void ConsentSwitchesTheServiceOnAndQuits()
    {
        Start();
        Click("Consent And Open Settings");
        Answer("Need consent!", "I give consent!");
        Assert.True(new MauiApp1.CheckIfActivated().IsActivated());
        Assert.Equal(1, app.Quits);
        Assert.Contains("[accessibility service] Quit", console.ToString());

        // A second Start renders a new Index; with the service now active, the consent button is
        // gone.
        Start();
        // Waiting for the save button makes sure the page has rendered before its markup is
        // checked.
        Button("Make sure to save!");
        Assert.DoesNotContain("Consent And Open Settings", cut.Markup);
    }

    [Fact]
    public void AddKeywordWithAndWithoutVarAndRejectEmptyValues()
    {
        SwitchServiceOn();
        Start();
        // Pressing Add with both fields empty only raises the "Empty values" dialog and adds
        // nothing.
        Click("Add");
        Answer("Empty values", "OK");

        Field("Key").Change(":omw");
        Field("Value").Change("On my way");
        Click("Add");
        Field("Key").Change(":now");
        Field("Value").Change("{{now}}");
        Field("Var name").Change("now");
        Field("Var type").Change("date");
        // An espanso strftime-style format that Index converts into a .NET format when saving; the
        // expected result is below.
        Field("Format").Change("%Y-%m-%d %e %b %B %h %a %A %D %F %H:%M:%S %I %p %R %T %r %j %w");
        Click("Add");

        cut.WaitForAssertion(() => Assert.Equal(2, cut.FindAll("button").Count(b => b.TextContent.Trim() == "Delete")));
        Assert.Contains("[accessibility service] Add :omw", console.ToString());
        Assert.Contains("[accessibility service] Add :now", console.ToString());
        Click("Make sure to save!");
        Answer("Success!", "OK");
        // The saved file is a dictionary keyed by trigger.
        var saved = JsonSerializer.Deserialize<Dictionary<string, Match>>(File.ReadAllText(AppData("keywords.json")))!;
        Assert.Equal("On my way", saved[":omw"].Replace);
        var omw = saved[":omw"].Vars.Single();
        // A keyword added without var data still gets one Var, whose name, type and format are all
        // null.
        Assert.All(new[] { omw.Name, omw.Type, omw.Params.Format }, Assert.Null);
        var date = saved[":now"].Vars.Single();
        // %j and %w are not turned into format tokens but into the current day of year and day of
        // week. On day 45, a Wednesday, they end as "45 3"; DayOfYear has no padding, and Sunday
        // counts as 0.
        string today = $"{DateTime.Now.DayOfYear} {(int)DateTime.Now.DayOfWeek}";
        // Worked mapping: %Y→yyyy, %m→MM, %d→dd, %e→d, %b and %h→MMM, %B→MMMM, %a→ddd, %A→dddd,
        // %D→MM/dd/yyyy, %F→yyyy-MM-dd, %I→hh, %p→tt, %R→HH:mm, %T→HH:mm:ss, %r→hh:mm:ss tt.
        Assert.Equal(("now", "date", "yyyy-MM-dd d MMM MMMM MMM ddd dddd MM/dd/yyyy yyyy-MM-dd HH:mm:ss hh tt HH:mm HH:mm:ss hh:mm:ss tt " + today),
            (date.Name, date.Type, date.Params.Format));
    }

    [Fact]
    public void SavedKeywordsAreReadBackAndDeleted()
    {
        SwitchServiceOn();
        // Written before Start so that Index loads it on initialisation and reports each keyword
        // to the service with an "Add" line.
        File.WriteAllText(AppData("keywords.json"), """{":a":{"Trigger":":a","Replace":"alpha","Vars":[]},":b":{"Trigger":":b","Replace":"beta","Vars":[]}}""");
        Start();
        cut.WaitForAssertion(() => Assert.Contains("beta", cut.Markup));
        Assert.Contains("[accessibility service] Add :a", console.ToString());

        // The first Delete removes :a, as the "Remove :a" line below confirms.
        cut.FindAll("button").Where(b => b.TextContent.Trim() == "Delete").First().Click();
        Answer("Deleted", "OK");
        Assert.Contains("[accessibility service] Remove :a", console.ToString());
        Click("Make sure to save!");
        Answer("Success!", "OK");

        // A fresh start reads the saved file back, so only beta remains.
        Start();
        cut.WaitForAssertion(() => Assert.Contains("beta", cut.Markup));
        Assert.DoesNotContain("alpha", cut.Markup);
    }

    [Fact]
    public void OldKeywordFileInCacheIsMigratedToAppData()
    {
        SwitchServiceOn();
        // A keyword file left in the cache directory is moved on start. The dialogs come in this
        // order: "Success!", then "Migrated successfully!". Afterwards the old file is gone, a
        // .oldbackup copy sits in app data, and keywords.json holds its entries.
        string old = Path.Combine(Microsoft.Maui.Storage.FileSystem.Current.CacheDirectory, "keywords.json");
        File.WriteAllText(old, """{":old":{"Trigger":":old","Replace":"from cache","Vars":[]}}""");
        Start();
        Answer("Success!", "OK");
        Answer("Migrated successfully!", "OK");
        Assert.False(File.Exists(old));
        Assert.True(File.Exists(AppData("keywords.json.oldbackup")));
        Assert.Contains("from cache", File.ReadAllText(AppData("keywords.json")));
        cut.WaitForAssertion(() => Assert.Contains("from cache", cut.Markup));
    }

    /// <summary>
    /// Writes the config under Root and queues its path, with a newline, on Console.In for the file
    /// picker. It then answers the three dialogs in order and returns the text of the last one,
    /// which carries the skipped count.
    /// </summary>
    string Import(string format, string content)
    {
        string file = Path.Combine(AppTest.Root, "config." + format);
        File.WriteAllText(file, content);
        Console.SetIn(new StringReader(file + "\n"));
        Click("Import");
        Answer("Warning!", "Proceed");
        Answer("Choose format!", format == "json" ? "Json" : "Yml");
        return Answer("Import successful!", "OK");
    }

    [Fact]
    public void ImportJsonConfig()
    {
        SwitchServiceOn();
        Start();
        // A null Vars list is accepted. The global var ends in global.json, and the service is
        // told how many globals there are.
        string message = Import("json", """{"matches":[{"Trigger":":hi","Replace":"hello","Vars":null}],"global_vars":[{"Name":"g","Type":"echo","Params":{"Echo":"x"}}]}""");
        Assert.Contains("Skipped: 0", message);
        cut.WaitForAssertion(() => Assert.Contains("hello", cut.Markup));
        Assert.Contains("\"Echo\":\"x\"", File.ReadAllText(AppData("global.json")));
        Assert.Contains("[accessibility service] 1 globals", console.ToString());
    }

    [Fact]
    public void ImportEspansoYamlSkipsAndCountsUnsupportedVarTypes()
    {
        SwitchServiceOn();
        Start();
        // Four matches. :sh uses the unsupported shell type and is the one skipped. :nulled has no
        // replace and is not added, yet it is not counted in Skipped. :plain has no vars and is
        // added. The extra word key does not stop the import.
        string message = Import("yml", """
            matches:
              - trigger: ":date"
                replace: "{{today}}"
                word: true
                vars:
                  - name: today
                    type: date
                    params:
                      format: "%d/%m/%Y"
              - trigger: ":sh"
                replace: "{{out}}"
                vars:
                  - name: out
                    type: shell
                    params:
                      cmd: "echo hi"
              - trigger: ":nulled"
                vars:
                  - name: e
                    type: echo
              - trigger: ":plain"
            global_vars:
              - name: me
                type: echo
                params:
                  echo: "Me"
            """);
        Assert.Contains("Skipped: 1", message);
        cut.WaitForAssertion(() => Assert.Contains("{{today}}", cut.Markup));
        Assert.DoesNotContain("{{out}}", cut.Markup);
        Assert.Contains("[accessibility service] Add :plain", console.ToString());
        Assert.DoesNotContain("Add :nulled", console.ToString());
        Click("Make sure to save!");
        Answer("Success!", "OK");
        var saved = JsonSerializer.Deserialize<Dictionary<string, Match>>(File.ReadAllText(AppData("keywords.json")))!;
        // The espanso format "%d/%m/%Y" is stored as "dd/MM/yyyy".
        Assert.Equal("dd/MM/yyyy", saved[":date"].Vars[0].Params.Format);
        Assert.Equal("Me", JsonSerializer.Deserialize<List<Var>>(File.ReadAllText(AppData("global.json")))![0].Params.Echo);
    }

    [Fact]
    public void ExportAsJsonAndYamlThroughTheFileSaver()
    {
        SwitchServiceOn();
        File.WriteAllText(AppData("keywords.json"), """{":a":{"Trigger":":a","Replace":"alpha","Vars":[]}}""");
        File.WriteAllText(AppData("global.json"), """[{"Name":"g","Type":"echo","Params":{"Echo":"x"}}]""");
        Start();
        cut.WaitForAssertion(() => Assert.Contains("alpha", cut.Markup));
        string folder = Directory.CreateDirectory(Path.Combine(AppTest.Root, "export")).FullName;
        foreach (var (button, file) in new[] { ("Json", "ttconfig.json"), ("Yml", "ttconfig.yml") })
        {
            // Each export reads the target folder from Console.In, so a path is queued before
            // every click.
            Console.SetIn(new StringReader(folder + "\n"));
            Click("Export");
            Answer("Choose format!", button);
            Answer("Export successful!", "OK");
        }
        // The JSON export has the DictWrapper shape, while the YAML export uses espanso's
        // lowercase keys.
        var json = JsonSerializer.Deserialize<DictWrapper>(File.ReadAllText(Path.Combine(folder, "ttconfig.json")))!;
        Assert.Equal(("alpha", "x"), (json.matches[0].Replace, json.global_vars[0].Params.Echo));
        string yaml = File.ReadAllText(Path.Combine(folder, "ttconfig.yml"));
        Assert.Contains("trigger: :a", yaml);
        Assert.Contains("global_vars:", yaml);

        // A blank line gives the saver no folder, and the export ends in an Error dialog that
        // mentions cancellation.
        Console.SetIn(new StringReader("\n"));
        Click("Export");
        Answer("Choose format!", "Json");
        Assert.Contains("cancelled", Answer("Error", "OK"));
    }

    [Fact]
    public void ForceQuitTellsTheServiceAndQuits()
    {
        SwitchServiceOn();
        Start();
        Click("Force Quit App");
        Assert.Equal(1, app.Quits);
        Assert.Contains("[accessibility service] Quit", console.ToString());
    }
}
