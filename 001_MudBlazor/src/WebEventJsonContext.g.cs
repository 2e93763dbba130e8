#pragma warning disable CS0162
#nullable disable
using System;
using System.Buffers;
using System.ComponentModel;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Microsoft.AspNetCore.Components.Web;
namespace MudBlazor
{
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.EventArgs))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Microsoft.AspNetCore.Components.ChangeEventArgs))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Microsoft.AspNetCore.Components.Web.ClipboardEventArgs))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Microsoft.AspNetCore.Components.Web.DragEventArgs))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Microsoft.AspNetCore.Components.Web.ErrorEventArgs))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Microsoft.AspNetCore.Components.Web.FocusEventArgs))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Microsoft.AspNetCore.Components.Web.KeyboardEventArgs))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Microsoft.AspNetCore.Components.Web.MouseEventArgs))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Microsoft.AspNetCore.Components.Web.PointerEventArgs))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Microsoft.AspNetCore.Components.Web.ProgressEventArgs))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Microsoft.AspNetCore.Components.Web.TouchEventArgs))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Microsoft.AspNetCore.Components.Web.WheelEventArgs))]
    internal sealed partial class WebEventJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {

        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] DragEventArgsPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[19];

            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Microsoft.AspNetCore.Components.Web.DataTransfer>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Microsoft.AspNetCore.Components.Web.DragEventArgs),
                Converter = null,
                Getter = static obj => ((global::Microsoft.AspNetCore.Components.Web.DragEventArgs)obj).DataTransfer,
                Setter = static (obj, value) => ((global::Microsoft.AspNetCore.Components.Web.DragEventArgs)obj).DataTransfer = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "DataTransfer",
                JsonPropertyName = null,
            };
            var property0 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Microsoft.AspNetCore.Components.Web.DataTransfer>(options, info0);
            properties[0] = property0;
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<long>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Microsoft.AspNetCore.Components.Web.MouseEventArgs),
                Converter = null,
                Getter = static obj => ((global::Microsoft.AspNetCore.Components.Web.MouseEventArgs)obj).Detail,
                Setter = static (obj, value) => ((global::Microsoft.AspNetCore.Components.Web.MouseEventArgs)obj).Detail = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Detail",
                JsonPropertyName = null,
            };
            var property1 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<long>(options, info1);
            properties[1] = property1;
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Microsoft.AspNetCore.Components.Web.MouseEventArgs),
                Converter = null,
                Getter = static obj => ((global::Microsoft.AspNetCore.Components.Web.MouseEventArgs)obj).ScreenX,
                Setter = static (obj, value) => ((global::Microsoft.AspNetCore.Components.Web.MouseEventArgs)obj).ScreenX = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "ScreenX",
                JsonPropertyName = null,
            };
            var property2 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info2);
            properties[2] = property2;
            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Microsoft.AspNetCore.Components.Web.MouseEventArgs),
                Converter = null,
                Getter = static obj => ((global::Microsoft.AspNetCore.Components.Web.MouseEventArgs)obj).ScreenY,
                Setter = static (obj, value) => ((global::Microsoft.AspNetCore.Components.Web.MouseEventArgs)obj).ScreenY = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "ScreenY",
                JsonPropertyName = null,
            };
            var property3 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info3);
            properties[3] = property3;
            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Microsoft.AspNetCore.Components.Web.MouseEventArgs),
                Converter = null,
                Getter = static obj => ((global::Microsoft.AspNetCore.Components.Web.MouseEventArgs)obj).ClientX,
                Setter = static (obj, value) => ((global::Microsoft.AspNetCore.Components.Web.MouseEventArgs)obj).ClientX = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "ClientX",
                JsonPropertyName = null,
            };
            var property4 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info4);
            properties[4] = property4;
            var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Microsoft.AspNetCore.Components.Web.MouseEventArgs),
                Converter = null,
                Getter = static obj => ((global::Microsoft.AspNetCore.Components.Web.MouseEventArgs)obj).ClientY,
                Setter = static (obj, value) => ((global::Microsoft.AspNetCore.Components.Web.MouseEventArgs)obj).ClientY = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "ClientY",
                JsonPropertyName = null,
            };
            var property5 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info5);
            properties[5] = property5;
            var info6 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Microsoft.AspNetCore.Components.Web.MouseEventArgs),
                Converter = null,
                Getter = static obj => ((global::Microsoft.AspNetCore.Components.Web.MouseEventArgs)obj).OffsetX,
                Setter = static (obj, value) => ((global::Microsoft.AspNetCore.Components.Web.MouseEventArgs)obj).OffsetX = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "OffsetX",
                JsonPropertyName = null,
            };
            var property6 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info6);
            properties[6] = property6;
            var info7 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Microsoft.AspNetCore.Components.Web.MouseEventArgs),
                Converter = null,
                Getter = static obj => ((global::Microsoft.AspNetCore.Components.Web.MouseEventArgs)obj).OffsetY,
                Setter = static (obj, value) => ((global::Microsoft.AspNetCore.Components.Web.MouseEventArgs)obj).OffsetY = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "OffsetY",
                JsonPropertyName = null,
            };
            var property7 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info7);
            properties[7] = property7;
            var info8 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Microsoft.AspNetCore.Components.Web.MouseEventArgs),
                Converter = null,
                Getter = static obj => ((global::Microsoft.AspNetCore.Components.Web.MouseEventArgs)obj).PageX,
                Setter = static (obj, value) => ((global::Microsoft.AspNetCore.Components.Web.MouseEventArgs)obj).PageX = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "PageX",
                JsonPropertyName = null,
            };
            var property8 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info8);
            properties[8] = property8;
            var info9 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Microsoft.AspNetCore.Components.Web.MouseEventArgs),
                Converter = null,
                Getter = static obj => ((global::Microsoft.AspNetCore.Components.Web.MouseEventArgs)obj).PageY,
                Setter = static (obj, value) => ((global::Microsoft.AspNetCore.Components.Web.MouseEventArgs)obj).PageY = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "PageY",
                JsonPropertyName = null,
            };
            var property9 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info9);
            properties[9] = property9;
            var info10 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Microsoft.AspNetCore.Components.Web.MouseEventArgs),
                Converter = null,
                Getter = static obj => ((global::Microsoft.AspNetCore.Components.Web.MouseEventArgs)obj).MovementX,
                Setter = static (obj, value) => ((global::Microsoft.AspNetCore.Components.Web.MouseEventArgs)obj).MovementX = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "MovementX",
                JsonPropertyName = null,
            };
            var property10 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info10);
            properties[10] = property10;
            var info11 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Microsoft.AspNetCore.Components.Web.MouseEventArgs),
                Converter = null,
                Getter = static obj => ((global::Microsoft.AspNetCore.Components.Web.MouseEventArgs)obj).MovementY,
                Setter = static (obj, value) => ((global::Microsoft.AspNetCore.Components.Web.MouseEventArgs)obj).MovementY = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "MovementY",
                JsonPropertyName = null,
            };
            var property11 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info11);
            properties[11] = property11;
            var info12 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<long>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Microsoft.AspNetCore.Components.Web.MouseEventArgs),
                Converter = null,
                Getter = static obj => ((global::Microsoft.AspNetCore.Components.Web.MouseEventArgs)obj).Button,
                Setter = static (obj, value) => ((global::Microsoft.AspNetCore.Components.Web.MouseEventArgs)obj).Button = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Button",
                JsonPropertyName = null,
            };
            var property12 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<long>(options, info12);
            properties[12] = property12;
            var info13 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<long>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Microsoft.AspNetCore.Components.Web.MouseEventArgs),
                Converter = null,
                Getter = static obj => ((global::Microsoft.AspNetCore.Components.Web.MouseEventArgs)obj).Buttons,
                Setter = static (obj, value) => ((global::Microsoft.AspNetCore.Components.Web.MouseEventArgs)obj).Buttons = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Buttons",
                JsonPropertyName = null,
            };
            var property13 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<long>(options, info13);
            properties[13] = property13;
            var info14 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Microsoft.AspNetCore.Components.Web.MouseEventArgs),
                Converter = null,
                Getter = static obj => ((global::Microsoft.AspNetCore.Components.Web.MouseEventArgs)obj).CtrlKey,
                Setter = static (obj, value) => ((global::Microsoft.AspNetCore.Components.Web.MouseEventArgs)obj).CtrlKey = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "CtrlKey",
                JsonPropertyName = null,
            };
            var property14 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info14);
            properties[14] = property14;
            var info15 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Microsoft.AspNetCore.Components.Web.MouseEventArgs),
                Converter = null,
                Getter = static obj => ((global::Microsoft.AspNetCore.Components.Web.MouseEventArgs)obj).ShiftKey,
                Setter = static (obj, value) => ((global::Microsoft.AspNetCore.Components.Web.MouseEventArgs)obj).ShiftKey = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "ShiftKey",
                JsonPropertyName = null,
            };
            var property15 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info15);
            properties[15] = property15;
            var info16 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Microsoft.AspNetCore.Components.Web.MouseEventArgs),
                Converter = null,
                Getter = static obj => ((global::Microsoft.AspNetCore.Components.Web.MouseEventArgs)obj).AltKey,
                Setter = static (obj, value) => ((global::Microsoft.AspNetCore.Components.Web.MouseEventArgs)obj).AltKey = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "AltKey",
                JsonPropertyName = null,
            };
            var property16 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info16);
            properties[16] = property16;
            var info17 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Microsoft.AspNetCore.Components.Web.MouseEventArgs),
                Converter = null,
                Getter = static obj => ((global::Microsoft.AspNetCore.Components.Web.MouseEventArgs)obj).MetaKey,
                Setter = static (obj, value) => ((global::Microsoft.AspNetCore.Components.Web.MouseEventArgs)obj).MetaKey = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "MetaKey",
                JsonPropertyName = null,
            };
            var property17 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info17);
            properties[17] = property17;
            var info18 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Microsoft.AspNetCore.Components.Web.MouseEventArgs),
                Converter = null,
                Getter = static obj => ((global::Microsoft.AspNetCore.Components.Web.MouseEventArgs)obj).Type,
                Setter = static (obj, value) => ((global::Microsoft.AspNetCore.Components.Web.MouseEventArgs)obj).Type = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Type",
                JsonPropertyName = null,
            };
            var property18 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info18);
            properties[18] = property18;

            return properties;
        }

        private void DragEventArgsSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Microsoft.AspNetCore.Components.Web.DragEventArgs? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();




            writer.WritePropertyName(PropName_DataTransfer);
            DataTransferSerializeHandler(writer, value.DataTransfer);
            writer.WriteNumber(PropName_Detail, ((global::Microsoft.AspNetCore.Components.Web.MouseEventArgs)value).Detail);
            writer.WriteNumber(PropName_ScreenX, ((global::Microsoft.AspNetCore.Components.Web.MouseEventArgs)value).ScreenX);
            writer.WriteNumber(PropName_ScreenY, ((global::Microsoft.AspNetCore.Components.Web.MouseEventArgs)value).ScreenY);
            writer.WriteNumber(PropName_ClientX, ((global::Microsoft.AspNetCore.Components.Web.MouseEventArgs)value).ClientX);
            writer.WriteNumber(PropName_ClientY, ((global::Microsoft.AspNetCore.Components.Web.MouseEventArgs)value).ClientY);
            writer.WriteNumber(PropName_OffsetX, ((global::Microsoft.AspNetCore.Components.Web.MouseEventArgs)value).OffsetX);
            writer.WriteNumber(PropName_OffsetY, ((global::Microsoft.AspNetCore.Components.Web.MouseEventArgs)value).OffsetY);
            writer.WriteNumber(PropName_PageX, ((global::Microsoft.AspNetCore.Components.Web.MouseEventArgs)value).PageX);
            writer.WriteNumber(PropName_PageY, ((global::Microsoft.AspNetCore.Components.Web.MouseEventArgs)value).PageY);
            writer.WriteNumber(PropName_MovementX, ((global::Microsoft.AspNetCore.Components.Web.MouseEventArgs)value).MovementX);
            writer.WriteNumber(PropName_MovementY, ((global::Microsoft.AspNetCore.Components.Web.MouseEventArgs)value).MovementY);
            writer.WriteNumber(PropName_Button, ((global::Microsoft.AspNetCore.Components.Web.MouseEventArgs)value).Button);
            writer.WriteNumber(PropName_Buttons, ((global::Microsoft.AspNetCore.Components.Web.MouseEventArgs)value).Buttons);
            writer.WriteBoolean(PropName_CtrlKey, ((global::Microsoft.AspNetCore.Components.Web.MouseEventArgs)value).CtrlKey);
            writer.WriteBoolean(PropName_ShiftKey, ((global::Microsoft.AspNetCore.Components.Web.MouseEventArgs)value).ShiftKey);
            writer.WriteBoolean(PropName_AltKey, ((global::Microsoft.AspNetCore.Components.Web.MouseEventArgs)value).AltKey);
            writer.WriteBoolean(PropName_MetaKey, ((global::Microsoft.AspNetCore.Components.Web.MouseEventArgs)value).MetaKey);
            writer.WriteString(PropName_Type, ((global::Microsoft.AspNetCore.Components.Web.MouseEventArgs)value).Type);

            writer.WriteEndObject();
        }
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<int> Int32
        {
            get => _Int32 ??= Create_Int32(Options, makeReadOnly: true);
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<int> Create_Int32(global::System.Text.Json.JsonSerializerOptions options, bool makeReadOnly)
        {
            global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<int> jsonTypeInfo;
            if (options.Converters.Count > 0)
            {
                global::System.Text.Json.Serialization.JsonConverter? runtimeProvidedCustomConverter = GetRuntimeProvidedCustomConverter(options, typeof(int));
                if (runtimeProvidedCustomConverter is not null)
                {
                    jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<int>(options, runtimeProvidedCustomConverter);
                }
                else
                {
                    jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<int>(options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.Int32Converter);
                }
            }
            else
            {
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<int>(options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.Int32Converter);
            }
            if (makeReadOnly)
            {
                jsonTypeInfo.MakeReadOnly();
            }
            return jsonTypeInfo;
        }

        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Microsoft.AspNetCore.Components.Web.ErrorEventArgs> ErrorEventArgs
        {
            get => _ErrorEventArgs ??= Create_ErrorEventArgs(Options, makeReadOnly: true);
        }
    }
}
