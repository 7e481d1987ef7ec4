/*
 * Subclasses the Ext.Net tree node without changes, hidden from the toolbox and tagged with
 * metadata.
 */
using System.ComponentModel;
using System.Drawing.Design;
using Ext.Net;
using VALRELIO.Runtime.Metadata;

namespace VALRELIO.Runtime.WebControls
{
    [MetaAttribute]
    [ToolboxItem(false), Description("树节点")]
    public class TreeNode : Ext.Net.TreeNode
    {
    }
}
