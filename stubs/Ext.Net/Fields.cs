// Stand-in for Ext.NET 1.x: the members of the fields, buttons, menus and toolbars that
// VALRELIO.Runtime.WebControls overrides, hides or calls, or that a page's markup sets.
using System.ComponentModel;
using System.Web.UI;

namespace Ext.Net
{
    public partial class Label
    {
        /// <summary>The label's content; the markup between the tags fills it.</summary>
        [ConfigOption]
        [DefaultValue("")]
        [PersistenceMode(PersistenceMode.EncodedInnerDefaultProperty)]
        public string Html
        {
            get { return (string)this.ViewState["Html"] ?? ""; }
            set { this.ViewState["Html"] = value; }
        }
    }

    public partial class HyperLink
    {
        /// <summary>The link's text.</summary>
        [ConfigOption]
        [DefaultValue("")]
        public string Text
        {
            get { return (string)this.ViewState["Text"] ?? ""; }
            set { this.ViewState["Text"] = value; }
        }
    }
}
