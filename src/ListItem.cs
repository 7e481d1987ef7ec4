/*
 * Subclasses Ext.Net.ListItem and adds only constructors that forward to the base class.
 */
using System.ComponentModel;
using Ext.Net;

namespace VALRELIO.Runtime.WebControls
{
    [Description(" ")]
    [Meta]
    public class ListItem : Ext.Net.ListItem
    {
        public ListItem()
        {
        }

        /// <summary>
        /// Hands text and value straight to the matching base constructor.
        /// </summary>
        public ListItem(string text, string value) : base(text, value)
        {
        }
    }
}
