using System;
using System.ComponentModel;
using System.Web.UI;

namespace VALRELIO.Runtime.WebControls
{
    /// <summary>
    /// Non-visual page object whose client output is the script of OnClientInitScript, put into
    /// the page's init script before render.
    /// </summary>
    [Description("")]
    public abstract class ValrelioObject : Control
    {
        public virtual string XType
        {
            get
            {
                return "";
            }
        }

        protected internal virtual string OnClientInitScript()
        {
            return "";
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            Ext.Net.ResourceManager.GetInstance(this.Page).RegisterClientInitScript(this.ClientID + "_ClientInit", this.OnClientInitScript());
        }
    }
}
