/*
 * Supplies System.Text.Json metadata for the Blazor web event argument types and the primitives
 * and arrays inside them, built by hand in the shape of a source generated context. Two routes
 * lead into the same Create_ methods. The cached public properties and GetTypeInfo build read-only
 * metadata against the context's own Options, while the IJsonTypeInfoResolver entry builds still
 * mutable metadata against whatever options its caller passes. Each Create_ method first looks in
 * those options for a registered converter and, if one is found, uses it in place of both the
 * property list and the fast handler. Object metadata pairs a property list from a PropInit
 * method, whose entries CreateProperty binds to getters and setters, with a SerializeHandler that
 * writes the same properties in the same order straight to a Utf8JsonWriter using the cached
 * PropName_ names.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Web = Microsoft.AspNetCore.Components.Web;

namespace MudBlazor
{
    internal sealed partial class WebEventJsonContext
    {
        /// <summary>
        /// The context declares no source generation options, so its own options are the defaults.
        /// The fast serialize handlers run only with options that match these.
        /// </summary>
        private static readonly JsonSerializerOptions s_defaultOptions = new();

        /// <summary>
        /// With no options given, the base context creates its Options when they are first read and
        /// binds them to this context, so they are plain defaults that agree with s_defaultOptions
        /// and let the fast handlers run.
        /// </summary>
        public WebEventJsonContext() : base(null)
        {
        }

        /// <summary>
        /// The base context binds the given options to this context as their resolver, so those
        /// options must still be mutable here. Program passes the Web defaults, whose camelCase
        /// naming policy then reaches the JSON through the property metadata rather than through
        /// the fast handlers.
        /// </summary>
        public WebEventJsonContext(JsonSerializerOptions options) : base(options)
        {
        }

        /// <summary>
        /// The serializer compares the runtime options with this value. With Program's Web options
        /// the naming policy differs, so a MouseEventArgs is written through
        /// MouseEventArgsPropInit's metadata as "clientX" and not by its handler as "ClientX".
        /// </summary>
        protected override JsonSerializerOptions? GeneratedSerializerOptions { get; } = s_defaultOptions;

        /// <summary>
        /// Goes through the options bound to this context rather than calling a Create_ method
        /// directly, so the result is the read-only metadata those options hand out. For a type no
        /// resolver supplies, TryGetTypeInfo reports false and this returns null instead of
        /// throwing. The first such lookup also locks the options against further changes.
        /// </summary>
        public override JsonTypeInfo? GetTypeInfo(Type type)
        {
            Options.TryGetTypeInfo(type, out JsonTypeInfo? typeInfo);
            return typeInfo;
        }

        /// <summary>
        /// Builds fresh, still mutable metadata for every type this context holds, and null for any
        /// other type so that a resolver chain can go on to the next resolver.
        /// </summary>
        JsonTypeInfo? IJsonTypeInfoResolver.GetTypeInfo(Type type, JsonSerializerOptions options)
        {
            // Types are matched by exact equality, so each derived event type needs its own line.
            // PointerEventArgs and WheelEventArgs, which WriteMouseEventArgsProperties shows to be
            // MouseEventArgs, are listed separately for this reason. Every call builds new
            // metadata from the options passed in, not from this context's Options, so a combined
            // resolver chain running under other options can still use these contracts.
            if (type == typeof(global::System.EventArgs)) return Create_EventArgs(options, makeReadOnly: false);
            if (type == typeof(object)) return Create_Object(options, makeReadOnly: false);
            if (type == typeof(string)) return Create_String(options, makeReadOnly: false);
            if (type == typeof(string[])) return Create_StringArray(options, makeReadOnly: false);
            if (type == typeof(long)) return Create_Int64(options, makeReadOnly: false);
            if (type == typeof(int)) return Create_Int32(options, makeReadOnly: false);
            if (type == typeof(double)) return Create_Double(options, makeReadOnly: false);
            if (type == typeof(float)) return Create_Single(options, makeReadOnly: false);
            if (type == typeof(bool)) return Create_Boolean(options, makeReadOnly: false);
            if (type == typeof(global::Microsoft.AspNetCore.Components.ChangeEventArgs)) return Create_ChangeEventArgs(options, makeReadOnly: false);
            if (type == typeof(Web.ClipboardEventArgs)) return Create_ClipboardEventArgs(options, makeReadOnly: false);
            if (type == typeof(Web.DataTransferItem)) return Create_DataTransferItem(options, makeReadOnly: false);
            if (type == typeof(Web.DataTransferItem[])) return Create_DataTransferItemArray(options, makeReadOnly: false);
            if (type == typeof(Web.DataTransfer)) return Create_DataTransfer(options, makeReadOnly: false);
            if (type == typeof(Web.DragEventArgs)) return Create_DragEventArgs(options, makeReadOnly: false);
            if (type == typeof(Web.ErrorEventArgs)) return Create_ErrorEventArgs(options, makeReadOnly: false);
            if (type == typeof(Web.FocusEventArgs)) return Create_FocusEventArgs(options, makeReadOnly: false);
            if (type == typeof(Web.KeyboardEventArgs)) return Create_KeyboardEventArgs(options, makeReadOnly: false);
            if (type == typeof(Web.MouseEventArgs)) return Create_MouseEventArgs(options, makeReadOnly: false);
            if (type == typeof(Web.PointerEventArgs)) return Create_PointerEventArgs(options, makeReadOnly: false);
            if (type == typeof(Web.ProgressEventArgs)) return Create_ProgressEventArgs(options, makeReadOnly: false);
            if (type == typeof(Web.TouchPoint)) return Create_TouchPoint(options, makeReadOnly: false);
            if (type == typeof(Web.TouchPoint[])) return Create_TouchPointArray(options, makeReadOnly: false);
            if (type == typeof(Web.TouchEventArgs)) return Create_TouchEventArgs(options, makeReadOnly: false);
            if (type == typeof(Web.WheelEventArgs)) return Create_WheelEventArgs(options, makeReadOnly: false);
            // Any type not listed above falls through to this line, including a subclass of a
            // listed type and any element type not named here.
            return null;
        }

        /// <summary>
        /// Returns the first converter in the options that can convert the type, with a factory
        /// asked for the converter it makes for that type.
        /// </summary>
        private static JsonConverter? GetRuntimeProvidedCustomConverter(JsonSerializerOptions options, Type type)
        {
            // Converters are tried in list order, and the first whose CanConvert accepts the type
            // wins, so an earlier converter shadows a later one registered for the same type.
            foreach (JsonConverter? converter in options.Converters)
            {
                if (converter != null && converter.CanConvert(type))
                {
                    if (converter is JsonConverterFactory factory)
                    {
                        // A factory that accepts the type is asked for its concrete converter for
                        // that type; the factory itself is never returned to the caller.
                        JsonConverter? created = factory.CreateConverter(type, options);
                        // The serializer cannot use a null converter or a second factory as a
                        // contract, so this throws instead of quietly falling back to the built-in
                        // metadata.
                        if (created == null || created is JsonConverterFactory)
                        {
                            throw new InvalidOperationException($"The converter '{factory.GetType()}' cannot return null or a JsonConverterFactory instance.");
                        }
                        return created;
                    }
                    return converter;
                }
            }
            // Reached when nothing matches, or when the list is empty, which leaves the built-in
            // contract in charge.
            return null;
        }

        /// <summary>
        /// Each property builds read-only metadata against this context's Options on its first read
        /// and keeps it in its backing field, so later reads return that same instance. Program
        /// finds these properties by name through reflection, as in MouseEventArgs.
        /// </summary>
        public JsonTypeInfo<long> Int64 => _Int64 ??= Create_Int64(Options, makeReadOnly: true);
        public JsonTypeInfo<double> Double => _Double ??= Create_Double(Options, makeReadOnly: true);
        public JsonTypeInfo<bool> Boolean => _Boolean ??= Create_Boolean(Options, makeReadOnly: true);
        public JsonTypeInfo<float> Single => _Single ??= Create_Single(Options, makeReadOnly: true);
        public JsonTypeInfo<Web.DragEventArgs> DragEventArgs => _DragEventArgs ??= Create_DragEventArgs(Options, makeReadOnly: true);
        public JsonTypeInfo<Web.FocusEventArgs> FocusEventArgs => _FocusEventArgs ??= Create_FocusEventArgs(Options, makeReadOnly: true);
        public JsonTypeInfo<Web.KeyboardEventArgs> KeyboardEventArgs => _KeyboardEventArgs ??= Create_KeyboardEventArgs(Options, makeReadOnly: true);
        public JsonTypeInfo<Web.MouseEventArgs> MouseEventArgs => _MouseEventArgs ??= Create_MouseEventArgs(Options, makeReadOnly: true);
        public JsonTypeInfo<Web.ProgressEventArgs> ProgressEventArgs => _ProgressEventArgs ??= Create_ProgressEventArgs(Options, makeReadOnly: true);
        public JsonTypeInfo<Web.TouchPoint> TouchPoint => _TouchPoint ??= Create_TouchPoint(Options, makeReadOnly: true);
        public JsonTypeInfo<Web.TouchPoint[]> TouchPointArray => _TouchPointArray ??= Create_TouchPointArray(Options, makeReadOnly: true);
        public JsonTypeInfo<Web.TouchEventArgs> TouchEventArgs => _TouchEventArgs ??= Create_TouchEventArgs(Options, makeReadOnly: true);

        /// <summary>
        /// Primitive contracts use the library's built-in converters unless the options register a
        /// converter of their own for the type.
        /// </summary>
        private JsonTypeInfo<long> Create_Int64(JsonSerializerOptions options, bool makeReadOnly) => CreateValue(options, JsonMetadataServices.Int64Converter, makeReadOnly);
        private JsonTypeInfo<double> Create_Double(JsonSerializerOptions options, bool makeReadOnly) => CreateValue(options, JsonMetadataServices.DoubleConverter, makeReadOnly);
        private JsonTypeInfo<bool> Create_Boolean(JsonSerializerOptions options, bool makeReadOnly) => CreateValue(options, JsonMetadataServices.BooleanConverter, makeReadOnly);
        private JsonTypeInfo<float> Create_Single(JsonSerializerOptions options, bool makeReadOnly) => CreateValue(options, JsonMetadataServices.SingleConverter, makeReadOnly);

        /// <summary>
        /// Each object type pairs a parameterless creator, which reading uses to make the instance
        /// before setting properties, with its property list and its fast handler.
        /// </summary>
        private JsonTypeInfo<Web.DataTransfer> Create_DataTransfer(JsonSerializerOptions options, bool makeReadOnly) => CreateObject(options, makeReadOnly, static () => new Web.DataTransfer(), DataTransferPropInit, DataTransferSerializeHandler);
        private JsonTypeInfo<Web.DragEventArgs> Create_DragEventArgs(JsonSerializerOptions options, bool makeReadOnly) => CreateObject(options, makeReadOnly, static () => new Web.DragEventArgs(), DragEventArgsPropInit, DragEventArgsSerializeHandler);
        private JsonTypeInfo<Web.ErrorEventArgs> Create_ErrorEventArgs(JsonSerializerOptions options, bool makeReadOnly) => CreateObject(options, makeReadOnly, static () => new Web.ErrorEventArgs(), ErrorEventArgsPropInit, ErrorEventArgsSerializeHandler);
        private JsonTypeInfo<Web.FocusEventArgs> Create_FocusEventArgs(JsonSerializerOptions options, bool makeReadOnly) => CreateObject(options, makeReadOnly, static () => new Web.FocusEventArgs(), FocusEventArgsPropInit, FocusEventArgsSerializeHandler);
        private JsonTypeInfo<Web.KeyboardEventArgs> Create_KeyboardEventArgs(JsonSerializerOptions options, bool makeReadOnly) => CreateObject(options, makeReadOnly, static () => new Web.KeyboardEventArgs(), KeyboardEventArgsPropInit, KeyboardEventArgsSerializeHandler);
        private JsonTypeInfo<Web.MouseEventArgs> Create_MouseEventArgs(JsonSerializerOptions options, bool makeReadOnly) => CreateObject(options, makeReadOnly, static () => new Web.MouseEventArgs(), MouseEventArgsPropInit, MouseEventArgsSerializeHandler);
        private JsonTypeInfo<Web.ProgressEventArgs> Create_ProgressEventArgs(JsonSerializerOptions options, bool makeReadOnly) => CreateObject(options, makeReadOnly, static () => new Web.ProgressEventArgs(), ProgressEventArgsPropInit, ProgressEventArgsSerializeHandler);
        private JsonTypeInfo<Web.TouchPoint> Create_TouchPoint(JsonSerializerOptions options, bool makeReadOnly) => CreateObject(options, makeReadOnly, static () => new Web.TouchPoint(), TouchPointPropInit, TouchPointSerializeHandler);

        /// <summary>
        /// Built by hand rather than through CreateObject, because an array has no creator or
        /// property list: the library builds the array itself, and the handler covers only writing.
        /// </summary>
        private JsonTypeInfo<Web.TouchPoint[]> Create_TouchPointArray(JsonSerializerOptions options, bool makeReadOnly)
        {
            JsonTypeInfo<Web.TouchPoint[]> jsonTypeInfo;
            // Count is tested first so that the usual case, with no registered converters, skips
            // the scan entirely.
            if (options.Converters.Count > 0 && GetRuntimeProvidedCustomConverter(options, typeof(Web.TouchPoint[])) is { } customConverter)
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<Web.TouchPoint[]>(options, customConverter);
            }
            else
            {
                // ObjectCreator stays null because the library's array support makes the array
                // while reading, rather than calling a creator.
                var collectionInfo = new JsonCollectionInfoValues<Web.TouchPoint[]>
                {
                    ObjectCreator = null,
                    NumberHandling = default,
                    SerializeHandler = TouchPointArraySerializeHandler
                };
                // The element contract for TouchPoint is resolved through the options' resolver.
                // When that resolver is this context, the request ends at Create_TouchPoint.
                jsonTypeInfo = JsonMetadataServices.CreateArrayInfo<Web.TouchPoint>(options, collectionInfo);
            }
            // Only the cached-property route asks for read-only metadata here. The resolver route
            // leaves it mutable so that its caller can still adjust it before the options lock it.
            if (makeReadOnly)
            {
                jsonTypeInfo.MakeReadOnly();
            }
            return jsonTypeInfo;
        }

        /// <summary>
        /// Metadata for a value type: a converter registered in the options wins over the built-in one.
        /// </summary>
        private JsonTypeInfo<T> CreateValue<T>(JsonSerializerOptions options, JsonConverter<T> converter, bool makeReadOnly)
        {
            // If options.Converters holds a converter whose CanConvert(typeof(long)) is true,
            // Int64 metadata is built on that converter. With an empty list the Count test fails
            // at once, and JsonMetadataServices.Int64Converter is used without any scan.
            JsonTypeInfo<T> jsonTypeInfo = options.Converters.Count > 0 && GetRuntimeProvidedCustomConverter(options, typeof(T)) is { } customConverter
                ? JsonMetadataServices.CreateValueInfo<T>(options, customConverter)
                : JsonMetadataServices.CreateValueInfo<T>(options, converter);
            // The cached properties pass true here; the resolver entry passes false and leaves
            // locking to the options.
            if (makeReadOnly)
            {
                jsonTypeInfo.MakeReadOnly();
            }
            return jsonTypeInfo;
        }

        /// <summary>
        /// Metadata for an object type, made like Create_ClipboardEventArgs: a converter registered
        /// in the options replaces the properties and the fast serialize handler.
        /// </summary>
        private JsonTypeInfo<T> CreateObject<T>(JsonSerializerOptions options, bool makeReadOnly, Func<T> creator, Func<JsonSerializerOptions, JsonPropertyInfo[]> propInit, Action<Utf8JsonWriter, T?> serializeHandler) where T : class
        {
            JsonTypeInfo<T> jsonTypeInfo;
            // A registered converter turns the whole object into a value contract, so propInit and
            // serializeHandler are never used for T in that case, and members of T are read and
            // written only as that converter decides.
            if (options.Converters.Count > 0 && GetRuntimeProvidedCustomConverter(options, typeof(T)) is { } customConverter)
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<T>(options, customConverter);
            }
            else
            {
                // With no parameterized constructor creator, reading always calls creator and then
                // each property setter. The initializer ignores the context argument it receives
                // and builds properties against the captured options, the same options the
                // contract is created with, so that names and converters agree.
                var objectInfo = new JsonObjectInfoValues<T>
                {
                    ObjectCreator = creator,
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => propInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    NumberHandling = default,
                    SerializeHandler = serializeHandler
                };
                // The property list is not built here. The initializer runs only when the library
                // first needs the properties.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<T>(options, objectInfo);
            }
            // Only the cached properties pass true here. Once made read-only, the metadata can no
            // longer be changed.
            if (makeReadOnly)
            {
                jsonTypeInfo.MakeReadOnly();
            }
            return jsonTypeInfo;
        }

        /// <summary>
        /// Metadata for one public read-write property, declared on TDeclaring.
        /// </summary>
        private static JsonPropertyInfo CreateProperty<TDeclaring, T>(JsonSerializerOptions options, string name, Func<TDeclaring, T> getter, Action<TDeclaring, T> setter)
        {
            // Only PropertyName is set and JsonPropertyName is null, so the written name is
            // PropertyName run through the options' naming policy. Under the Web defaults
            // "ClientX" becomes "clientX"; under plain defaults it stays "ClientX", matching the
            // PropName_ fields. The getter and setter cast the boxed object to TDeclaring, which
            // lets a list declared on a base type also serve instances of a derived type.
            var info = new JsonPropertyInfoValues<T>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(TDeclaring),
                Converter = null,
                Getter = obj => getter((TDeclaring)obj),
                Setter = (obj, value) => setter((TDeclaring)obj, value!),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = name,
                JsonPropertyName = null
            };
            // With Converter left null, the converter for T comes from the options, which is why
            // every PropInit method receives them.
            return JsonMetadataServices.CreatePropertyInfo(options, info);
        }

        /// <summary>
        /// List order sets the order in which the metadata route writes.
        /// DataTransferSerializeHandler writes the same members in the same order, so both routes
        /// give the same shape and differ only in naming.
        /// </summary>
        private static JsonPropertyInfo[] DataTransferPropInit(JsonSerializerOptions options) =>
        [
            CreateProperty<Web.DataTransfer, string>(options, "DropEffect", static o => o.DropEffect, static (o, v) => o.DropEffect = v),
            CreateProperty<Web.DataTransfer, string?>(options, "EffectAllowed", static o => o.EffectAllowed, static (o, v) => o.EffectAllowed = v),
            CreateProperty<Web.DataTransfer, string[]>(options, "Files", static o => o.Files, static (o, v) => o.Files = v),
            CreateProperty<Web.DataTransfer, Web.DataTransferItem[]>(options, "Items", static o => o.Items, static (o, v) => o.Items = v),
            CreateProperty<Web.DataTransfer, string[]>(options, "Types", static o => o.Types, static (o, v) => o.Types = v),
        ];

        /// <summary>
        /// Nested arrays are handed to their own array handlers rather than to metadata, so the
        /// whole tree below a DataTransfer stays on the fast route.
        /// </summary>
        private void DataTransferSerializeHandler(Utf8JsonWriter writer, Web.DataTransfer? value)
        {
            // A null object becomes the JSON literal null, not an empty object. Every handler in
            // this context does the same.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            writer.WriteStartObject();
            // WriteString writes a null string as JSON null, so no property needs a null check of
            // its own.
            writer.WriteString(PropName_DropEffect, value.DropEffect);
            writer.WriteString(PropName_EffectAllowed, value.EffectAllowed);
            // The name is written first, and the array handler then writes the value, whether that
            // is an array or null.
            writer.WritePropertyName(PropName_Files);
            StringArraySerializeHandler(writer, value.Files);
            writer.WritePropertyName(PropName_Items);
            DataTransferItemArraySerializeHandler(writer, value.Items);
            writer.WritePropertyName(PropName_Types);
            StringArraySerializeHandler(writer, value.Types);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Lineno and Colno are int, so the options' converter for int reads and writes them.
        /// </summary>
        private static JsonPropertyInfo[] ErrorEventArgsPropInit(JsonSerializerOptions options) =>
        [
            CreateProperty<Web.ErrorEventArgs, string?>(options, "Message", static o => o.Message, static (o, v) => o.Message = v),
            CreateProperty<Web.ErrorEventArgs, string?>(options, "Filename", static o => o.Filename, static (o, v) => o.Filename = v),
            CreateProperty<Web.ErrorEventArgs, int>(options, "Lineno", static o => o.Lineno, static (o, v) => o.Lineno = v),
            CreateProperty<Web.ErrorEventArgs, int>(options, "Colno", static o => o.Colno, static (o, v) => o.Colno = v),
            CreateProperty<Web.ErrorEventArgs, string?>(options, "Type", static o => o.Type, static (o, v) => o.Type = v),
        ];

        private void ErrorEventArgsSerializeHandler(Utf8JsonWriter writer, Web.ErrorEventArgs? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            // The five members are written in ErrorEventArgsPropInit's order, so the fast route
            // and the metadata route agree.
            writer.WriteStartObject();
            writer.WriteString(PropName_Message, value.Message);
            writer.WriteString(PropName_Filename, value.Filename);
            writer.WriteNumber(PropName_Lineno, value.Lineno);
            writer.WriteNumber(PropName_Colno, value.Colno);
            writer.WriteString(PropName_Type, value.Type);
            writer.WriteEndObject();
        }

        /// <summary>
        /// FocusEventArgs carries one member, so both routes write an object with a single Type
        /// entry.
        /// </summary>
        private static JsonPropertyInfo[] FocusEventArgsPropInit(JsonSerializerOptions options) =>
        [
            CreateProperty<Web.FocusEventArgs, string?>(options, "Type", static o => o.Type, static (o, v) => o.Type = v),
        ];

        private void FocusEventArgsSerializeHandler(Utf8JsonWriter writer, Web.FocusEventArgs? value)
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
        /// Location is a float here, while the modifier keys are bools. Each therefore takes the
        /// options' converter for its own type.
        /// </summary>
        private static JsonPropertyInfo[] KeyboardEventArgsPropInit(JsonSerializerOptions options) =>
        [
            CreateProperty<Web.KeyboardEventArgs, string>(options, "Key", static o => o.Key, static (o, v) => o.Key = v),
            CreateProperty<Web.KeyboardEventArgs, string>(options, "Code", static o => o.Code, static (o, v) => o.Code = v),
            CreateProperty<Web.KeyboardEventArgs, float>(options, "Location", static o => o.Location, static (o, v) => o.Location = v),
            CreateProperty<Web.KeyboardEventArgs, bool>(options, "Repeat", static o => o.Repeat, static (o, v) => o.Repeat = v),
            CreateProperty<Web.KeyboardEventArgs, bool>(options, "CtrlKey", static o => o.CtrlKey, static (o, v) => o.CtrlKey = v),
            CreateProperty<Web.KeyboardEventArgs, bool>(options, "ShiftKey", static o => o.ShiftKey, static (o, v) => o.ShiftKey = v),
            CreateProperty<Web.KeyboardEventArgs, bool>(options, "AltKey", static o => o.AltKey, static (o, v) => o.AltKey = v),
            CreateProperty<Web.KeyboardEventArgs, bool>(options, "MetaKey", static o => o.MetaKey, static (o, v) => o.MetaKey = v),
            CreateProperty<Web.KeyboardEventArgs, string>(options, "Type", static o => o.Type, static (o, v) => o.Type = v),
            CreateProperty<Web.KeyboardEventArgs, bool>(options, "IsComposing", static o => o.IsComposing, static (o, v) => o.IsComposing = v),
        ];

        /// <summary>
        /// The order matches KeyboardEventArgsPropInit, and Location goes through WriteNumber's
        /// float overload.
        /// </summary>
        private void KeyboardEventArgsSerializeHandler(Utf8JsonWriter writer, Web.KeyboardEventArgs? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            writer.WriteStartObject();
            writer.WriteString(PropName_Key, value.Key);
            writer.WriteString(PropName_Code, value.Code);
            writer.WriteNumber(PropName_Location, value.Location);
            writer.WriteBoolean(PropName_Repeat, value.Repeat);
            writer.WriteBoolean(PropName_CtrlKey, value.CtrlKey);
            writer.WriteBoolean(PropName_ShiftKey, value.ShiftKey);
            writer.WriteBoolean(PropName_AltKey, value.AltKey);
            writer.WriteBoolean(PropName_MetaKey, value.MetaKey);
            writer.WriteString(PropName_Type, value.Type);
            writer.WriteBoolean(PropName_IsComposing, value.IsComposing);
            writer.WriteEndObject();
        }

        /// <summary>
        /// The pointer properties come first, then those inherited from MouseEventArgs.
        /// </summary>
        private static JsonPropertyInfo[] PointerEventArgsPropInit(JsonSerializerOptions options) =>
        [
            CreateProperty<Web.PointerEventArgs, long>(options, "PointerId", static o => o.PointerId, static (o, v) => o.PointerId = v),
            CreateProperty<Web.PointerEventArgs, float>(options, "Width", static o => o.Width, static (o, v) => o.Width = v),
            CreateProperty<Web.PointerEventArgs, float>(options, "Height", static o => o.Height, static (o, v) => o.Height = v),
            CreateProperty<Web.PointerEventArgs, float>(options, "Pressure", static o => o.Pressure, static (o, v) => o.Pressure = v),
            CreateProperty<Web.PointerEventArgs, float>(options, "TiltX", static o => o.TiltX, static (o, v) => o.TiltX = v),
            CreateProperty<Web.PointerEventArgs, float>(options, "TiltY", static o => o.TiltY, static (o, v) => o.TiltY = v),
            CreateProperty<Web.PointerEventArgs, string>(options, "PointerType", static o => o.PointerType, static (o, v) => o.PointerType = v),
            CreateProperty<Web.PointerEventArgs, bool>(options, "IsPrimary", static o => o.IsPrimary, static (o, v) => o.IsPrimary = v),
            .. MouseEventArgsPropInit(options),
        ];

        /// <summary>
        /// The pointer members come first, and the shared helper then writes the mouse members,
        /// giving the same order as PointerEventArgsPropInit, whose spread puts the mouse list
        /// last. The caller's object stays open across the helper call and is closed only after it.
        /// </summary>
        private void PointerEventArgsSerializeHandler(Utf8JsonWriter writer, Web.PointerEventArgs? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            writer.WriteStartObject();
            writer.WriteNumber(PropName_PointerId, value.PointerId);
            writer.WriteNumber(PropName_Width, value.Width);
            writer.WriteNumber(PropName_Height, value.Height);
            writer.WriteNumber(PropName_Pressure, value.Pressure);
            writer.WriteNumber(PropName_TiltX, value.TiltX);
            writer.WriteNumber(PropName_TiltY, value.TiltY);
            writer.WriteString(PropName_PointerType, value.PointerType);
            writer.WriteBoolean(PropName_IsPrimary, value.IsPrimary);
            WriteMouseEventArgsProperties(writer, value);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Loaded and Total are long, so large byte counts keep their full range when read.
        /// </summary>
        private static JsonPropertyInfo[] ProgressEventArgsPropInit(JsonSerializerOptions options) =>
        [
            CreateProperty<Web.ProgressEventArgs, bool>(options, "LengthComputable", static o => o.LengthComputable, static (o, v) => o.LengthComputable = v),
            CreateProperty<Web.ProgressEventArgs, long>(options, "Loaded", static o => o.Loaded, static (o, v) => o.Loaded = v),
            CreateProperty<Web.ProgressEventArgs, long>(options, "Total", static o => o.Total, static (o, v) => o.Total = v),
            CreateProperty<Web.ProgressEventArgs, string>(options, "Type", static o => o.Type, static (o, v) => o.Type = v),
        ];

        /// <summary>
        /// LengthComputable is written first, following the order of ProgressEventArgsPropInit.
        /// </summary>
        private void ProgressEventArgsSerializeHandler(Utf8JsonWriter writer, Web.ProgressEventArgs? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            writer.WriteStartObject();
            writer.WriteBoolean(PropName_LengthComputable, value.LengthComputable);
            writer.WriteNumber(PropName_Loaded, value.Loaded);
            writer.WriteNumber(PropName_Total, value.Total);
            writer.WriteString(PropName_Type, value.Type);
            writer.WriteEndObject();
        }

        /// <summary>
        /// TouchPoint has no base type members to add here. Identifier is long, and every
        /// coordinate is a double.
        /// </summary>
        private static JsonPropertyInfo[] TouchPointPropInit(JsonSerializerOptions options) =>
        [
            CreateProperty<Web.TouchPoint, long>(options, "Identifier", static o => o.Identifier, static (o, v) => o.Identifier = v),
            CreateProperty<Web.TouchPoint, double>(options, "ScreenX", static o => o.ScreenX, static (o, v) => o.ScreenX = v),
            CreateProperty<Web.TouchPoint, double>(options, "ScreenY", static o => o.ScreenY, static (o, v) => o.ScreenY = v),
            CreateProperty<Web.TouchPoint, double>(options, "ClientX", static o => o.ClientX, static (o, v) => o.ClientX = v),
            CreateProperty<Web.TouchPoint, double>(options, "ClientY", static o => o.ClientY, static (o, v) => o.ClientY = v),
            CreateProperty<Web.TouchPoint, double>(options, "PageX", static o => o.PageX, static (o, v) => o.PageX = v),
            CreateProperty<Web.TouchPoint, double>(options, "PageY", static o => o.PageY, static (o, v) => o.PageY = v),
        ];

        /// <summary>
        /// The seven members follow TouchPointPropInit's order and reuse the ScreenX to PageY names
        /// that the mouse helper also writes.
        /// </summary>
        private void TouchPointSerializeHandler(Utf8JsonWriter writer, Web.TouchPoint? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            writer.WriteStartObject();
            writer.WriteNumber(PropName_Identifier, value.Identifier);
            writer.WriteNumber(PropName_ScreenX, value.ScreenX);
            writer.WriteNumber(PropName_ScreenY, value.ScreenY);
            writer.WriteNumber(PropName_ClientX, value.ClientX);
            writer.WriteNumber(PropName_ClientY, value.ClientY);
            writer.WriteNumber(PropName_PageX, value.PageX);
            writer.WriteNumber(PropName_PageY, value.PageY);
            writer.WriteEndObject();
        }

        /// <summary>
        /// A null array becomes JSON null, and an empty array becomes [].
        /// </summary>
        private void TouchPointArraySerializeHandler(Utf8JsonWriter writer, Web.TouchPoint[]? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            writer.WriteStartArray();
            // Each element, null ones included, goes through TouchPointSerializeHandler, so an
            // array of a point and a null is written as [{...}, null] and keeps its length.
            for (int i = 0; i < value.Length; i++)
            {
                TouchPointSerializeHandler(writer, value[i]);
            }
            writer.WriteEndArray();
        }

        /// <summary>
        /// The wheel properties come first, then those inherited from MouseEventArgs.
        /// </summary>
        private static JsonPropertyInfo[] WheelEventArgsPropInit(JsonSerializerOptions options) =>
        [
            CreateProperty<Web.WheelEventArgs, double>(options, "DeltaX", static o => o.DeltaX, static (o, v) => o.DeltaX = v),
            CreateProperty<Web.WheelEventArgs, double>(options, "DeltaY", static o => o.DeltaY, static (o, v) => o.DeltaY = v),
            CreateProperty<Web.WheelEventArgs, double>(options, "DeltaZ", static o => o.DeltaZ, static (o, v) => o.DeltaZ = v),
            CreateProperty<Web.WheelEventArgs, long>(options, "DeltaMode", static o => o.DeltaMode, static (o, v) => o.DeltaMode = v),
            .. MouseEventArgsPropInit(options),
        ];

        /// <summary>
        /// The four wheel members come before the mouse members, mirroring WheelEventArgsPropInit.
        /// </summary>
        private void WheelEventArgsSerializeHandler(Utf8JsonWriter writer, Web.WheelEventArgs? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            writer.WriteStartObject();
            writer.WriteNumber(PropName_DeltaX, value.DeltaX);
            writer.WriteNumber(PropName_DeltaY, value.DeltaY);
            writer.WriteNumber(PropName_DeltaZ, value.DeltaZ);
            writer.WriteNumber(PropName_DeltaMode, value.DeltaMode);
            WriteMouseEventArgsProperties(writer, value);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Writes the MouseEventArgs properties of a derived event, in MouseEventArgsPropInit's order.
        /// </summary>
        private static void WriteMouseEventArgsProperties(Utf8JsonWriter writer, Web.MouseEventArgs value)
        {
            // No object is opened or closed here. The caller has already written WriteStartObject
            // and its own members, and it writes WriteEndObject after this returns.
            writer.WriteNumber(PropName_Detail, value.Detail);
            writer.WriteNumber(PropName_ScreenX, value.ScreenX);
            writer.WriteNumber(PropName_ScreenY, value.ScreenY);
            writer.WriteNumber(PropName_ClientX, value.ClientX);
            writer.WriteNumber(PropName_ClientY, value.ClientY);
            writer.WriteNumber(PropName_OffsetX, value.OffsetX);
            writer.WriteNumber(PropName_OffsetY, value.OffsetY);
            writer.WriteNumber(PropName_PageX, value.PageX);
            writer.WriteNumber(PropName_PageY, value.PageY);
            writer.WriteNumber(PropName_MovementX, value.MovementX);
            writer.WriteNumber(PropName_MovementY, value.MovementY);
            writer.WriteNumber(PropName_Button, value.Button);
            writer.WriteNumber(PropName_Buttons, value.Buttons);
            writer.WriteBoolean(PropName_CtrlKey, value.CtrlKey);
            writer.WriteBoolean(PropName_ShiftKey, value.ShiftKey);
            writer.WriteBoolean(PropName_AltKey, value.AltKey);
            writer.WriteBoolean(PropName_MetaKey, value.MetaKey);
            // Type is the last mouse member, so it closes every pointer and wheel object on the
            // fast route as well.
            writer.WriteString(PropName_Type, value.Type);
        }

        // The names the fast serialize handlers write: the property names under the context's own
        // options, which have no naming policy.
        private static readonly JsonEncodedText PropName_AltKey = JsonEncodedText.Encode("AltKey");
        /// <summary>
        /// Button and Buttons are separate names; the mouse helper writes both as numbers.
        /// </summary>
        private static readonly JsonEncodedText PropName_Button = JsonEncodedText.Encode("Button");
        private static readonly JsonEncodedText PropName_Buttons = JsonEncodedText.Encode("Buttons");
        private static readonly JsonEncodedText PropName_ChangedTouches = JsonEncodedText.Encode("ChangedTouches");
        private static readonly JsonEncodedText PropName_ClientX = JsonEncodedText.Encode("ClientX");
        private static readonly JsonEncodedText PropName_ClientY = JsonEncodedText.Encode("ClientY");
        private static readonly JsonEncodedText PropName_Code = JsonEncodedText.Encode("Code");
        private static readonly JsonEncodedText PropName_Colno = JsonEncodedText.Encode("Colno");
        private static readonly JsonEncodedText PropName_CtrlKey = JsonEncodedText.Encode("CtrlKey");
        private static readonly JsonEncodedText PropName_DataTransfer = JsonEncodedText.Encode("DataTransfer");
        private static readonly JsonEncodedText PropName_DeltaMode = JsonEncodedText.Encode("DeltaMode");
        private static readonly JsonEncodedText PropName_DeltaX = JsonEncodedText.Encode("DeltaX");
        private static readonly JsonEncodedText PropName_DeltaY = JsonEncodedText.Encode("DeltaY");
        private static readonly JsonEncodedText PropName_DeltaZ = JsonEncodedText.Encode("DeltaZ");
        private static readonly JsonEncodedText PropName_Detail = JsonEncodedText.Encode("Detail");
        private static readonly JsonEncodedText PropName_DropEffect = JsonEncodedText.Encode("DropEffect");
        private static readonly JsonEncodedText PropName_EffectAllowed = JsonEncodedText.Encode("EffectAllowed");
        private static readonly JsonEncodedText PropName_Filename = JsonEncodedText.Encode("Filename");
        private static readonly JsonEncodedText PropName_Files = JsonEncodedText.Encode("Files");
        private static readonly JsonEncodedText PropName_Height = JsonEncodedText.Encode("Height");
        private static readonly JsonEncodedText PropName_Identifier = JsonEncodedText.Encode("Identifier");
        private static readonly JsonEncodedText PropName_IsComposing = JsonEncodedText.Encode("IsComposing");
        private static readonly JsonEncodedText PropName_IsPrimary = JsonEncodedText.Encode("IsPrimary");
        private static readonly JsonEncodedText PropName_Items = JsonEncodedText.Encode("Items");
        private static readonly JsonEncodedText PropName_Key = JsonEncodedText.Encode("Key");
        private static readonly JsonEncodedText PropName_Kind = JsonEncodedText.Encode("Kind");
        private static readonly JsonEncodedText PropName_LengthComputable = JsonEncodedText.Encode("LengthComputable");
        private static readonly JsonEncodedText PropName_Lineno = JsonEncodedText.Encode("Lineno");
        private static readonly JsonEncodedText PropName_Loaded = JsonEncodedText.Encode("Loaded");
        private static readonly JsonEncodedText PropName_Location = JsonEncodedText.Encode("Location");
        private static readonly JsonEncodedText PropName_Message = JsonEncodedText.Encode("Message");
        private static readonly JsonEncodedText PropName_MetaKey = JsonEncodedText.Encode("MetaKey");
        private static readonly JsonEncodedText PropName_MovementX = JsonEncodedText.Encode("MovementX");
        private static readonly JsonEncodedText PropName_MovementY = JsonEncodedText.Encode("MovementY");
        private static readonly JsonEncodedText PropName_OffsetX = JsonEncodedText.Encode("OffsetX");
        private static readonly JsonEncodedText PropName_OffsetY = JsonEncodedText.Encode("OffsetY");
        private static readonly JsonEncodedText PropName_PageX = JsonEncodedText.Encode("PageX");
        private static readonly JsonEncodedText PropName_PageY = JsonEncodedText.Encode("PageY");
        private static readonly JsonEncodedText PropName_PointerId = JsonEncodedText.Encode("PointerId");
        private static readonly JsonEncodedText PropName_PointerType = JsonEncodedText.Encode("PointerType");
        private static readonly JsonEncodedText PropName_Pressure = JsonEncodedText.Encode("Pressure");
        private static readonly JsonEncodedText PropName_Repeat = JsonEncodedText.Encode("Repeat");
        /// <summary>
        /// The screen, client and page coordinate names are shared by TouchPointSerializeHandler
        /// and WriteMouseEventArgsProperties.
        /// </summary>
        private static readonly JsonEncodedText PropName_ScreenX = JsonEncodedText.Encode("ScreenX");
        private static readonly JsonEncodedText PropName_ScreenY = JsonEncodedText.Encode("ScreenY");
        private static readonly JsonEncodedText PropName_ShiftKey = JsonEncodedText.Encode("ShiftKey");
        private static readonly JsonEncodedText PropName_TargetTouches = JsonEncodedText.Encode("TargetTouches");
        private static readonly JsonEncodedText PropName_TiltX = JsonEncodedText.Encode("TiltX");
        private static readonly JsonEncodedText PropName_TiltY = JsonEncodedText.Encode("TiltY");
        private static readonly JsonEncodedText PropName_Total = JsonEncodedText.Encode("Total");
        private static readonly JsonEncodedText PropName_Touches = JsonEncodedText.Encode("Touches");
        /// <summary>
        /// One encoded Type name serves the error, focus, keyboard, progress and mouse handlers
        /// alike.
        /// </summary>
        private static readonly JsonEncodedText PropName_Type = JsonEncodedText.Encode("Type");
        private static readonly JsonEncodedText PropName_Types = JsonEncodedText.Encode("Types");
        private static readonly JsonEncodedText PropName_Width = JsonEncodedText.Encode("Width");
    }
}
