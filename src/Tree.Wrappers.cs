/*
 * Republishes Ext.Net tree pieces (nodes, selection models, loaders and the node UI provider)
 * under this namespace. Each constructor only calls the base, and the attributes add designer
 * metadata.
 */
using System.ComponentModel;
using Ext.Net;

namespace VALRELIO.Runtime.WebControls
{
	[Description(" ")]
	[Meta]
	public class AsyncTreeNode : Ext.Net.AsyncTreeNode
	{
		public AsyncTreeNode() : base()
		{
		}
	}

	/// <summary>
	/// The two selection models carry ToolboxItem(false), while the node and loader wrappers don't
	/// set it.
	/// </summary>
	[Description(" ")]
	[ToolboxItem(false)]
	[Meta]
	public class DefaultSelectionModel : Ext.Net.DefaultSelectionModel
	{
		public DefaultSelectionModel() : base()
		{
		}
	}

	[Description(" ")]
	[ToolboxItem(false)]
	[Meta]
	public class MultiSelectionModel : Ext.Net.MultiSelectionModel
	{
		public MultiSelectionModel() : base()
		{
		}
	}

	[Description(" ")]
	[Meta]
	public class PageTreeLoader : Ext.Net.PageTreeLoader
	{
		public PageTreeLoader() : base()
		{
		}
	}

	[Description(" ")]
	[Meta]
	public class TreeLoader : Ext.Net.TreeLoader
	{
		public TreeLoader() : base()
		{
		}
	}

	[Description(" ")]
	[Meta]
	public class TreeNodeUIProvider : Ext.Net.TreeNodeUIProvider
	{
		public TreeNodeUIProvider() : base()
		{
		}
	}

	[Description(" ")]
	[Meta]
	public class WebServiceTreeLoader : Ext.Net.WebServiceTreeLoader
	{
		public WebServiceTreeLoader() : base()
		{
		}
	}
}
