/*
 * Gives editor fields added to the column's Editor collection the column's DataIndex when they
 * have none of their own. It does this by handling the collection's AfterItemAdd event, which the
 * Editor getter subscribes to.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Web.UI;
using Ext.Net;
using Newtonsoft.Json;

namespace VALRELIO.Runtime.WebControls
{
    public partial class ValrelioColumn
    {
        [Category("2. ColumnBase")]
        [Description("(optional) The Ext.form.Field to use when editing values in this column if editing is supported by the grid.")]
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [Meta]
        public override EditorCollection Editor
        {
            get
            {
                var editors = base.Editor;

                editors.AfterItemAdd += new SingleItemCollection<Field>.AfterItemAddHandler(Editor_AfterItemAdd_SyncDataIndex);
                
                return editors;
            }
        }

        internal void Editor_AfterItemAdd_SyncDataIndex(Field item)
        {
            // A field with a non-empty DataIndex keeps it; for example, in a column whose
            // DataIndex is Price, an editor added without one gets Price.
            if (item.DataIndex == null || item.DataIndex.Equals(""))
            {
                item.DataIndex = this.DataIndex;
            }
        }
    }
}
