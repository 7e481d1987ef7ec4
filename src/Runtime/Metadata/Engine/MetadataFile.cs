// Reads the data file behind the metadata engine and the dictionary service.
//
// The path is the appSettings key "VALRELIO.Runtime.Metadata.DataFile", by default
// "~/App_Data/Metadata.xml"; "~/" is the site root, another relative path is taken from the
// application base directory. The file is read
// once, on first use; a missing file gives no metadata. Format:
//
// <metadata>
//   <entity name="Demo.Order" persistent="true" key="Id">
//     <property name="Id" type="Int32" />
//     <property name="Status" type="Demo.OrderStatus" kind="NameValueType" />
//     <property name="Customer" type="Demo.Customer" kind="Entity" />
//     <property name="Title" type="String" multilingual="true" nullable="true" />
//   </entity>
//   <enum name="Demo.OrderStatus">
//     <item name="Open" value="0" text="Open"><alias culture="de-DE">Offen</alias></item>
//   </enum>
//   <dictionary id="Region">
//     <item key="EU" value="Europe"><item key="DE" value="Germany" /></item>
//   </dictionary>
// </metadata>
//
// A property's BasicDataType is its "kind" when given, else its "type" (String, Int32, Int64,
// Decimal, Double, Boolean, DateTime, Guid, Binary). An entity with persistent="true" is an
// IPersistentEntityInfo. An enum item without "text" shows its name.
namespace VALRELIO.Runtime.Metadata.Engine
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.IO;
    using System.Linq;
    using System.Web.Hosting;
    using System.Xml.Linq;
    using VALRELIO.Runtime.Ioc;
    using VALRELIO.Runtime.Metadata.Model;
    using VALRELIO.Runtime.Metadata.Model.Entity;
    using VALRELIO.Runtime.Metadata.Model.Enums;

    /// <summary>
    /// The parsed data file: entities and enums by full name, dictionaries by id.
    /// </summary>
    internal sealed class MetadataFile
    {
        public const string PathSetting = "VALRELIO.Runtime.Metadata.DataFile";

        private static readonly Lazy<MetadataFile> current = new Lazy<MetadataFile>(Load);

        public readonly Dictionary<string, object> Objects = new Dictionary<string, object>();

        public readonly Dictionary<string, IDictionary> Dictionaries = new Dictionary<string, IDictionary>();

        public static MetadataFile Current
        {
            get
            {
                return current.Value;
            }
        }

        private static MetadataFile Load()
        {
            MetadataFile file = new MetadataFile();
            string path = ConfigurationManager.AppSettings[PathSetting] ?? "~/App_Data/Metadata.xml";
            path = path.StartsWith("~/", StringComparison.Ordinal) ? HostingEnvironment.MapPath(path) : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
            if (!File.Exists(path))
            {
                return file;
            }

            XElement root = XDocument.Load(path).Root;
            foreach (XElement e in root.Elements("entity"))
            {
                Entity entity = (bool?)e.Attribute("persistent") == true ? new PersistentEntity() : new Entity();
                entity.EntityKey = new EntityKeyInfo { PropertyName = (string)e.Attribute("key") };
                foreach (XElement p in e.Elements("property"))
                {
                    string type = (string)p.Attribute("type");
                    entity.Properties.Add(new Property
                    {
                        Name = (string)p.Attribute("name"),
                        DataType = new DataTypeInfo
                        {
                            BasicType = (BasicDataType)Enum.Parse(typeof(BasicDataType), (string)p.Attribute("kind") ?? type, true),
                            FullTypeName = type
                        },
                        IsMultilingual = (bool?)p.Attribute("multilingual") ?? false,
                        IsNullable = (bool?)p.Attribute("nullable") ?? false
                    });
                }

                file.Objects[(string)e.Attribute("name")] = entity;
            }

            foreach (XElement e in root.Elements("enum"))
            {
                EnumInfo info = new EnumInfo();
                foreach (XElement i in e.Elements("item"))
                {
                    LocalizedText alias = new LocalizedText { InvariantText = (string)i.Attribute("text") ?? (string)i.Attribute("name") };
                    foreach (XElement a in i.Elements("alias"))
                    {
                        alias.Texts[(string)a.Attribute("culture")] = a.Value;
                    }

                    info.Items.Add(new EnumItemInfo { Name = (string)i.Attribute("name"), Value = (string)i.Attribute("value"), Alias = alias });
                }

                file.Objects[(string)e.Attribute("name")] = info;
            }

            foreach (XElement e in root.Elements("dictionary"))
            {
                file.Dictionaries[(string)e.Attribute("id")] = new DataDictionary { RootDataItems = ReadItems(e) };
            }

            return file;
        }

        private static IList<IDictionaryDataItem> ReadItems(XElement parent)
        {
            return parent.Elements("item").Select(i => (IDictionaryDataItem)new DataItem
            {
                ItemKey = (string)i.Attribute("key"),
                ItemValue = (string)i.Attribute("value"),
                ChildDataItems = ReadItems(i)
            }).ToList();
        }

        private class Entity : IEntityInfo
        {
            public readonly List<IPropertyInfo> Properties = new List<IPropertyInfo>();

            public EntityKeyInfo EntityKey { get; set; }

            public IList<IPropertyInfo> GetAllProperties()
            {
                return this.Properties;
            }
        }

        private sealed class PersistentEntity : Entity, IPersistentEntityInfo
        {
        }

        private sealed class Property : IPropertyInfo
        {
            public string Name { get; set; }

            public DataTypeInfo DataType { get; set; }

            public bool IsMultilingual { get; set; }

            public bool IsNullable { get; set; }
        }

        private sealed class EnumInfo : IEnumInfo
        {
            public IList<EnumItemInfo> Items { get; } = new List<EnumItemInfo>();
        }

        private sealed class DataDictionary : IDictionary
        {
            public IList<IDictionaryDataItem> RootDataItems { get; set; }
        }

        private sealed class DataItem : IDictionaryDataItem
        {
            public string ItemKey { get; set; }

            public string ItemValue { get; set; }

            public IList<IDictionaryDataItem> ChildDataItems { get; set; }
        }
    }
}
