/*
 * Grid column that differs from ValrelioColumn only in reporting the xtype colorcolumn.
 * ConfigOptions passes the base collection through unchanged.
 */
using System.ComponentModel;
using System.Security.Permissions;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Ext.Net;
using VALRELIO.Runtime.WebUI;
using Newtonsoft.Json;

namespace VALRELIO.Runtime.WebControls
{
    /// <summary>
    /// ColorColumn
    /// </summary>
    [Description("")]
    [Meta]
    public class ColorColumn : VALRELIO.Runtime.WebControls.ValrelioColumn
    {
        #region 文档属性

        public override ConfigOptionsCollection ConfigOptions
        {
            get
            {
                return base.ConfigOptions;
            }
        }

        /// <summary>
        /// The ConfigOption attribute publishes this constant under the xtype key.
        /// </summary>
        [ConfigOption("xtype")]
        [DefaultValue("")]
        [Description("")]
        public override string XType { get { return "colorcolumn"; } }
        #endregion

    }
}
