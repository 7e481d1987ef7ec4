/*
 * Base for the state-managed items here. It adds a Parent link that only this assembly can set,
 * and it hides the inherited AutoDataBind property and DataBinding event from designers and the
 * editor. AutoDataBind only forwards to the base property; DataBinding stores its handlers in the
 * base Events list under a key private to this class.
 */
using System;
using System.ComponentModel;

namespace VALRELIO.Runtime.WebControls
{
    public abstract class StateManagedItem : Ext.Net.StateManagedItem
    {
        private StateManagedItem parent;
        /// <summary>
        /// Static, so every instance adds and removes DataBinding handlers under the same key
        /// object; a handler can only be removed under the key it was added with.
        /// </summary>
        private static readonly object DataBindingEvent = new object();

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [Description("")]
        public StateManagedItem Parent
        {
            get
            {
                return this.parent;
            }
            internal set
            {
                this.parent = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [ReadOnly(true)]
        public new bool AutoDataBind
        {
            get
            {
                return base.AutoDataBind;
            }

            set
            {
                base.AutoDataBind = value;
            }
        }


        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [ReadOnly(true)]
        public new event EventHandler DataBinding
        {
            add
            {
                base.Events.AddHandler(DataBindingEvent, value);
            }
            remove
            {
                base.Events.RemoveHandler(DataBindingEvent, value);
            }
        }
    }
}
