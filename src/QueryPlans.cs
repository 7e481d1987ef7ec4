/*
 * Holds a list of query plans as a component and, before rendering, registers each leaf filter's
 * field with the page's resource manager. The constructor wires the pre-render handler, and the
 * handler visits every plan's filters in order. A recursive helper descends through filter groups.
 * Items is created on first read and sent to the client unrolled.
 */
using System;
using Ext.Net;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing;
using System.Web.UI;
using VALRELIO.Services.Identification.Context;

namespace VALRELIO.Runtime.WebControls
{
    [ToolboxBitmap(typeof(QueryPlans), "Build.Resources.ToolboxIcons.QueryPlans.bmp")]
    [Designer(typeof(EmptyDesigner))]
    [ToolboxData("<{0}:QueryPlans runat=\"server\"><Items><{0}:QueryPlan runat=\"server\"></{0}:QueryPlan></Items></{0}:QueryPlans>")]
    [ParseChildren(true)]
    [PersistChildren(false)]
    [Description("")]
    [ToolboxItem(true)]
    [Meta]
    public class QueryPlans : ValrelioComponent
    {
        [Category("0. About")]
        [Description("")]
        public override string XType
        {
            get
            {
                return "queryPlans";
            }
        }

        [Category("0. About")]
        [Description("")]
        public override string InstanceOf
        {
            get
            {
                return "Valrelio.net.QueryPlans";
            }
        }

        #region Initialization

        [Description("")]
        public QueryPlans() : base()
        {
            // Hooked in the constructor so registration runs at pre-render, after the plans and
            // their filters have been placed in Items.
            this.PreRender += new EventHandler(QueryPlans_PreRender);
        }

        void QueryPlans_PreRender(object sender, EventArgs e)
        {
            foreach (QueryPlan queryPlan in this.Items)
			{
				foreach (FilterBase filter in queryPlan.Filters)
				{
					RegisterFilterField(queryPlan.DataSource, filter);
				}
			}
        }

		/// <summary>
		/// Walks groups depth first. A plain Filter is registered under the key dataSourceName#Name
		/// and mapped to its Field: data source Orders and filter status give Orders#status.
		/// Objects that are neither FilterGroup nor Filter are skipped.
		/// </summary>
		private void RegisterFilterField(string dataSourceName, FilterBase filter)
		{
			// The group test comes first, so any object that is a FilterGroup is descended into
			// and is never registered itself.
			if (filter is FilterGroup)
			{
				foreach (FilterBase childFilter in (filter as FilterGroup).Items)
				{
					RegisterFilterField(dataSourceName, childFilter);
				}
			}
			else if (filter is Filter)
			{
				(ResourceManager as ResourceManager).RegisterDataSourceType(dataSourceName + "#" + (filter as Filter).Name, (filter as Filter).Field);
			}
		}
        #endregion
   
        private QueryPlanCollection items;
        [Description("")]
        [Category("8. QueryPlans")]
		[ConfigOption("items", JsonMode.UnrollCollection)]
        [Meta]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public virtual QueryPlanCollection Items
        {
            get
            {
                // Created on the first read and returned on every later read.
                if (items == null)
                {
                    items = new QueryPlanCollection();
                }
                return items;
            }
        }

        [Browsable(false)]
        [Newtonsoft.Json.JsonIgnore()]
        [System.Xml.Serialization.XmlIgnore]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ConfigOptionsCollection ConfigOptions
        {
            get
            {
                ConfigOptionsCollection list = base.ConfigOptions;
                list.Add("items", new ConfigOption("items", new SerializationOptions("items", JsonMode.UnrollCollection), null, this.Items));

                return list;
            }
        }

    }
}
