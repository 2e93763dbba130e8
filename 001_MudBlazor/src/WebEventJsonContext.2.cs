namespace MudBlazor
{
    using System.Text.Json.Serialization;

    [JsonSerializable(typeof(global::System.EventArgs))]
    [JsonSerializable(typeof(global::Microsoft.AspNetCore.Components.ChangeEventArgs))]
    [JsonSerializable(typeof(global::Microsoft.AspNetCore.Components.Web.ClipboardEventArgs))]
    [JsonSerializable(typeof(global::Microsoft.AspNetCore.Components.Web.DragEventArgs))]
    [JsonSerializable(typeof(global::Microsoft.AspNetCore.Components.Web.ErrorEventArgs))]
    [JsonSerializable(typeof(global::Microsoft.AspNetCore.Components.Web.FocusEventArgs))]
    [JsonSerializable(typeof(global::Microsoft.AspNetCore.Components.Web.KeyboardEventArgs))]
    [JsonSerializable(typeof(global::Microsoft.AspNetCore.Components.Web.MouseEventArgs))]
    [JsonSerializable(typeof(global::Microsoft.AspNetCore.Components.Web.PointerEventArgs))]
    [JsonSerializable(typeof(global::Microsoft.AspNetCore.Components.Web.ProgressEventArgs))]
    [JsonSerializable(typeof(global::Microsoft.AspNetCore.Components.Web.TouchEventArgs))]
    [JsonSerializable(typeof(global::Microsoft.AspNetCore.Components.Web.WheelEventArgs))]
    internal sealed partial class WebEventJsonContext : JsonSerializerContext
    {
    }
}
