/*
 * Declares empty subclasses of eight Ext.Net layout config types, each in its own block of the
 * same namespace. Inside this namespace, an unqualified name such as LayoutConfig resolves to the
 * local class rather than the Ext.Net one, because members of the enclosing namespace take
 * priority over types imported by using directives.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;

using Ext.Net;

namespace VALRELIO.Runtime.WebControls
{
    [Description("")]
    public class AccordionLayoutConfig : Ext.Net.AccordionLayoutConfig
    {
    }
}
namespace VALRELIO.Runtime.WebControls
{
    [Description("")]
    public class CardLayoutConfig : Ext.Net.CardLayoutConfig
    {
    }
}
namespace VALRELIO.Runtime.WebControls
{
    [Description("")]
    public class ColumnLayoutConfig : Ext.Net.ColumnLayoutConfig
    {
    }
}
namespace VALRELIO.Runtime.WebControls
{
    [Description("")]
    public class FormLayoutConfig : Ext.Net.FormLayoutConfig
    {
    }
}
namespace VALRELIO.Runtime.WebControls
{
    [Description("")]
    public class HBoxLayoutConfig : Ext.Net.HBoxLayoutConfig
    {
    }
}
namespace VALRELIO.Runtime.WebControls
{
    /// <summary>
    /// This general LayoutConfig is what unqualified references in this namespace get, not
    /// Ext.Net.LayoutConfig.
    /// </summary>
    [Description("")]
    public class LayoutConfig : Ext.Net.LayoutConfig
    {
    }
}
namespace VALRELIO.Runtime.WebControls
{
    [Description("")]
    public class RowLayoutConfig : Ext.Net.RowLayoutConfig
    {
    }
}
namespace VALRELIO.Runtime.WebControls
{
    [Description("")]
    public class VBoxLayoutConfig : Ext.Net.VBoxLayoutConfig
    {
    }
}
