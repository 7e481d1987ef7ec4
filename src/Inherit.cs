/*
 * Defines Inherit, a state-managed item holding one string, PageFullName, in view state.
 * PageInherits is a state-managed collection of those items with no members of its own.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Xml.Serialization;

using Ext.Net;
using Newtonsoft.Json;
using VALRELIO.Runtime.Metadata;

namespace VALRELIO.Runtime.WebControls
{
    [Description("")]
    public class PageInherits : StateManagedCollection<Inherit>
    { }


    
    /// <summary>
    /// Inherit
    /// </summary>
    [MetaAttribute]
    [Description("")]
    public class Inherit : StateManagedItem
    {
        [Category("Inherit")]
        [Description("命令名")]
        [ConfigOption]
        [NotifyParentPropertyAttribute(true)]
        [DefaultValue("")]
        public virtual String PageFullName
        {
            // An unset name reads as the empty string, never null.
            get { return (String)ViewState["PageFullName"] ?? ""; }
            set { ViewState["PageFullName"] = value; }
        }      
    }

}
