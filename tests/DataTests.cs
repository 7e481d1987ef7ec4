/*
 * Renders small pages through a shared host under a German request culture and checks the client
 * scripts that data contexts, field metadata lookups, query plans and enum-bound fields write.
 * Every test builds its control markup, passes it through the one Render helper, and asserts that
 * exact substrings appear in the returned body. Enum labels come back in German ("Offen",
 * "Geschlossen") because of the request's Accept-Language header.
 */
using Xunit;

namespace VALRELIO.Runtime.WebControls.Tests
{
    /// <summary>Data context, query plans and enum-bound fields take their data from metadata.</summary>
    public class DataTests
    {
        /// <summary>
        /// Puts a ResourceManager ahead of the given controls, wraps both in the shared head and
        /// foot markup, and sends the request with Accept-Language de-DE.
        /// </summary>
        private static string Render(string page, string controls)
        {
            return PageHost.Render(page, PageBootstrapTests.Head + "<v:ResourceManager runat=\"server\" />" + controls + PageBootstrapTests.Foot, "", "Accept-Language: de-DE").Body;
        }

        [Fact]
        public void DataContextGivesItsSourcesWithFieldsFromEntityMetadata()
        {
            // The EnumField points at field Code of the Buyer source nested under Orders. Code
            // resolves to a String, not an enum, so the field is expected with an empty store.
            string page = Render("DataContext.aspx", "<v:DataContext ID=\"DC\" runat=\"server\"><Items><v:DataSource Name=\"Orders\" Alias=\"Order list\" Type=\"Demo.Order\" AutoLoad=\"true\">"
                + "<Fields><v:DataField Name=\"Title\" Type=\"String\" /><v:DataField Name=\"Customer.Name\" IsMultilingual=\"false\" /></Fields>"
                + "<Items><v:DataSource Name=\"Buyer\" Type=\"Demo.Customer\"><Fields><v:DataField Name=\"Code\" /></Fields></v:DataSource></Items></v:DataSource></Items></v:DataContext>"
                + "<v:EnumField ID=\"E\" runat=\"server\" EnumType=\"Orders.Buyer|Code\" />");

            // Title is declared with Type="String", so it is written as type "string" and also
            // gets dataType, isMultilingual and isNullable from the metadata. Customer.Name has
            // IsMultilingual="false", so it keeps only dataType. The nested Buyer source has no
            // children of its own and still writes an empty items array.
            Assert.Contains("new Valrelio.net.DataContext({id:\"DC\",xtype:\"dataContext\",items:[{name:\"Orders\",alias:\"Order list\",type:\"Demo.Order\",autoLoad:true,"
                + "fields:[{name:\"Title\",type:\"string\",dataType:\"String\",isMultilingual:true,isNullable:true},{name:\"Customer.Name\",dataType:\"String\"}],"
                + "items:[{name:\"Buyer\",type:\"Demo.Customer\",fields:[{name:\"Code\",dataType:\"String\"}],items:[]}]}]});", page);
            Assert.Contains("new Ext.ux.form.EnumField({id:\"E\",xtype:\"enumfield\",store:[],enumType:\"Orders.Buyer|Code\"});", page);
        }

        /// <summary>The metadata lookups that a field's keyField and dataType rest on.</summary>
        [Theory]
        [InlineData("Customer", "{name:\"Customer\",keyField:\"Code\",dataType:\"Entity\"}")]
        [InlineData("Status", "{name:\"Status\",keyField:\"name\",dataType:\"NameValueType\"}")]
        [InlineData("Customer.Name", "{name:\"Customer.Name\",dataType:\"String\",isMultilingual:true}")]
        [InlineData("Missing", "{name:\"Missing\"}")]
        public void FieldLookupsFollowTheEntityMetadata(string field, string config)
        {
            // The page name is the field with its dots removed, so "Customer.Name" renders as
            // LookupCustomerName.aspx.
            string page = Render("Lookup" + field.Replace(".", "") + ".aspx", "<v:DataContext ID=\"DC\" runat=\"server\"><Items><v:DataSource Name=\"Orders\" Type=\"Demo.Order\"><Fields><v:DataField Name=\"" + field + "\" /></Fields></v:DataSource></Items></v:DataContext>");

            // Each case expects a one-element fields array. An entity reference gets keyField Code
            // and dataType Entity. A name-value type gets keyField "name". A dotted path takes the
            // type of the related entity's field. A field the metadata does not know is written
            // with its name alone.
            Assert.Contains("fields:[" + config + "]", page);
        }

