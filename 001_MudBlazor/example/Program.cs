// Reads an event type name and that event's JSON (camelCase, as a browser sends it; from the
// second argument or standard input), and prints what WebEventJsonContext gives back, serialized again.
using System.Text.Json;
using System.Text.Json.Serialization.Metadata;
using MudBlazor;

if (args.Length == 0)
{
    Console.Error.WriteLine("usage: MudBlazor.Example <EventTypeName> [json]   e.g. MouseEventArgs '{\"clientX\":3}'");
    return 2;
}

var context = new WebEventJsonContext(new JsonSerializerOptions(JsonSerializerDefaults.Web));
if (typeof(WebEventJsonContext).GetProperty(args[0])?.GetValue(context) is not JsonTypeInfo typeInfo)
{
    Console.Error.WriteLine($"The context holds no type named {args[0]}.");
    return 1;
}

string json = args.Length > 1 ? args[1] : Console.In.ReadToEnd();
object? value = JsonSerializer.Deserialize(json, typeInfo);
// The context reads ChangeEventArgs.Value as a JsonElement but holds no contract to write one back,
// so the writing options ask the context first and then the reflection resolver.
var writing = new JsonSerializerOptions(context.Options) { TypeInfoResolver = JsonTypeInfoResolver.Combine(context, new DefaultJsonTypeInfoResolver()) };
Console.WriteLine(JsonSerializer.Serialize(value, writing.GetTypeInfo(typeInfo.Type)));
return 0;
