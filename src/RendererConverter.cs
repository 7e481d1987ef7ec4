using System;
using System.ComponentModel;
using System.Globalization;

namespace VALRELIO.Runtime.WebControls
{
    /// <summary>
    /// Lets markup give a renderer as text: Renderer="format" becomes a ColumnRenderer whose Fn is
    /// "format".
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
