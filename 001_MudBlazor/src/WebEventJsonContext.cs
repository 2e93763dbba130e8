#pragma warning disable CS0618

using System;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;

namespace MudBlazor
{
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
    internal sealed partial class WebEventJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        /// <summary>
        /// Null until `EventArgs` is first read. The `??=` in the getter fills it once, and later
        /// reads return that same instance.
        /// </summary>
        private JsonTypeInfo<global::System.EventArgs>? _EventArgs;

        public JsonTypeInfo<global::System.EventArgs> EventArgs
        {
            // Passes `makeReadOnly: true` so the cached metadata is locked before anything else
            // can see it. A caller can then no longer add properties or change converters on this
            // shared instance.
            get => _EventArgs ??= Create_EventArgs(Options, makeReadOnly: true);
        }

        /// <summary>
        /// Builds the metadata for the base `EventArgs` type. A custom converter in the options
        /// wins. Otherwise the type is described as an object with no properties and a handler that
        /// writes it directly.
        /// </summary>
        private JsonTypeInfo<global::System.EventArgs> Create_EventArgs(JsonSerializerOptions options, bool makeReadOnly)
        {
            global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.EventArgs> jsonTypeInfo;
            // The `Count > 0` test skips the converter lookup entirely when no converters are
            // registered. A match replaces all of the default metadata below with a value-style
            // wrapper around that converter.
            if (options.Converters.Count > 0 && GetRuntimeProvidedCustomConverter(options, typeof(global::System.EventArgs)) is { } customConverter)
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<global::System.EventArgs>(options, customConverter);
            }
            else
            {
                var objectInfo = new JsonObjectInfoValues<global::System.EventArgs>
                {
                    // Deserialization uses this parameterless factory to create the instance
                    // before it assigns any properties.
                    ObjectCreator = static () => new global::System.EventArgs(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => EventArgsPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    NumberHandling = default,
                    SerializeHandler = EventArgsSerializeHandler
                };

                // The `PropertyMetadataInitializer` above is a callback that ignores its argument,
                // so the property list is built only when the serializer asks for it.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::System.EventArgs>(options, objectInfo);
            }
            // When `makeReadOnly` is false, the caller gets metadata that it can still adjust
            // before locking it itself. Every call in this class passes true.
            if (makeReadOnly)
            {
                jsonTypeInfo.MakeReadOnly();
            }
            return jsonTypeInfo;
        }

        /// <summary>
        /// Returns an empty array because `EventArgs` exposes no serializable properties. An
        /// `EventArgs` value therefore reads and writes as an empty object.
        /// </summary>
        private static JsonPropertyInfo[] EventArgsPropInit(JsonSerializerOptions options)
        {
            JsonPropertyInfo[] properties = Array.Empty<JsonPropertyInfo>();
            return properties;
        }

        /// <summary>
        /// Writes a null reference as JSON `null`. Any other instance is written as `{}`, for
        /// example `new EventArgs()` becomes `{}`, because there are no members to write between
        /// the start and end markers.
        /// </summary>
        private void EventArgsSerializeHandler(Utf8JsonWriter writer, global::System.EventArgs? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            writer.WriteStartObject();

            writer.WriteEndObject();
        }

        /// <summary>
        /// Holds the metadata for plain `object` values, such as the `object?` typed `Value` of
        /// `ChangeEventArgs`.
        /// </summary>
        private JsonTypeInfo<object>? _Object;

        public JsonTypeInfo<object> Object
        {
            get => _Object ??= Create_Object(Options, makeReadOnly: true);
        }

