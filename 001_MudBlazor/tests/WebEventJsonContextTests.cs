/*
 * Round-trips every Blazor web event args type through MudBlazor's WebEventJsonContext, once with
 * the context's default options and once with JsonSerializerDefaults.Web options, and requires
 * each value to come back as the same runtime type with equal members. Further tests pin three
 * behaviours. A ChangeEventArgs.Value reads back as a JsonElement. A converter placed in the
 * options replaces the context's contract only for that exact type. A type the context does not
 * hold has no type info and makes serialization throw.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using ErrorEventArgs = Microsoft.AspNetCore.Components.Web.ErrorEventArgs;

public class WebEventJsonContextTests
{
    /// <summary>
    /// Each touch point gets its own Identifier and non-zero coordinates; the fractional ScreenX
    /// would fail the comparison if a double were narrowed on the way through.
    /// </summary>
    static TouchPoint Point(long id) => new() { Identifier = id, ScreenX = 1.5, ScreenY = 2, ClientX = 3, ClientY = 4, PageX = 5, PageY = 6 };

    /// <summary>
    /// Sets every MouseEventArgs member to a non-default value, including negative movement, and
    /// returns the same instance so it can wrap a derived event inside the array initializer.
    /// </summary>
    static T Mouse<T>(T e) where T : MouseEventArgs
    {
        e.Detail = 2; e.ScreenX = 1.5; e.ScreenY = 2.5; e.ClientX = 3; e.ClientY = 4; e.OffsetX = 5; e.OffsetY = 6; e.PageX = 7; e.PageY = 8;
        e.MovementX = -1; e.MovementY = -2; e.Button = 1; e.Buttons = 3; e.CtrlKey = true; e.ShiftKey = true; e.AltKey = true; e.MetaKey = true; e.Type = "click";
        return e;
    }

    /// <summary>
    /// Typed object so that each element's runtime type, not a common base, selects its metadata.
    /// ChangeEventArgs keeps Value null because a non-null Value reads back as a JsonElement and
    /// would not compare equal. The empty ChangedTouches covers an empty array.
    /// </summary>
    static readonly object[] Events =
    [
        new EventArgs(),
        new ChangeEventArgs { Value = null },
        new ClipboardEventArgs { Type = "paste" },
        Mouse(new DragEventArgs { DataTransfer = new DataTransfer { DropEffect = "copy", EffectAllowed = "all", Files = ["a.txt", "b.png"], Items = [new DataTransferItem { Kind = "file", Type = "text/plain" }], Types = ["Files"] } }),
        new ErrorEventArgs { Message = "boom", Filename = "app.js", Lineno = 12, Colno = 7, Type = "error" },
        new FocusEventArgs { Type = "focus" },
        new KeyboardEventArgs { Key = "a", Code = "KeyA", Location = 1, Repeat = true, CtrlKey = true, ShiftKey = true, AltKey = true, MetaKey = true, Type = "keydown", IsComposing = true },
        Mouse(new MouseEventArgs()),
        Mouse(new PointerEventArgs { PointerId = 9, Width = 2.5f, Height = 3.5f, Pressure = 0.5f, TiltX = 10, TiltY = 20, PointerType = "pen", IsPrimary = true }),
        new ProgressEventArgs { LengthComputable = true, Loaded = 50, Total = 100, Type = "progress" },
        new TouchEventArgs { Detail = 1, Touches = [Point(1), Point(2)], TargetTouches = [Point(3)], ChangedTouches = [], CtrlKey = true, ShiftKey = true, AltKey = true, MetaKey = true, Type = "touchstart" },
        Mouse(new WheelEventArgs { DeltaX = 1.5, DeltaY = -2, DeltaZ = 3, DeltaMode = 1 }),
    ];

    [Fact]
    public void EveryEventTypeComesBackWithItsValues()
    {
        // The context's own options serialize through the fast handlers; browser-style camelCase
        // options through the property metadata. Both read back through the property metadata.
        foreach (var context in new[] { new WebEventJsonContext(), new WebEventJsonContext(new JsonSerializerOptions(JsonSerializerDefaults.Web)) })
        {
            foreach (var value in Events)
            {
                // Passing value.GetType() rather than object makes the context look up the derived
                // type's contract, so members of, say, WheelEventArgs are written.
                string json = JsonSerializer.Serialize(value, value.GetType(), context);
                object? back = JsonSerializer.Deserialize(json, value.GetType(), context);
                // IsType needs the exact type, so reading back a WheelEventArgs as a plain
                // MouseEventArgs would fail here.
                Assert.IsType(value.GetType(), back);
                Assert.Equivalent(value, back, strict: true);
            }
        }

        // Hand-written camelCase JSON with only three members; every other member stays at its
        // default, and clientX 3.5 must land in ClientX.
        var mouse = JsonSerializer.Deserialize("""{"clientX":3.5,"ctrlKey":true,"type":"click"}""", new WebEventJsonContext(new JsonSerializerOptions(JsonSerializerDefaults.Web)).MouseEventArgs)!;
        Assert.Equal((3.5, true, "click"), (mouse.ClientX, mouse.CtrlKey, mouse.Type));
    }

    [Fact]
    public void ChangeEventValueComesBackAsJsonElement()
    {
        var context = new WebEventJsonContext();
        // Value is typed object, so the reader has no concrete type to build and hands back the
        // raw JsonElement; GetString then yields "typed".
        var back = JsonSerializer.Deserialize(JsonSerializer.Serialize(new ChangeEventArgs { Value = "typed" }, context.ChangeEventArgs), context.ChangeEventArgs)!;
        Assert.Equal("typed", Assert.IsType<JsonElement>(back.Value).GetString());
    }

    /// <summary>
    /// Writes a MouseEventArgs as just its Button number and reads a bare number back into Button,
    /// dropping every other member.
    /// </summary>
    sealed class MouseAsButton : JsonConverter<MouseEventArgs>
    {
        public override MouseEventArgs Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options) => new() { Button = reader.GetInt64() };
        public override void Write(Utf8JsonWriter writer, MouseEventArgs value, JsonSerializerOptions options) => writer.WriteNumberValue(value.Button);
    }

    [Fact]
    public void ConverterInOptionsReplacesTheGeneratedContract()
    {
        var context = new WebEventJsonContext(new JsonSerializerOptions { Converters = { new MouseAsButton() } });
        // ClientX 9 is lost, so the whole output is "4", which proves the converter ran instead of
        // the context's contract.
        Assert.Equal("4", JsonSerializer.Serialize(new MouseEventArgs { Button = 4, ClientX = 9 }, context.MouseEventArgs));
        Assert.Equal(7, JsonSerializer.Deserialize("7", context.MouseEventArgs)!.Button);
        // Only the exact type is replaced: a derived event keeps its generated contract.
        Assert.Contains("\"Button\":4", JsonSerializer.Serialize(new WheelEventArgs { Button = 4 }, typeof(WheelEventArgs), context));
    }

    [Fact]
    public void TypeTheContextDoesNotHoldThrows()
    {
        var context = new WebEventJsonContext();
        // Uri is not in the context, so the lookup returns null rather than throwing; the two
        // calls below do throw, even though "{}" is well-formed JSON.
        Assert.Null(context.GetTypeInfo(typeof(Uri)));
        Assert.Throws<InvalidOperationException>(() => JsonSerializer.Serialize(new Uri("http://localhost/"), typeof(Uri), context));
        Assert.Throws<InvalidOperationException>(() => JsonSerializer.Deserialize("{}", typeof(DateTimeOffset), context));
    }
}
