/*
 * Describes one query as a state-managed item: a name, the data source it runs against, paging
 * values, and two child collections of filters and sort orders. Scalar values sit in ViewState
 * with fallbacks of an empty string, 25 and 1. The collections are created on first read and
 * parented to this plan. ConfigOptions lists all six values, unrolling both collections, with
 * defaults equal to the fallbacks.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using Ext.Net;

namespace VALRELIO.Runtime.WebControls
{
	[Description("")]
	[Meta]
	public class QueryPlan : StateManagedItem
	{
        [ConfigOption]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [Description(" ")]
        [Category("QueryPlan")]
        public virtual String Name
        {
            get { return (String)ViewState["Name"] ?? ""; }
            set { ViewState["Name"] = value; }
        }

        [ConfigOption]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [Description(" ")]
        [Category("QueryPlan")]
        [Meta]
        public virtual String DataSource
        {
            // The data source name is also the prefix QueryPlans uses when it registers this
            // plan's filter fields.
            get { return (ViewState["DataSource"] as String) ?? ""; }
            set { ViewState["DataSource"] = value; }
        }

        [ConfigOption]
        [DefaultValue(25)]
        [NotifyParentProperty(true)]
        [Description(" ")]
        [Category("QueryPlan")]
        [Meta]
        public virtual int PageSize
        {
            get
            {
                // An unset page size reads as 25, matching the DefaultValue attribute and the
                // pageSize default in ConfigOptions.
                return (ViewState["PageSize"] != null) ? (int)ViewState["PageSize"] : 25;
            }
            set
            {
                ViewState["PageSize"] = value;
            }
        }

        [ConfigOption]
        [DefaultValue(1)]
        [NotifyParentProperty(true)]
        [Description(" ")]
        [Category("QueryPlan")]
        [Meta]
        public virtual int CurrentPage
        {
            get
            {
                // Pages count from 1 here: with nothing stored the current page is 1, which is
                // also its ConfigOptions default.
                return (ViewState["CurrentPage"] != null) ? (int)ViewState["CurrentPage"] : 1;
            }
            set
            {
                ViewState["CurrentPage"] = value;
            }
        }

        /// <summary>
        /// Null until Filters is first read.
        /// </summary>
        private FilterCollection filters;
        [Description("")]
        [Category("QueryPlan")]
		[ConfigOption("filters", JsonMode.UnrollCollection)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [Meta]
        public virtual FilterCollection Filters
        {
            get
            {
                // Created on first read with this plan as Parent. QueryPlans walks this collection
                // at pre-render, so a filter must be in it by then to be registered.
                if (filters == null)
                {
                    filters = new FilterCollection();
                    filters.Parent = this;
                }
                return filters;
            }
        }

        private OrderCollection orders;
        [Description("")]
        [Category("QueryPlan")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
		[ConfigOption("orders", JsonMode.UnrollCollection)]
        [Meta]
        public virtual OrderCollection Orders
        {
            get
            {
                // Created on first read and parented to this plan, the same way as Filters.
                if (orders == null)
                {
                    orders = new OrderCollection();
                    orders.Parent = this;
                }
                return orders;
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
                // Each property is added after the base entries. Reading Filters and Orders here
                // creates empty collections when none exist, and UnrollCollection writes their
                // items out one by one.
                ConfigOptionsCollection list = base.ConfigOptions;

                list.Add("name", new ConfigOption("name", new SerializationOptions("name"), "", this.Name));
                list.Add("dataSource", new ConfigOption("dataSource", new SerializationOptions("dataSource"), "", this.DataSource));
                list.Add("pageSize", new ConfigOption("pageSize", new SerializationOptions("pageSize"), 25, this.PageSize));
                list.Add("currentPage", new ConfigOption("currentPage", new SerializationOptions("currentPage"), 1, this.CurrentPage));
                list.Add("filters", new ConfigOption("filters", new SerializationOptions("filters", JsonMode.UnrollCollection), null, this.Filters));
                list.Add("orders", new ConfigOption("orders", new SerializationOptions("orders", JsonMode.UnrollCollection), null, this.Orders));

                return list;
            }
        }
	}
}
