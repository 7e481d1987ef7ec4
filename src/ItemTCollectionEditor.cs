/*
 * Design-time editor for item collections that lets the user pick one item at a time and add
 * either a Panel or a TabPanel.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;


namespace VALRELIO.Runtime.WebControls
{


    [Description("")]
    public class ItemTCollectionEditor : CollectionEditor
    {
        [Description("")]
        public ItemTCollectionEditor(Type type): 
            base(type)
        {

        }

        [Description("")]
        protected override bool CanSelectMultipleInstances()
        {
            return false;
        }

        [Description("")]
        protected override Type[] CreateNewItemTypes()
        {
            // The add button offers exactly these two types, so no other item type can be created
            // from this editor.
            return new Type[]
            { 
                typeof(VALRELIO.Runtime.WebControls.Panel),
                typeof(VALRELIO.Runtime.WebControls.TabPanel)
            };            
        }


        [Description("")]
        protected override Type CreateCollectionItemType()
        {
            return typeof(VALRELIO.Runtime.WebControls.Panel);
        }
    }
}
