/*
 * Defines DataField, a state-managed item describing one field of a DataSource: its name, alias,
 * type, key flags, formats and value expressions, all kept in ViewState and emitted through
 * ConfigOptions. Most properties fall back to a fixed default when unset. KeyField, DataType,
 * IsMultilingual and IsNullable instead ask the resource manager for a default, keyed by the
 * parent DataSource's Type and this field's Name. A non-null value set explicitly overrides that
 * looked-up default. A field not placed under a DataSource falls back to an empty string or false.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Newtonsoft.Json;

using Ext.Net;

namespace VALRELIO.Runtime.WebControls
{
    [Description("")]
    [Meta]
    public class DataField : StateManagedItem
    {
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [XmlIgnore]
        [JsonIgnore]
        public override ConfigOptionsCollection ConfigOptions
        {
            get
            {
                // Every DataField property gets an entry here, each with matching key and
                // serialized name. The exception is type, whose options carry JsonMode.ToLower and
                // no separate name.
                var configOptions = base.ConfigOptions;

                // Name is also the lookup key for the resource-manager defaults further down, so
                // it affects what KeyField, DataType, IsMultilingual and IsNullable return.
                configOptions.Add("name", new ConfigOption("name", new SerializationOptions("name"), "", this.Name));

				configOptions.Add("alias", new ConfigOption("alias", new SerializationOptions("alias"), "", this.Alias));

                // Type is written with JsonMode.ToLower, the same mode its ConfigOption attribute
                // names, and with Auto as the default.
                configOptions.Add("type", new ConfigOption("type", new SerializationOptions(JsonMode.ToLower), DataFieldType.Auto, this.Type));

                configOptions.Add("primaryKey", new ConfigOption("primaryKey", new SerializationOptions("primaryKey"), false, this.PrimaryKey));

				configOptions.Add("foreignKey", new ConfigOption("foreignKey", new SerializationOptions("foreignKey"), false, this.ForeignKey));

				configOptions.Add("dateFormat", new ConfigOption("dateFormat", new SerializationOptions("dateFormat"), "", this.DateFormat));

                // For the four looked-up properties, the default handed to ConfigOption is still
                // the empty string or false, even when the getter returns a value from the
                // resource manager.
                configOptions.Add("keyField", new ConfigOption("keyField", new SerializationOptions("keyField"), "", this.KeyField));

				configOptions.Add("dataType", new ConfigOption("dataType", new SerializationOptions("dataType"), "", this.DataType));

                configOptions.Add("isMultilingual", new ConfigOption("isMultilingual", new SerializationOptions("isMultilingual"), false, this.IsMultilingual));

                configOptions.Add("isNullable", new ConfigOption("isNullable", new SerializationOptions("isNullable"), false, this.IsNullable));

                configOptions.Add("trimBlank", new ConfigOption("trimBlank", new SerializationOptions("trimBlank"), false, this.TrimBlank));

                configOptions.Add("defaultValueExpression", new ConfigOption("defaultValueExpression", new SerializationOptions("defaultValueExpression"), "", this.DefaultValueExpression));

                configOptions.Add("defaultValue", new ConfigOption("defaultValue", new SerializationOptions("defaultValue"), "", this.DefaultValue));

                configOptions.Add("valueExpression", new ConfigOption("valueExpression", new SerializationOptions("valueExpression"), "", this.ValueExpression));

                configOptions.Add("isCollection", new ConfigOption("isCollection", new SerializationOptions("isCollection"), false, this.IsCollection));

                return configOptions;
            }
        }

        #region Properties
            
        [Category("DataField")]
        [DefaultValue("")]
        [Description(" ")]
        [ConfigOption ]
        [NotifyParentProperty(true)]
        public virtual string Name
        {
            get
            {
                object v = ViewState["Name"];

                return (v == null) ? "" : (string)v;
            }
            set
            {
                ViewState["Name"] = value;
            }
        }
            
        [Category("DataField")]
        [DefaultValue("")]
        [Description(" ")]
        [ConfigOption ]
        [NotifyParentProperty(true)]
        public virtual string Alias
        {
            get
            {
                object v = ViewState["Alias"];

                return (v == null) ? "" : (string)v;
            }
            // Alias is stored as given, with no fallback to Name; when unset it reads as an empty
            // string.
            set
            {
                ViewState["Alias"] = value;
            }
        }
            
        [Category("DataField")]
        [DefaultValue(DataFieldType.Auto)]
        [Description(" ")]
        [ConfigOption(JsonMode.ToLower)]
        [NotifyParentProperty(true)]
        public virtual DataFieldType Type
        {
            get
            {
                object v = ViewState["Type"];

                // An unset Type reads as DataFieldType.Auto, which matches the DefaultValue
                // attribute.
                return (v == null) ? DataFieldType.Auto : (DataFieldType)v;
            }
            set
            {
                ViewState["Type"] = value;
            }
        }

        [Category("DataField")]
        [DefaultValue(false)]
        [Description(" ")]
        [ConfigOption ]
        [NotifyParentProperty(true)]
        public virtual bool PrimaryKey
        {
            get
            {
                object v = ViewState["PrimaryKey"];

                return (v == null) ? false : (bool)v;
            }
            // PrimaryKey and ForeignKey are independent stored flags. Nothing here stops both from
            // being true, and both default to false.
            set
            {
                ViewState["PrimaryKey"] = value;
            }
        }
            
        [Category("DataField")]
        [DefaultValue(false)]
        [Description(" ")]
        [ConfigOption ]
        [NotifyParentProperty(true)]
        public virtual bool ForeignKey
        {
            get
            {
                object v = ViewState["ForeignKey"];

                return (v == null) ? false : (bool)v;
            }
            set
            {
                ViewState["ForeignKey"] = value;
            }
        }
            
        [Category("DataField")]
        [DefaultValue("")]
        [Description(" ")]
        [ConfigOption ]
        [NotifyParentProperty(true)]
        public virtual string DateFormat
        {
            get
            {
                object v = ViewState["DateFormat"];

                // An unset DateFormat reads as empty; this class passes the string through without
                // checking it.
                return (v == null) ? "" : (string)v;
            }
            set
            {
                ViewState["DateFormat"] = value;
            }
        }
            
        [Category("DataField")]
        [DefaultValue("")]
        [Description(" ")]
        [ConfigOption ]
        [NotifyParentProperty(true)]
        public virtual string KeyField
        {
            get
            {
                // The default is computed before the stored value is checked, so the lookup runs
                // on every read whenever Parent is a DataSource, even if KeyField was set.
                // Example: a field Customer under a DataSource whose Type is T gets GetKeyField(T,
                // "Customer") unless KeyField was assigned.
                string defaultKeyField = "";
                // The resource manager is taken from this item and cast to ResourceManager. The
                // lookup uses the field's current Name, so renaming the field changes the default
                // returned.
                if (this.Parent != null && this.Parent is DataSource) defaultKeyField = (this.ResourceManager as ResourceManager).GetKeyField((this.Parent as DataSource).Type, this.Name);

                object v = ViewState["KeyField"];
                return (v == null) ? defaultKeyField : (string)v;
            }
            set
            {
                // Assigning null puts the fallback back in effect, because a null ViewState entry
                // makes the getter return the looked-up default again.
                ViewState["KeyField"] = value;
            }
        }
            
        [Category("DataField")]
        [DefaultValue("")]
        [Description(" ")]
        [ConfigOption ]
        [NotifyParentProperty(true)]
        public virtual string DataType
        {
            get
            {
                string defaultDataType = "";
                // Same order as KeyField, but using GetDataType; a DataType stored in ViewState
                // replaces the result.
                if (this.Parent != null && this.Parent is DataSource) defaultDataType = (this.ResourceManager as ResourceManager).GetDataType((this.Parent as DataSource).Type, this.Name);

                object v = ViewState["DataType"];
                return (v == null) ? defaultDataType : (string)v;
            }
            set
            {
                ViewState["DataType"] = value;
            }
        }
            
        [Category("DataField")]
        [DefaultValue(false)]
        [Description(" ")]
        [ConfigOption ]
        [NotifyParentProperty(true)]
        public virtual bool IsMultilingual
        {
            get
            {
                bool defaultValue = false;
                // The default comes from GetMultilingual for the parent's Type and this Name. A
                // stored bool wins either way, so explicitly setting false turns off a looked-up
                // true.
                if (this.Parent != null && this.Parent is DataSource) defaultValue = (this.ResourceManager as ResourceManager).GetMultilingual((this.Parent as DataSource).Type, this.Name);

                object v = ViewState["IsMultilingual"];
                return (v == null) ? defaultValue : (bool)v;
            }
            set
            {
                ViewState["IsMultilingual"] = value;
            }
        }
            
        [Category("DataField")]
        [DefaultValue(false)]
        [Description(" ")]
        [ConfigOption ]
        [NotifyParentProperty(true)]
        public virtual bool IsCollection
        {
            get
            {
                object v = ViewState["IsCollection"];
                // IsCollection makes no lookup; when unset it reads as false.
                return (v == null) ? false : (bool)v;
            }
            set
            {
                ViewState["IsCollection"] = value;
            }
        }
            
        [Category("DataField")]
        [DefaultValue(false)]
        [Description(" ")]
        [ConfigOption ]
        [NotifyParentProperty(true)]
        public virtual bool IsNullable
        {
            get
            {
                bool defaultValue = false;
                // Same pattern, using GetNullable; outside a DataSource the default stays false.
                if (this.Parent != null && this.Parent is DataSource) defaultValue = (this.ResourceManager as ResourceManager).GetNullable((this.Parent as DataSource).Type, this.Name);

                object v = ViewState["IsNullable"];
                // When v is null the looked-up default is returned; when v holds a bool, that
                // stored value is returned unchanged.
                return (v == null) ? defaultValue : (bool)v;
            }
            set
            {
                ViewState["IsNullable"] = value;
            }
        }
        
        [Category("DataField")]
        [DefaultValue(false)]
        [Description(" ")]
        [ConfigOption ]
        [NotifyParentProperty(true)]
        public virtual bool TrimBlank
        {
            get
            {
                object v = ViewState["TrimBlank"];

                // TrimBlank is a plain stored flag with a false default and no lookup.
                return (v == null) ? false : (bool)v;
            }
            set
            {
                ViewState["TrimBlank"] = value;
            }
        }
        
        [Category("DataField")]
        [DefaultValue("")]
        [Description(" ")]
        [ConfigOption ]
        [NotifyParentProperty(true)]
        public virtual string DefaultValueExpression
        {
            get
            {
                object v = ViewState["DefaultValueExpression"];

                // DefaultValueExpression, DefaultValue and ValueExpression are independent
                // strings. None of them reads from or falls back to another, and each reads as an
                // empty string when unset.
                return (v == null) ? "" : (string)v;
            }
            set
            {
                ViewState["DefaultValueExpression"] = value;
            }
        }
            
        [Category("DataField")]
        [DefaultValue("")]
        [Description(" ")]
        [ConfigOption ]
        [NotifyParentProperty(true)]
        public virtual string DefaultValue
        {
            get
            {
                object v = ViewState["DefaultValue"];

                return (v == null) ? "" : (string)v;
            }
            set
            {
                ViewState["DefaultValue"] = value;
            }
        }
        
        [Category("DataField")]
        [DefaultValue("")]
        [Description(" ")]
        [ConfigOption ]
        [NotifyParentProperty(true)]
        public virtual string ValueExpression
        {
            get
            {
                object v = ViewState["ValueExpression"];

                return (v == null) ? "" : (string)v;
            }
            set
            {
                ViewState["ValueExpression"] = value;
            }
        }

        #endregion Properties
    }
}
