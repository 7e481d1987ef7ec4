/*
 * Exposes Ext.Net's BufferView under this namespace, hidden from the designer toolbox.
 */
using System.ComponentModel;
using Ext.Net;

namespace VALRELIO.Runtime.WebControls
{
  [ToolboxItem(false), MetaAttribute, Description(" ")]
    public class BufferView : Ext.Net.BufferView
    {
    }
}
