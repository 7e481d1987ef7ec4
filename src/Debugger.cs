/*
 * Server controls that reach the client only through Ext.Net rendering. Debugger emits a bare
 * debugger statement as its init script, so the browser pauses there when its developer tools are
 * open. It overrides XType and ID only to hide them from the designer and editor. TreeGridView and
 * LockingTreeGridView tell the client which view class to build by returning their own xtype and
 * class name.
 */
using System.Web.UI;
using System.Drawing;
using System.ComponentModel;
using Ext.Net;

namespace VALRELIO.Runtime.WebControls
{
	[ToolboxData("<{0}:Debugger runat=\"server\" />")]
	[Meta]
	[Designer(typeof(Ext.Net.EmptyDesigner))]
	[ToolboxBitmap(typeof(Debugger), 
        "Build.Resources.ToolboxIcons.Debugger.bmp")]
	[NonVisualControl(true)]
	[ParseChildren(true), PersistChildren(false)]
	[Description(" ")]
	public class Debugger : ValrelioObject
	{
        /// <summary>
        /// Whatever this returns runs as client script. Here it is only the JavaScript debugger
        /// statement, which does nothing when no debugger is attached.
        /// </summary>
        [Description("")]
        protected internal override string OnClientInitScript()
        {
            return "debugger;";
        }

        [Browsable(false), DesignerSerializationVisibility(
            DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), ReadOnly(true)]
        public override string XType
        {
            get
            {
                return base.XType;
            }
        }

        /// <summary>
        /// Returns and stores the same value as the base; the override exists only so these
        /// attributes keep ID out of property grids, markup serialization and IntelliSense.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(
            DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), ReadOnly(true)]
        public override string ID
        {
            get
            {
                return base.ID;
            }
            set
            {
                base.ID = value;
            }
        }
	}

    [ToolboxItem(false)]
    [Meta]
    [Description(" ")]
    public class TreeGridView : Ext.Net.GridView
    {
        #region Constructors
        [Description("")]
        public TreeGridView()
		{
			
		}
		#endregion

		#region Public Instance Properties
        [Description("")]
        [Category("0. About")]
		public override string XType 
        { 
            get 
            {
                return "treegridview";
            } 
        }

        [Description("")]
        [Category("0. About")]
        public override string InstanceOf
        {
            get
            {
                return "Ext.ux.treegrid.TreeGridView";
            }
        }
		#endregion

    }

    /// <summary>
    /// Inherits TreeGridView and changes only the two client names, so the client builds the
    /// locking variant while everything else is shared.
    /// </summary>
    [ToolboxItem(false)]
    [Meta]
    [Description(" ")]
    public class LockingTreeGridView : TreeGridView
    {
        #region Constructors
        [Description("")]
        public LockingTreeGridView()
		{
			
		}
		#endregion

		#region Public Instance Properties
        [Description("")]
        [Category("0. About")]
		public override string XType 
        { 
            get 
            {
                return "lockingtreegridview";
            } 
        }

        [Description("")]
        [Category("0. About")]
        public override string InstanceOf
        {
            get
            {
                return "Ext.ux.treegrid.LockingTreeGridView";
            }
        } 
		#endregion

    }
}