        [Fact]
        public void QueryPlansGiveTheirFiltersAndOrdersAndRegisterLeafFilters()
        {
            // ByStatus sits inside an unnamed FilterGroup, yet the EnumField can still address it
            // as "Orders#ByStatus". This checks that filters nested in groups are registered as
            // well as top-level ones.
            string page = Render("QueryPlans.aspx", "<v:DataContext ID=\"DC\" runat=\"server\"><Items><v:DataSource Name=\"Orders\" Type=\"Demo.Order\" /></Items></v:DataContext>"
                + "<v:QueryPlans ID=\"QP\" runat=\"server\"><Items><v:QueryPlan Name=\"Open\" DataSource=\"Orders\"><Filters><v:Filter Name=\"ByTitle\" Field=\"Title\" />"
                + "<v:FilterGroup IsNot=\"true\"><Items><v:Filter Name=\"ByStatus\" Field=\"Status\" /></Items></v:FilterGroup></Filters>"
                + "<Orders><v:Order Field=\"Id\" Direction=\"DESC\" /></Orders></v:QueryPlan></Items></v:QueryPlans>"
                + "<v:QueryPanel ID=\"Panel\" runat=\"server\" QueryPlan=\"Open\" /><v:EnumField ID=\"E\" runat=\"server\" EnumType=\"Orders#ByStatus\" />");

            // The group is written as isNot plus its items, with no name. The Order element
            // becomes an orders array next to filters.
            Assert.Contains("new Valrelio.net.QueryPlans({id:\"QP\",xtype:\"queryPlans\",items:[{name:\"Open\",dataSource:\"Orders\","
                + "filters:[{name:\"ByTitle\",field:\"Title\"},{isNot:true,items:[{name:\"ByStatus\",field:\"Status\"}]}],orders:[{field:\"Id\",direction:\"DESC\"}]}]});", page);
            Assert.Contains("new Ext.ux.form.ValrelioQueryPanel({id:\"Panel\",xtype:\"gtpquerypanel\",queryPlan:\"Open\"});", page);
            // The leaf filter on Status resolves to the OrderStatus enum and yields its German
            // items.
            Assert.Contains("store:[[\"Open\",\"Offen\"],[\"Closed\",\"Geschlossen\"]],enumType:\"Orders#ByStatus\"", page);
        }

        [Fact]
        public void EnumFieldsTakeTheEnumItemsInTheRequestCulture()
        {
            // E4 names a type that does not exist, and E5 names a filter on a source "Bills" that
            // is not declared. Both are expected to render with an empty store rather than fail.
            string page = Render("EnumFields.aspx", "<v:DataContext ID=\"DC\" runat=\"server\"><Items><v:DataSource Name=\"Orders\" Type=\"Demo.Order\" /></Items></v:DataContext>"
                + "<v:EnumField ID=\"E1\" runat=\"server\" EnumType=\"Demo.OrderStatus\" /><v:IconCombo ID=\"E2\" runat=\"server\" EnumType=\"Orders|Status\" />"
                + "<v:MultiSelectEnumField ID=\"E3\" runat=\"server\" EnumType=\"Demo.OrderStatus\" /><v:EnumField ID=\"E4\" runat=\"server\" EnumType=\"Demo.Nothing\" /><v:EnumField ID=\"E5\" runat=\"server\" EnumType=\"Bills#NoSuchFilter\" />"
                + "<v:CheckboxGroup ID=\"C\" runat=\"server\" EnumType=\"Demo.OrderStatus\" /><v:RadioGroup ID=\"R\" runat=\"server\" EnumType=\"Demo.OrderStatus\" DataIndex=\"Status\" />");
            string store = "store:[[\"Open\",\"Offen\"],[\"Closed\",\"Geschlossen\"]]";

            Assert.Contains("new Ext.ux.form.EnumField({id:\"E1\",xtype:\"enumfield\"," + store + ",enumType:\"Demo.OrderStatus\"});", page);
            Assert.Contains("new Ext.ux.form.IconCombo({id:\"E2\",xtype:\"iconcombo\"," + store + ",enumType:\"Orders|Status\",displayIcons:[]});", page);
            Assert.Contains("{id:\"E3\",xtype:\"netmulticombo\"," + store, page);
            Assert.Contains("{id:\"E4\",xtype:\"enumfield\",store:[],enumType:\"Demo.Nothing\"}", page);
            Assert.Contains("{id:\"E5\",xtype:\"enumfield\",store:[],enumType:\"Bills#NoSuchFilter\"}", page);
            // Here the items appear as a quoted string, using the item names and their numeric
            // values as inputValue.
            Assert.Contains("enumItems:\"[{name:'Open',boxLabel:'Offen',inputValue:'0'},{name:'Closed',boxLabel:'Geschlossen',inputValue:'1'}]\"", page);
            // In this form each item's name joins DataIndex "Status" (set only on the RadioGroup)
            // with the enum type name, and inputValue is the item name.
            Assert.Contains("enumItems:[{name:'Status_OrderStatus',boxLabel:'Offen',inputValue:'Open'},{name:'Status_OrderStatus',boxLabel:'Geschlossen',inputValue:'Closed'}]", page);
        }
    }
}
