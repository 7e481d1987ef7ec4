using System;
using System.ComponentModel;
using System.Globalization;

namespace VALRELIO.Runtime.WebControls
{
    /// <summary>
    /// ColumnRenderer's type converter: a text becomes a ColumnRenderer whose Fn is that text. On a
    /// column, markup gives the renderer as a nested element (&lt;Renderer Fn="format" /&gt;),
    /// because the columns' Renderer property names its own converter.
    /// </summary>
    public class RendererConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string text = value as string;

            if (text != null)
            {
                return new ColumnRenderer { Fn = text };
            }

            return base.ConvertFrom(context, culture, value);
        }
    }
}
