/*
 * Builds System.Text.Json serializer metadata for Blazor's TouchEventArgs and WheelEventArgs. Each
 * Create_ method checks the options for a converter it can use for the type and wraps that
 * converter if it finds one. Otherwise it builds object metadata from a parameterless creator, a
 * deferred property initializer and a direct write handler, then seals the result if asked to.
 * TouchEventArgsPropInit lists the nine TouchEventArgs properties with typed getters and setters,
 * and TouchEventArgsSerializeHandler writes the same nine properties in the same order. The public
 * WheelEventArgs property builds its metadata on first access, caches it and always passes true so
 * it comes back read-only.
 */
#pragma warning disable CS0162 // Unreachable code
#pragma warning disable CS0219 // Variable is assigned but its value is never used
#pragma warning disable CS8669 // Annotation for nullable reference types should only be used in code within a '#nullable' annotations context. Auto-generated code requires an explicit '#nullable' directive in source.

namespace MudBlazor
{
    internal sealed partial class WebEventJsonContext
        : global::System.Text.Json.Serialization.JsonSerializerContext
        , global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {

        /// <summary>
        /// Returns metadata for TouchEventArgs bound to jsonOptions; makeReadOnly decides whether
        /// the result is sealed here or left for the caller to adjust first.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Microsoft.AspNetCore.Components.Web.TouchEventArgs> Create_TouchEventArgs(global::System.Text.Json.JsonSerializerOptions jsonOptions, bool makeReadOnly)
        {
            var options = jsonOptions;
            // Both branches below assign this, so it is never returned in its initial null state.
            global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Microsoft.AspNetCore.Components.Web.TouchEventArgs> info = null;
            global::System.Text.Json.Serialization.JsonConverter runtimeCustomConverter;
            // The Count check short-circuits, so the converter lookup runs only when the options
            // hold at least one converter; with none, the object path below is taken.
            if (options.Converters.Count > 0 && (runtimeCustomConverter = GetRuntimeProvidedCustomConverter(options, typeof(global::Microsoft.AspNetCore.Components.Web.TouchEventArgs))) != null)
            {
                // Value metadata leaves all reading and writing to the converter that was found,
                // so the property list and write handler below are never built for these options.
                info = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::Microsoft.AspNetCore.Components.Web.TouchEventArgs>(options, runtimeCustomConverter);
            }
            else
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Microsoft.AspNetCore.Components.Web.TouchEventArgs>
                {
                    // Deserialization starts from the parameterless constructor and then fills
                    // properties through their setters; the two null constructor-parameter fields
                    // mean no values are passed to a constructor.
                    ObjectCreator = static () => new global::Microsoft.AspNetCore.Components.Web.TouchEventArgs(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = context => TouchEventArgsPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    NumberHandling = default,
                    SerializeHandler = TouchEventArgsSerializeHandler
                };

                info = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo(options, objectInfo);
            }

            // Once MakeReadOnly is called, later changes to the info or its properties throw
            // InvalidOperationException, so a caller that passes false must finish its changes
            // before sealing.
            if (makeReadOnly)
            {
                info.MakeReadOnly();
            }

            return info;
        }

        /// <summary>
        /// Returns one JsonPropertyInfo per TouchEventArgs property, in array order, all built
        /// against the same options.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] TouchEventArgsPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // Must equal the number of infoN blocks below; adding a property means raising this
            // count and filling the next index, or the array keeps a null slot or the write goes
            // out of range.
            var propertyCount = 9;
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[propertyCount];

            // Each block has the same shape. A null Converter means the converter for the property
            // type comes from the options. A null IgnoreCondition falls back to the options'
            // ignore rules. A null JsonPropertyName lets the options' naming policy derive the
            // JSON name from PropertyName.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<long>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Microsoft.AspNetCore.Components.Web.TouchEventArgs),
                Converter = null,
                Getter = static obj => ((global::Microsoft.AspNetCore.Components.Web.TouchEventArgs)obj).Detail,
                Setter = static (obj, value) => ((global::Microsoft.AspNetCore.Components.Web.TouchEventArgs)obj).Detail = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Detail",
                JsonPropertyName = null
            };

