// Stand-in for Ext.NET 1.x: the attributes, designers and editors that VALRELIO.Runtime.WebControls names.
// Only ConfigOptionAttribute, ListenerArgumentAttribute and ViewStateMemberAttribute are read at run time.
using System;
using System.Web.UI.Design;

namespace Ext.Net
{
    /// <summary>Marks a member as part of the public surface that tools list.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class MetaAttribute : Attribute
    {
    }

    /// <summary>A property that goes into the client config; the serializer reads it on Ext.Net's own classes.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class ConfigOptionAttribute : Attribute
    {
        public ConfigOptionAttribute() : this(null, JsonMode.Value)
        {
        }

        public ConfigOptionAttribute(string name) : this(name, JsonMode.Value)
        {
        }

        public ConfigOptionAttribute(JsonMode mode) : this(null, mode)
        {
        }

        public ConfigOptionAttribute(Type converter) : this(null, converter)
        {
        }

        public ConfigOptionAttribute(string name, JsonMode mode)
        {
            this.Name = name;
            this.Mode = mode;
        }

        public ConfigOptionAttribute(string name, Type converter)
        {
            this.Name = name;
            this.JsonConverter = converter;
        }

        public string Name { get; private set; }

        public JsonMode Mode { get; private set; }

        public Type JsonConverter { get; private set; }
    }

    /// <summary>Names the client arguments of a listener; Index orders them.</summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class ListenerArgumentAttribute : Attribute
    {
        public ListenerArgumentAttribute(int index, string name) : this(index, name, typeof(object), "")
        {
        }

        public ListenerArgumentAttribute(int index, string name, Type type) : this(index, name, type, "")
        {
        }

        public ListenerArgumentAttribute(int index, string name, Type type, string description)
        {
            this.Index = index;
            this.Name = name;
        }

        public int Index { get; private set; }

        public string Name { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class ViewStateMemberAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.All)]
    public class DirectEventUpdateAttribute : Attribute
    {
        public string MethodName { get; set; }
    }

    public class EmptyDesigner : ControlDesigner
    {
    }

    public class ButtonDesigner : EmptyDesigner
    {
    }

    public class CheckboxDesigner : EmptyDesigner
    {
    }

    public class DateFieldDesigner : EmptyDesigner
    {
    }

    public class DatePickerDesigner : EmptyDesigner
    {
    }

    public class ExtControlDesigner : EmptyDesigner
    {
    }

    public class FieldSetDesigner : EmptyDesigner
    {
    }

    public class HiddenFieldDesigner : EmptyDesigner
    {
    }

    public class HtmlEditorDesigner : EmptyDesigner
    {
    }

    public class LabelDesigner : EmptyDesigner
    {
    }

    public class PanelDesigner : EmptyDesigner
    {
    }

    public class RadioDesigner : EmptyDesigner
    {
    }

    public class ResourceManagerDesigner : EmptyDesigner
    {
    }

    public class TextAreaDesigner : EmptyDesigner
    {
    }

    public class TextFieldDesigner : EmptyDesigner
    {
    }
}
