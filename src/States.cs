/*
 * Defines a component that holds a strongly typed list of State objects and reports fixed
 * client-side type names. Items is read from inner markup, because properties are parsed from
 * children and the list persists as an inner property. ConfigOptions sends that list raw under
 * "items". The toolbox markup seeds one State with one StateItem.
 */
using System.ComponentModel;
using System.Xml.Serialization;

using Ext.Net;

using System.Web.UI;
using System.Drawing;

namespace VALRELIO.Runtime.WebControls
{
    /// <summary>
    /// 管理状态
    /// </summary>
    [Meta]
    [ToolboxItem(true)]
    [Description("")]
    [ToolboxData("<{0}:States runat=\"server\"><Items><{0}:State runat=\"server\"><Items><{0}:StateItem runat=\"server\"></{0}:StateItem></Items></{0}:State></Items></{0}:States>")]
    [ToolboxBitmap(typeof(States), "Build.Resources.ToolboxIcons.States.bmp")]
    [ParseChildren(true)]
    [PersistChildren(false)]
    [System.ComponentModel.Designer(typeof(Ext.Net.EmptyDesigner))]
    public class States : ValrelioComponent
    {
        [Browsable(false)]
        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Newtonsoft.Json.JsonIgnore()]
        public override ConfigOptionsCollection ConfigOptions
        {
            get
            {
                // The list is added raw under "items" with a null default; reading Items here also
                // creates it if it is still null.
                ConfigOptionsCollection props = base.ConfigOptions;
                props.Add("items", new ConfigOption("items", new SerializationOptions("items", JsonMode.Raw), null, this.Items));

                return props;
            }
        }

        [Category("0. About")]
        [Description("")]
        public override string XType
        {
            get
            {
                // A fixed constant, independent of state.
                return "states";
            }
        }

        [Category("0. About")]
        [Description("")]
        public override string InstanceOf
        {
            get
            {
                // A fixed client-side class name, returned unchanged whatever the component's
                // state.
                return "Valrelio.net.States";
            }
        }

        /// <summary>此对象所管理的State列表，这是个强类型对象。</summary>
        [NotifyParentProperty(true)]
        [ConfigOption("items", JsonMode.Raw)]
        [Category("8. States")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [Description("")]
        [Meta]
        public virtual StateCollection Items
        {
            get
            {
                // Lazy creation means Items is never null: the first read makes an empty
                // collection, and every later read returns that same instance. With no setter,
                // callers and markup can only fill the list, not replace it.
                if (this.items == null)
                {
                    this.items = new StateCollection();
                }


                return this.items;
            }
        }
        private StateCollection items;
    }
}
