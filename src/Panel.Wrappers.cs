/*
 * Thin subclasses that republish Ext.Net menu, toolbar, panel and task controls under this
 * namespace, mostly just to attach designer metadata: toolbox icons, default markup, designers and
 * whether they show in the toolbox. Only Panel changes behavior, by tagging its server-rendered
 * content container during pre-render. StateCollection and StateItemCollection are typed
 * state-managed collections with no members of their own.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Ext.Net;


namespace VALRELIO.Runtime.WebControls
{
	/// <summary>
	/// Child-item wrappers like this one carry ToolboxItem(false), so they are only created from
	/// markup or code inside a parent, never dragged from the toolbox.
	/// </summary>
	[Description(" ")]
	[ToolboxItem(false)]
	[Meta]
	public class MenuSeparator : Ext.Net.MenuSeparator
	{
		public MenuSeparator() : base()
		{
		}
	}

	[Description(" ")]
	[ToolboxItem(false)]
	[Meta]
	public class MenuTextItem : Ext.Net.MenuTextItem
	{
		public MenuTextItem() : base()
		{
		}
	}

	[Description(" ")]
	[ToolboxItem(false)]
	[Designer(typeof(EmptyDesigner))]
	[Meta]
	public class ObjectHolder : Ext.Net.ObjectHolder
	{
		public ObjectHolder() : base()
		{
		}
	}

	/// <summary>
	/// Dropping this from the toolbox yields a panel with a title, a height of 300 and an empty
	/// Items block ready for children.
	/// </summary>
	[Description(" ")]
	[ToolboxBitmap(typeof(Panel),"Build.Resources.ToolboxIcons.Panel.bmp")]
	[Designer(typeof(PanelDesigner))]
	[Meta]
	[ToolboxData("<{0}:Panel runat=\"server\" Title=\"Title\" Height=\"300\"><Items></Items></{0}:Panel>")]
	public class Panel : Ext.Net.Panel
	{
		/// <summary>
		/// Runs the base pre-render first, then marks the content container. The container is
		/// skipped when absent or in design mode, so the designer still shows its content unhidden.
		/// </summary>
		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);

			if (this.ContentContainer != null && !this.DesignMode)
			{
				// content coming from server will be hidden before rendering in Ext region
				this.ContentContainer.Attributes.Add("class", "x-hidden x-panel-content");
			}
		}
	}

	[Description(" ")]
	[ToolboxBitmap(typeof(ProgressBar), "Build.Resources.ToolboxIcons.ProgressBar.bmp")]
	[Designer(typeof(EmptyDesigner))]
	[Meta]
	[ToolboxData("<{0}:ProgressBar runat=\"server\" Width=\"300\"></{0}:ProgressBar>")]
	public class ProgressBar : Ext.Net.ProgressBar
	{
	}

	[Description(" ")]
	[ToolboxBitmap(typeof(Resizable), "Build.Resources.ToolboxIcons.Resizable.bmp")]
	[Designer(typeof(EmptyDesigner))]
	[Meta]
	[ToolboxData("<{0}:Resizable runat=\"server\" />")]
	public class Resizable : Ext.Net.Resizable
	{
		
	}

	[Description(" ")]
	[ToolboxBitmap(typeof(Slider), "Build.Resources.ToolboxIcons.Slider.bmp")]
	[Designer(typeof(EmptyDesigner))]
	[Meta]
	[ToolboxData("<{0}:Slider runat=\"server\" />")]
	public class Slider : Ext.Net.Slider
	{
		
	}

	/// <summary>
	/// SplitButton sets Click as its default event and Text as its default property, so
	/// double-clicking it in the designer targets Click.
	/// </summary>
	[Description(" ")]
	[ToolboxBitmap(typeof(SplitButton),"Build.Resources.ToolboxIcons.SplitButton.bmp")]
	[Designer(typeof(EmptyDesigner))]
	[DefaultEvent("Click")]
    [DefaultProperty("Text")]
	[Meta]
	[ToolboxData("<{0}:SplitButton runat=\"server\" Text=\"Split Button\" />")]
	public class SplitButton : Ext.Net.SplitButton
	{
		
	}

	/// <summary>
	/// Typed collections of State and StateItem that reuse the Ext.Net view-state tracking
	/// unchanged.
	/// </summary>
	[Description("")]
	public class StateCollection : StateManagedCollection<State>
	{
		
	}

	[Description("")]
	public class StateItemCollection : StateManagedCollection<StateItem>
	{
		
	}

	[Description(" ")]
	[ToolboxBitmap(typeof(StatusBar),"Build.Resources.ToolboxIcons.StatusBar.bmp")]
	[Designer(typeof(EmptyDesigner))]
	[Meta]
	[ToolboxData("<{0}:StatusBar runat=\"server\"><Items></Items></{0}:StatusBar>")]
	public class StatusBar : Ext.Net.StatusBar
	{
	}

	/// <summary>
	/// Unlike the neighbouring wrappers, TabPanel declares no toolbox bitmap. Its template sets a
	/// height of 300 and an empty Items block.
	/// </summary>
	[Description(" ")]
	[Designer(typeof(EmptyDesigner))]
	[Meta]
	[ToolboxData("<{0}:TabPanel runat=\"server\" Height=\"300\"><Items></Items></{0}:TabPanel>")]
	public class TabPanel : Ext.Net.TabPanel
	{
	}

	[Description(" ")]
	[Meta]
	public class Task : Ext.Net.Task
	{
		public Task() : base()
		{
		}
	}

	[Description(" ")]
	[ToolboxBitmap(typeof(TaskManager), "Build.Resources.ToolboxIcons.TaskManager.bmp")]
	[Designer(typeof(EmptyDesigner))]
	[Meta]
	[ToolboxData("<{0}:TaskManager runat=\"server\"></{0}:TaskManager>")]
	public class TaskManager : Ext.Net.TaskManager
	{
		
	}

	[Description(" ")]
	[ToolboxBitmap(typeof(ToolTip),"Build.Resources.ToolboxIcons.ToolTip.bmp")]
	[Designer(typeof(EmptyDesigner))]
	[Meta]
	[ToolboxData("<{0}:ToolTip runat=\"server\" Title=\"Message\"></{0}:ToolTip>")]
	public class ToolTip : Ext.Net.ToolTip
	{
		
	}

	/// <summary>
	/// The toolbar items below are all plain pass-throughs whose constructors only call the base.
	/// </summary>
	[Description(" ")]
	[ToolboxItem(false)]
	[Meta]
	public class ToolbarFill : Ext.Net.ToolbarFill
	{
		public ToolbarFill() : base()
		{
		}
	}

	[Description(" ")]
	[ToolboxItem(false)]
	[Meta]
	public class ToolbarHtmlElement : Ext.Net.ToolbarHtmlElement
	{
		public ToolbarHtmlElement() : base()
		{
		}
	}

	[Description(" ")]
	[ToolboxItem(false)]
	[Meta]
	public class ToolbarSeparator : Ext.Net.ToolbarSeparator
	{
		public ToolbarSeparator() : base()
		{
		}
	}

	[Description(" ")]
	[ToolboxItem(false)]
	[Meta]
	public class ToolbarSpacer : Ext.Net.ToolbarSpacer
	{
		public ToolbarSpacer() : base()
		{
		}
	}

	[Description(" ")]
	[ToolboxItem(false)]
	[Meta]
	public class ToolbarTextItem : Ext.Net.ToolbarTextItem
	{
		public ToolbarTextItem() : base()
		{
		}
	}
}