        /// <summary>
        /// Here `object` is treated as a single value, not as a type with properties. Without a
        /// custom converter it falls back to the library's built-in object converter, which handles
        /// whatever runtime value it is given.
        /// </summary>
        private JsonTypeInfo<object> Create_Object(JsonSerializerOptions options, bool makeReadOnly)
        {
            global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<object> jsonTypeInfo;
            if (options.Converters.Count > 0 && GetRuntimeProvidedCustomConverter(options, typeof(object)) is { } customConverter)
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<object>(options, customConverter);
            }
            else
            {
                // `JsonMetadataServices.ObjectConverter` is the library's stock converter for
                // `object`. It is used only when the check above found no user converter for
                // `object`.
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<object>(options, JsonMetadataServices.ObjectConverter);
            }
            if (makeReadOnly)
            {
                jsonTypeInfo.MakeReadOnly();
            }
            return jsonTypeInfo;
        }

        /// <summary>
        /// Holds the cached metadata for `ChangeEventArgs`, built on first read of the property
        /// below.
        /// </summary>
        private JsonTypeInfo<global::Microsoft.AspNetCore.Components.ChangeEventArgs>? _ChangeEventArgs;

        public JsonTypeInfo<global::Microsoft.AspNetCore.Components.ChangeEventArgs> ChangeEventArgs
        {
            get => _ChangeEventArgs ??= Create_ChangeEventArgs(Options, makeReadOnly: true);
        }

        /// <summary>
        /// Builds the `ChangeEventArgs` metadata. Unlike the other object types here, it sets
        /// `SerializeHandler` to null, so both reading and writing go through the property list
        /// from `ChangeEventArgsPropInit`.
        /// </summary>
        private JsonTypeInfo<global::Microsoft.AspNetCore.Components.ChangeEventArgs> Create_ChangeEventArgs(JsonSerializerOptions options, bool makeReadOnly)
        {
            global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Microsoft.AspNetCore.Components.ChangeEventArgs> jsonTypeInfo;
            if (options.Converters.Count > 0 && GetRuntimeProvidedCustomConverter(options, typeof(global::Microsoft.AspNetCore.Components.ChangeEventArgs)) is { } customConverter)
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<global::Microsoft.AspNetCore.Components.ChangeEventArgs>(options, customConverter);
            }
            else
            {
                var objectInfo = new JsonObjectInfoValues<global::Microsoft.AspNetCore.Components.ChangeEventArgs>
                {
                    ObjectCreator = static () => new global::Microsoft.AspNetCore.Components.ChangeEventArgs(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => ChangeEventArgsPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    NumberHandling = default,
                    SerializeHandler = null
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Microsoft.AspNetCore.Components.ChangeEventArgs>(options, objectInfo);
            }
            if (makeReadOnly)
            {
                jsonTypeInfo.MakeReadOnly();
            }
            return jsonTypeInfo;
        }

        /// <summary>
        /// Describes the single `Value` property. Because its type is `object?` and `Converter` is
        /// null, the converter is resolved from the options at use time. The null-forgiving `!` in
        /// the setter only silences nullable warnings, and a JSON `null` is still stored as null.
        /// </summary>
        private static JsonPropertyInfo[] ChangeEventArgsPropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[1];
            var info0 = new JsonPropertyInfoValues<object?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Microsoft.AspNetCore.Components.ChangeEventArgs),
                Converter = null,
                Getter = static obj => ((global::Microsoft.AspNetCore.Components.ChangeEventArgs)obj).Value,
                Setter = static (obj, value) => ((global::Microsoft.AspNetCore.Components.ChangeEventArgs)obj).Value = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Value",
                JsonPropertyName = null
            };
            // The property info is built against the same options as its parent type, so naming
            // policy and converters match. With `JsonPropertyName` null, the JSON name comes from
            // `Value` after any naming policy is applied.
            var property0 = JsonMetadataServices.CreatePropertyInfo<object?>(options, info0);
            properties[0] = property0;
            return properties;
        }

        /// <summary>
        /// Holds the cached metadata for `string`, used for string-typed members such as `Type` and
        /// `Kind`.
        /// </summary>
        private JsonTypeInfo<string>? _String;

        public JsonTypeInfo<string> String
        {
            get => _String ??= Create_String(Options, makeReadOnly: true);
        }

        /// <summary>
        /// Builds `string` metadata as a value type with the built-in string converter, unless the
        /// options supply a converter for `string`.
        /// </summary>
        private JsonTypeInfo<string> Create_String(JsonSerializerOptions options, bool makeReadOnly)
        {
            global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<string> jsonTypeInfo;
            if (options.Converters.Count > 0 && GetRuntimeProvidedCustomConverter(options, typeof(string)) is { } customConverter)
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<string>(options, customConverter);
            }
            else
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<string>(options, JsonMetadataServices.StringConverter);
            }
            if (makeReadOnly)
            {
                jsonTypeInfo.MakeReadOnly();
            }
            return jsonTypeInfo;
        }

        /// <summary>
        /// Holds the cached metadata for `ClipboardEventArgs`, created on first access.
        /// </summary>
        private JsonTypeInfo<global::Microsoft.AspNetCore.Components.Web.ClipboardEventArgs>? _ClipboardEventArgs;

        public JsonTypeInfo<global::Microsoft.AspNetCore.Components.Web.ClipboardEventArgs> ClipboardEventArgs
        {
            get => _ClipboardEventArgs ??= Create_ClipboardEventArgs(Options, makeReadOnly: true);
        }

        /// <summary>
        /// Builds the `ClipboardEventArgs` metadata with one `Type` property and a direct-write
        /// handler. The handler is used for serialization, while the property list serves
        /// deserialization.
        /// </summary>
        private JsonTypeInfo<global::Microsoft.AspNetCore.Components.Web.ClipboardEventArgs> Create_ClipboardEventArgs(JsonSerializerOptions options, bool makeReadOnly)
        {
            global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Microsoft.AspNetCore.Components.Web.ClipboardEventArgs> jsonTypeInfo;
            if (options.Converters.Count > 0 && GetRuntimeProvidedCustomConverter(options, typeof(global::Microsoft.AspNetCore.Components.Web.ClipboardEventArgs)) is { } customConverter)
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<global::Microsoft.AspNetCore.Components.Web.ClipboardEventArgs>(options, customConverter);
            }
            else
            {
                var objectInfo = new JsonObjectInfoValues<global::Microsoft.AspNetCore.Components.Web.ClipboardEventArgs>
                {
                    ObjectCreator = static () => new global::Microsoft.AspNetCore.Components.Web.ClipboardEventArgs(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => ClipboardEventArgsPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    NumberHandling = default,
                    SerializeHandler = ClipboardEventArgsSerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Microsoft.AspNetCore.Components.Web.ClipboardEventArgs>(options, objectInfo);
            }
            if (makeReadOnly)
            {
                jsonTypeInfo.MakeReadOnly();
            }
            return jsonTypeInfo;
        }

        /// <summary>
        /// Fills a one-slot array with the `Type` property, which is read and written through the
        /// static getter and setter lambdas. The `!` in the setter does not stop a JSON `null` from
        /// being assigned.
        /// </summary>
        private static JsonPropertyInfo[] ClipboardEventArgsPropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[1];
            var info0 = new JsonPropertyInfoValues<global::System.String>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Microsoft.AspNetCore.Components.Web.ClipboardEventArgs),
                Converter = null,
                Getter = static obj => ((global::Microsoft.AspNetCore.Components.Web.ClipboardEventArgs)obj).Type,
                Setter = static (obj, value) => ((global::Microsoft.AspNetCore.Components.Web.ClipboardEventArgs)obj).Type = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Type",
                JsonPropertyName = null
            };
            var property0 = JsonMetadataServices.CreatePropertyInfo<global::System.String>(options, info0);
            properties[0] = property0;
            return properties;
        }

        /// <summary>
        /// Writes null as JSON `null`. Otherwise it writes an object with a single member named by
        /// `PropName_Type` and holding `value.Type`. If that string is null, `WriteString` writes a
        /// JSON null for the member.
        /// </summary>
        private void ClipboardEventArgsSerializeHandler(Utf8JsonWriter writer, global::Microsoft.AspNetCore.Components.Web.ClipboardEventArgs? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            writer.WriteStartObject();
            writer.WriteString(PropName_Type, value.Type);

            writer.WriteEndObject();
        }

        /// <summary>
        /// Holds the cached metadata for `string[]`.
        /// </summary>
        private JsonTypeInfo<global::System.String[]>? _StringArray;

        public JsonTypeInfo<global::System.String[]> StringArray
        {
            get => _StringArray ??= Create_StringArray(Options, makeReadOnly: true);
        }

        /// <summary>
        /// Array metadata needs no `ObjectCreator` because arrays are not created empty and then
        /// filled. `CreateArrayInfo&lt;string&gt;` is given the element type so the serializer can
        /// build the array from the elements it reads.
        /// </summary>
        private JsonTypeInfo<global::System.String[]> Create_StringArray(JsonSerializerOptions options, bool makeReadOnly)
        {
            global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.String[]> jsonTypeInfo;
            if (options.Converters.Count > 0 && GetRuntimeProvidedCustomConverter(options, typeof(global::System.String[])) is { } customConverter)
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<global::System.String[]>(options, customConverter);
            }
            else
            {
                var collectionInfo = new JsonCollectionInfoValues<global::System.String[]>
                {
                    ObjectCreator = null,
                    NumberHandling = default,
                    SerializeHandler = StringArraySerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateArrayInfo<string>(options, collectionInfo);
            }
            if (makeReadOnly)
            {
                jsonTypeInfo.MakeReadOnly();
            }
            return jsonTypeInfo;
        }

        /// <summary>
        /// Writes null as JSON `null`, and otherwise each element in index order. For example,
        /// `{"a", null}` becomes `["a",null]`, since `WriteStringValue` writes a null string as
        /// JSON `null`. An empty array becomes `[]`.
        /// </summary>
        private void StringArraySerializeHandler(Utf8JsonWriter writer, global::System.String[]? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            writer.WriteStartArray();
            for (int i = 0; i < value.Length; i++)
            {
                writer.WriteStringValue(value[i]);
            }
            writer.WriteEndArray();
        }

        /// <summary>
        /// Holds the cached metadata for `DataTransferItem`, also needed by the array metadata
        /// below.
        /// </summary>
        private JsonTypeInfo<global::Microsoft.AspNetCore.Components.Web.DataTransferItem>? _DataTransferItem;

        public JsonTypeInfo<global::Microsoft.AspNetCore.Components.Web.DataTransferItem> DataTransferItem
        {
            get => _DataTransferItem ??= Create_DataTransferItem(Options, makeReadOnly: true);
        }

        /// <summary>
        /// Builds the `DataTransferItem` metadata as an object with `Kind` and `Type` properties
        /// and a direct-write handler. A converter registered for this type in the options replaces
        /// both.
        /// </summary>
        private JsonTypeInfo<global::Microsoft.AspNetCore.Components.Web.DataTransferItem> Create_DataTransferItem(JsonSerializerOptions options, bool makeReadOnly)
        {
            global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Microsoft.AspNetCore.Components.Web.DataTransferItem> jsonTypeInfo;
            if (options.Converters.Count > 0 && GetRuntimeProvidedCustomConverter(options, typeof(global::Microsoft.AspNetCore.Components.Web.DataTransferItem)) is { } customConverter)
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<global::Microsoft.AspNetCore.Components.Web.DataTransferItem>(options, customConverter);
            }
            else
            {
                var objectInfo = new JsonObjectInfoValues<global::Microsoft.AspNetCore.Components.Web.DataTransferItem>
                {
                    ObjectCreator = static () => new global::Microsoft.AspNetCore.Components.Web.DataTransferItem(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => DataTransferItemPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    NumberHandling = default,
                    SerializeHandler = DataTransferItemSerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Microsoft.AspNetCore.Components.Web.DataTransferItem>(options, objectInfo);
            }
            if (makeReadOnly)
            {
                jsonTypeInfo.MakeReadOnly();
            }
            return jsonTypeInfo;
        }

        /// <summary>
        /// The two slots follow the same order as the serialize handler, with `Kind` at index 0 and
        /// `Type` at index 1. Keep the array size in step with the number of `info` blocks, or a
        /// slot is left null or the index runs past the end.
        /// </summary>
        private static JsonPropertyInfo[] DataTransferItemPropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[2];
            var info0 = new JsonPropertyInfoValues<global::System.String>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Microsoft.AspNetCore.Components.Web.DataTransferItem),
                Converter = null,
                Getter = static obj => ((global::Microsoft.AspNetCore.Components.Web.DataTransferItem)obj).Kind,
                Setter = static (obj, value) => ((global::Microsoft.AspNetCore.Components.Web.DataTransferItem)obj).Kind = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Kind",
                JsonPropertyName = null
            };
            var property0 = JsonMetadataServices.CreatePropertyInfo<global::System.String>(options, info0);
            properties[0] = property0;
            // The second property has the same shape as the first, differing only in the getter,
            // setter and name for `Type`.
            var info1 = new JsonPropertyInfoValues<global::System.String>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Microsoft.AspNetCore.Components.Web.DataTransferItem),
                Converter = null,
                Getter = static obj => ((global::Microsoft.AspNetCore.Components.Web.DataTransferItem)obj).Type,
                Setter = static (obj, value) => ((global::Microsoft.AspNetCore.Components.Web.DataTransferItem)obj).Type = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Type",
                JsonPropertyName = null
            };
            var property1 = JsonMetadataServices.CreatePropertyInfo<global::System.String>(options, info1);
            properties[1] = property1;
            return properties;
        }

        /// <summary>
        /// Writes null as JSON `null`. Otherwise it writes an object with the `Kind` value first
        /// and the `Type` value second, under the names held in `PropName_Kind` and
        /// `PropName_Type`.
        /// </summary>
        private void DataTransferItemSerializeHandler(Utf8JsonWriter writer, global::Microsoft.AspNetCore.Components.Web.DataTransferItem? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            writer.WriteStartObject();
            writer.WriteString(PropName_Kind, value.Kind);
            writer.WriteString(PropName_Type, value.Type);

            writer.WriteEndObject();
        }

        /// <summary>
        /// Holds the cached metadata for `DataTransferItem[]`.
        /// </summary>
        private JsonTypeInfo<global::Microsoft.AspNetCore.Components.Web.DataTransferItem[]>? _DataTransferItemArray;

        public JsonTypeInfo<global::Microsoft.AspNetCore.Components.Web.DataTransferItem[]> DataTransferItemArray
        {
            get => _DataTransferItemArray ??= Create_DataTransferItemArray(Options, makeReadOnly: true);
        }

        /// <summary>
        /// As with `string[]`, array metadata sets no creator and is built from the element type
        /// `DataTransferItem`.
        /// </summary>
        private JsonTypeInfo<global::Microsoft.AspNetCore.Components.Web.DataTransferItem[]> Create_DataTransferItemArray(JsonSerializerOptions options, bool makeReadOnly)
        {
            global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Microsoft.AspNetCore.Components.Web.DataTransferItem[]> jsonTypeInfo;
            if (options.Converters.Count > 0 && GetRuntimeProvidedCustomConverter(options, typeof(global::Microsoft.AspNetCore.Components.Web.DataTransferItem[])) is { } customConverter)
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<global::Microsoft.AspNetCore.Components.Web.DataTransferItem[]>(options, customConverter);
            }
            else
            {
                var collectionInfo = new JsonCollectionInfoValues<global::Microsoft.AspNetCore.Components.Web.DataTransferItem[]>
                {
                    ObjectCreator = null,
                    NumberHandling = default,
                    SerializeHandler = DataTransferItemArraySerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateArrayInfo<global::Microsoft.AspNetCore.Components.Web.DataTransferItem>(options, collectionInfo);
            }
            if (makeReadOnly)
            {
                jsonTypeInfo.MakeReadOnly();
            }
            return jsonTypeInfo;
        }

        /// <summary>
        /// Calls `DataTransferItemSerializeHandler` directly for each element instead of going
        /// through the element metadata. A change to how one item is written reaches arrays only
        /// through that method, and a null element comes out as `null`. For example, two items
        /// become `[{...},{...}]`.
        /// </summary>
        private void DataTransferItemArraySerializeHandler(Utf8JsonWriter writer, global::Microsoft.AspNetCore.Components.Web.DataTransferItem[]? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            writer.WriteStartArray();
            for (int i = 0; i < value.Length; i++)
            {
                DataTransferItemSerializeHandler(writer, value[i]);
            }
            writer.WriteEndArray();
        }

        /// <summary>
        /// Holds the cached metadata for `DataTransfer`, which the public property below fills on
        /// first read.
        /// </summary>
        private JsonTypeInfo<global::Microsoft.AspNetCore.Components.Web.DataTransfer>? _DataTransfer;

        public JsonTypeInfo<global::Microsoft.AspNetCore.Components.Web.DataTransfer> DataTransfer
        {
            // Follows the same lazy pattern as the properties above: the first read builds
            // read-only metadata from `Options` and stores it in `_DataTransfer`.
            get => _DataTransfer ??= Create_DataTransfer(Options, makeReadOnly: true);
        }

        /// <summary>
        /// These backing fields use the same convention as the ones above. Each is a nullable
        /// `JsonTypeInfo&lt;T&gt;` that starts null, and this group holds the number and flag types
        /// `long`, `double` and `bool`.
        /// </summary>
        private JsonTypeInfo<long>? _Int64;
        private JsonTypeInfo<double>? _Double;
        private JsonTypeInfo<bool>? _Boolean;
        /// <summary>
        /// Holds the cached metadata for `DragEventArgs`.
        /// </summary>
        private JsonTypeInfo<global::Microsoft.AspNetCore.Components.Web.DragEventArgs>? _DragEventArgs;
        /// <summary>
        /// Holds the cached `int` metadata. `_Single` below does the same for `float`.
        /// </summary>
        private JsonTypeInfo<int>? _Int32;
        /// <summary>
        /// Holds the cached metadata for the error and focus event argument types, following the
        /// same null-until-assigned rule.
        /// </summary>
        private JsonTypeInfo<global::Microsoft.AspNetCore.Components.Web.ErrorEventArgs>? _ErrorEventArgs;
        private JsonTypeInfo<global::Microsoft.AspNetCore.Components.Web.FocusEventArgs>? _FocusEventArgs;
        private JsonTypeInfo<float>? _Single;
        /// <summary>
        /// Holds the cached metadata for the keyboard, mouse, pointer and progress event argument
        /// types.
        /// </summary>
        private JsonTypeInfo<global::Microsoft.AspNetCore.Components.Web.KeyboardEventArgs>? _KeyboardEventArgs;
        private JsonTypeInfo<global::Microsoft.AspNetCore.Components.Web.MouseEventArgs>? _MouseEventArgs;
        private JsonTypeInfo<global::Microsoft.AspNetCore.Components.Web.PointerEventArgs>? _PointerEventArgs;
        private JsonTypeInfo<global::Microsoft.AspNetCore.Components.Web.ProgressEventArgs>? _ProgressEventArgs;
        /// <summary>
        /// Holds the cached metadata for `TouchPoint` and `TouchPoint[]`, kept next to the
        /// `TouchEventArgs` slot.
        /// </summary>
        private JsonTypeInfo<global::Microsoft.AspNetCore.Components.Web.TouchPoint>? _TouchPoint;
        private JsonTypeInfo<global::Microsoft.AspNetCore.Components.Web.TouchPoint[]>? _TouchPointArray;
        private JsonTypeInfo<global::Microsoft.AspNetCore.Components.Web.TouchEventArgs>? _TouchEventArgs;
        /// <summary>
        /// Holds the cached metadata for `WheelEventArgs`.
        /// </summary>
        private JsonTypeInfo<global::Microsoft.AspNetCore.Components.Web.WheelEventArgs>? _WheelEventArgs;
    }
}