            // Index 0 holds Detail, a long; the indexes follow the order of the blocks.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);

            // Indexes 1 to 3 are the three TouchPoint[] properties; they differ only in their
            // accessors and PropertyName.
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Microsoft.AspNetCore.Components.Web.TouchPoint[]>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Microsoft.AspNetCore.Components.Web.TouchEventArgs),
                Converter = null,
                Getter = static obj => ((global::Microsoft.AspNetCore.Components.Web.TouchEventArgs)obj).Touches,
                Setter = static (obj, value) => ((global::Microsoft.AspNetCore.Components.Web.TouchEventArgs)obj).Touches = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Touches",
                JsonPropertyName = null
            };

            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);

            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Microsoft.AspNetCore.Components.Web.TouchPoint[]>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Microsoft.AspNetCore.Components.Web.TouchEventArgs),
                Converter = null,
                Getter = static obj => ((global::Microsoft.AspNetCore.Components.Web.TouchEventArgs)obj).TargetTouches,
                Setter = static (obj, value) => ((global::Microsoft.AspNetCore.Components.Web.TouchEventArgs)obj).TargetTouches = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "TargetTouches",
                JsonPropertyName = null
            };

            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info2);

            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Microsoft.AspNetCore.Components.Web.TouchPoint[]>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Microsoft.AspNetCore.Components.Web.TouchEventArgs),
                Converter = null,
                Getter = static obj => ((global::Microsoft.AspNetCore.Components.Web.TouchEventArgs)obj).ChangedTouches,
                Setter = static (obj, value) => ((global::Microsoft.AspNetCore.Components.Web.TouchEventArgs)obj).ChangedTouches = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ChangedTouches",
                JsonPropertyName = null
            };

            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info3);

            // Indexes 4 to 7 are the four bool modifier flags, built the same way as the blocks
            // above.
            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Microsoft.AspNetCore.Components.Web.TouchEventArgs),
                Converter = null,
                Getter = static obj => ((global::Microsoft.AspNetCore.Components.Web.TouchEventArgs)obj).CtrlKey,
                Setter = static (obj, value) => ((global::Microsoft.AspNetCore.Components.Web.TouchEventArgs)obj).CtrlKey = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CtrlKey",
                JsonPropertyName = null
            };

            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info4);

            var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Microsoft.AspNetCore.Components.Web.TouchEventArgs),
                Converter = null,
                Getter = static obj => ((global::Microsoft.AspNetCore.Components.Web.TouchEventArgs)obj).ShiftKey,
                Setter = static (obj, value) => ((global::Microsoft.AspNetCore.Components.Web.TouchEventArgs)obj).ShiftKey = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ShiftKey",
                JsonPropertyName = null
            };

            properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info5);

            var info6 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Microsoft.AspNetCore.Components.Web.TouchEventArgs),
                Converter = null,
                Getter = static obj => ((global::Microsoft.AspNetCore.Components.Web.TouchEventArgs)obj).AltKey,
                Setter = static (obj, value) => ((global::Microsoft.AspNetCore.Components.Web.TouchEventArgs)obj).AltKey = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "AltKey",
                JsonPropertyName = null
            };

            properties[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info6);

            var info7 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Microsoft.AspNetCore.Components.Web.TouchEventArgs),
                Converter = null,
                Getter = static obj => ((global::Microsoft.AspNetCore.Components.Web.TouchEventArgs)obj).MetaKey,
                Setter = static (obj, value) => ((global::Microsoft.AspNetCore.Components.Web.TouchEventArgs)obj).MetaKey = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "MetaKey",
                JsonPropertyName = null
            };

            properties[7] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info7);

            // Type is the only string property and takes the last slot, index 8, which is
            // propertyCount minus one.
            var info8 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Microsoft.AspNetCore.Components.Web.TouchEventArgs),
                Converter = null,
                Getter = static obj => ((global::Microsoft.AspNetCore.Components.Web.TouchEventArgs)obj).Type,
                Setter = static (obj, value) => ((global::Microsoft.AspNetCore.Components.Web.TouchEventArgs)obj).Type = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Type",
                JsonPropertyName = null
            };

            properties[8] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info8);

            return properties;
        }

        /// <summary>
        /// Writes the properties in the same order as the metadata array: Detail, the three touch
        /// arrays, the four flags, then Type, using the names held in the PropName_ fields.
        /// </summary>
        private void TouchEventArgsSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Microsoft.AspNetCore.Components.Web.TouchEventArgs value)
        {
            // A null instance becomes the JSON literal null instead of an empty object.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            // Opens the object that WriteEndObject closes at the end; each property write in
            // between must come after this call.
            writer.WriteStartObject();
            // Detail is written as a JSON number, so a Detail of 2 comes out as the number 2, not
            // a string.
            writer.WriteNumber(PropName_Detail, value.Detail);
            // The name is written on its own, so the array handler on the next line must write
            // exactly one JSON value, or the next property-name write leaves the writer in an
            // invalid state.
            writer.WritePropertyName(PropName_Touches);
          TouchPointArraySerializeHandler(writer, value.Touches);
          writer.WritePropertyName(PropName_TargetTouches);
          TouchPointArraySerializeHandler(writer, value.TargetTouches);
          writer.WritePropertyName(PropName_ChangedTouches);
          TouchPointArraySerializeHandler(writer, value.ChangedTouches);
          // Each flag is written as a JSON true or false.
          writer.WriteBoolean(PropName_CtrlKey, value.CtrlKey);
          writer.WriteBoolean(PropName_ShiftKey, value.ShiftKey);
          writer.WriteBoolean(PropName_AltKey, value.AltKey);
          writer.WriteBoolean(PropName_MetaKey, value.MetaKey);
          // If Type is null, WriteString writes the JSON literal null for this property.
          writer.WriteString(PropName_Type, value.Type);
          // Closes the object opened at the start of the method, which keeps the writer's nesting
          // depth balanced.
          writer.WriteEndObject();
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Microsoft.AspNetCore.Components.Web.WheelEventArgs> WheelEventArgs => _WheelEventArgs ??= Create_WheelEventArgs(Options, true);

        /// <summary>
        /// Follows the same steps as Create_TouchEventArgs, with WheelEventArgsPropInit supplying
        /// the properties and WheelEventArgsSerializeHandler writing instances.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Microsoft.AspNetCore.Components.Web.WheelEventArgs> Create_WheelEventArgs(global::System.Text.Json.JsonSerializerOptions jsonOptions, bool makeReadOnly)
        {
            var options = jsonOptions;
            global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Microsoft.AspNetCore.Components.Web.WheelEventArgs> info = null;
            global::System.Text.Json.Serialization.JsonConverter runtimeCustomConverter;
            // When the options hold no converters, no lookup runs. When a converter for
            // WheelEventArgs is found, the value-info branch is taken and the property initializer
            // and write handler are never used.
            if (options.Converters.Count > 0 && (runtimeCustomConverter = GetRuntimeProvidedCustomConverter(options, typeof(global::Microsoft.AspNetCore.Components.Web.WheelEventArgs))) != null)
            {
                info = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::Microsoft.AspNetCore.Components.Web.WheelEventArgs>(options, runtimeCustomConverter);
            }
            else
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Microsoft.AspNetCore.Components.Web.WheelEventArgs>
                {
                    ObjectCreator = static () => new global::Microsoft.AspNetCore.Components.Web.WheelEventArgs(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = context => WheelEventArgsPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    NumberHandling = default,
                    SerializeHandler = WheelEventArgsSerializeHandler
                };

                info = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo(options, objectInfo);
            }

            // The cached WheelEventArgs property passes true, so the instance it stores is already
            // sealed and cannot be changed afterward.
            if (makeReadOnly)
            {
                info.MakeReadOnly();
            }

            return info;
        }
    }
}

#pragma warning restore CS0162 // Unreachable code
#pragma warning restore CS0219 // Variable is assigned but its value is never used
#pragma warning restore CS8669 // Annotation for nullable reference types should only be used in code within a '#nullable' annotations context. Auto-generated code requires an explicit '#nullable' directive in source.
