/*
 * Renders tree grid and tree panel pages and checks the column, editor and renderer configs they
 * write into the init script. The first test sends a de-DE Accept-Language header, and the enum
 * editors' stores are expected with German labels. The second test has the page call
 * ToConfigString itself in PreRender before normal rendering. It asserts the final output, so
 * serializing the grid twice must yield the same renderer wrappers.
 */
using Xunit;

namespace VALRELIO.Runtime.WebControls.Tests
{
    /// <summary>Grid columns, the column renderer, tree panels and the tree grid in the init script.</summary>
    public class GridTests
    {
        /// <summary>
        /// The renderer test's Replace inserts its script after the first "%&gt;\n" in this string,
        /// which is the end of the Page directive.
        /// </summary>
        private const string Head = PageBootstrapTests.Head + "<v:ResourceManager runat=\"server\" />\n";
        private const string Foot = PageBootstrapTests.Foot;

        [Fact]
        public void ColumnsTreeAndTreeGridGiveTheirConfig()
        {
            // The empty query and the de-DE header together set the culture that the expected enum
            // store labels ("Offen", "Geschlossen") depend on.
            string page = PageHost.Render("GridsColumns.aspx", Head + @"
<v:TreeGridPanel ID=""Orders"" runat=""server"" DataSource=""Orders"" MasterColumnID=""Title"" KeyField=""Id"" SelectMode=""Checkbox"">
  <Listeners><InitLoader Handler=""tree.getLoader().load();"" /></Listeners>
  <ColumnModel><Columns>
    <v:TextColumn DataIndex=""Title"" SummaryType=""Count""><Editor><v:TextField runat=""server"" /></Editor></v:TextColumn>
    <v:DateColumn DataIndex=""Created"" DateFormat=""Y-m-d"" />
    <v:EnumColumn DataIndex=""Status"" I18N=""true""><Editor><v:EnumField ID=""StatusEditor"" runat=""server"" EnumType=""Demo.OrderStatus"" /></Editor></v:EnumColumn>
    <v:DataDictColumn DataIndex=""Region"" DictID=""Region"" DisplayField=""value"" />
    <v:IconColumn DataIndex=""Kind"" Align=""Center"" DisplayType=""Text""><DisplayIcons><v:DisplayIcon Key=""a"" Icon=""Add"" /></DisplayIcons><Editor><v:IconCombo ID=""KindEditor"" runat=""server"" EnumType=""Demo.OrderStatus"" /></Editor></v:IconColumn>
    <v:ProgressColumn DataIndex=""Done"" DecimalPrecision=""1"" IsPercentage=""false""><Listeners><BeforeRender Handler=""return 1;"" /></Listeners></v:ProgressColumn>
    <v:MemoColumn DataIndex=""Note"" BrowseType=""Html"" />
    <v:ColorColumn DataIndex=""Color"" />
    <v:ExpressionColumn DataIndex=""Sum"" Expression=""a+b"" />
    <v:CustomColumn DataIndex=""Price"" Format=""0.00"" />
    <v:ImageCommandColumn />
    <v:IconColumn DataIndex=""Mark""><Editor><v:TextField runat=""server"" /></Editor></v:IconColumn>
  </Columns></ColumnModel>
</v:TreeGridPanel>
<v:TreePanel ID=""Tree"" runat=""server"" DataSource=""Regions"" KeyField=""Key"" ParentKeyField=""Parent"" LeafIcon=""Page"" BranchIconCls=""folder"">
  <IconItems><v:IconItem Type=""x"" Icon=""Add"" /><v:IconItem Type=""y"" IconCls=""my-y"" /></IconItems>
  <Listeners><InitLoader Handler=""tree.load();"" /></Listeners>
</v:TreePanel>" + Foot, "", "Accept-Language: de-DE").Body;

            // The expected config is split at column boundaries and each piece is checked on its
            // own, so a failure points at a smaller chunk. Together they show that every column
            // except ImageCommandColumn gets hyperLinkOptions:[{items:[]}] without any markup for
            // it, and that SummaryType "Count" becomes "count". The IconCombo editor repeats its
            // column's displayIcons, while the Mark column, with a plain TextField editor, gets
            // displayIcons:[]. In the tree panel, LeafIcon="Page" becomes leafIconCls:"icon-page",
            // and an IconItem's IconCls is kept as given.
            foreach (string config in new[]
            {
                "new Ext.ux.treegrid.ValrelioTreeGridPanel({id:\"Orders\",xtype:\"gtptreegridpanel\",columnPlugins:[10],columns:[{dataIndex:\"Title\",xtype:\"textcolumn\",editor:{xtype:\"textfield\",dataIndex:\"Title\"},hyperLinkOptions:[{items:[]}],summaryType:\"count\"},",
                "{dataIndex:\"Created\",xtype:\"datecolumn\",hyperLinkOptions:[{items:[]}],dateFormat:\"Y-m-d\"},{dataIndex:\"Status\",xtype:\"enumcolumn\",editor:{id:\"StatusEditor\",xtype:\"enumfield\",store:[[\"Open\",\"Offen\"],[\"Closed\",\"Geschlossen\"]],dataIndex:\"Status\",enumType:\"Demo.OrderStatus\"},hyperLinkOptions:[{items:[]}],i18n:true},{dataIndex:\"Region\",xtype:\"datadictcolumn\",hyperLinkOptions:[{items:[]}],displayField:\"value\",dictID:\"Region\"},",
                "{dataIndex:\"Kind\",xtype:\"iconcolumn\",editor:{id:\"KindEditor\",xtype:\"iconcombo\",store:[[\"Open\",\"Offen\"],[\"Closed\",\"Geschlossen\"]],dataIndex:\"Kind\",enumType:\"Demo.OrderStatus\",displayIcons:[{key:\"a\",iconCls:\"icon-add\"}]},hyperLinkOptions:[{items:[]}],align:\"Center\",displayType:\"Text\",displayIcons:[{key:\"a\",iconCls:\"icon-add\"}]},",
                "{dataIndex:\"Done\",xtype:\"progresscolumn\",hyperLinkOptions:[{items:[]}],decimalPrecision:1,isPercentage:false,listeners:{beforerender:function(data){return 1;}}},{dataIndex:\"Note\",xtype:\"memocolumn\",hyperLinkOptions:[{items:[]}],browseType:\"Html\"},",
                "{dataIndex:\"Color\",xtype:\"colorcolumn\",hyperLinkOptions:[{items:[]}]},{dataIndex:\"Sum\",xtype:\"expressioncolumn\",hyperLinkOptions:[{items:[]}],expression:\"a+b\"},{dataIndex:\"Price\",xtype:\"customcolumn\",hyperLinkOptions:[{items:[]}],format:\"0.00\"},{xtype:\"imagecommandcolumn\"},{dataIndex:\"Mark\",xtype:\"iconcolumn\",editor:{xtype:\"textfield\",dataIndex:\"Mark\"},hyperLinkOptions:[{items:[]}],displayIcons:[]}],",
                "dataSource:\"Orders\",masterColumnID:\"Title\",keyField:\"Id\",selectMode:\"Checkbox\",listeners:{initloader:function(tree){tree.getLoader().load();}}});",
                "new Ext.ux.tree.ValrelioTreePanel({id:\"Tree\",xtype:\"gtptreepanel\",leafIconCls:\"icon-page\",branchIconCls:\"folder\",dataSource:\"Regions\",keyField:\"Key\",parentKeyField:\"Parent\",iconItems:[{type:\"x\",iconCls:\"icon-add\"},{type:\"y\",iconCls:\"my-y\"}],listeners:{initloader:function(tree){tree.load();}}});"
            })
            {
                // Assert.Contains only proves each piece occurs somewhere, not that the pieces sit
                // next to each other.
                Assert.Contains(config, page);
            }
        }

        [Fact]
        public void ColumnRendererWrapsItsFunction()
        {
            // The page writes the grid's config once itself before the page does; the renderers stay the same.
            string page = PageHost.Render("GridsRenderers.aspx", Head.Replace("%>\n", "%>\n<script runat=\"server\">void Page_PreRender() { Grid.ToConfigString(); }</script>\n") + @"
<v:TreeGridPanel ID=""Grid"" runat=""server""><ColumnModel><Columns>
  <v:Column DataIndex=""a""><Renderer Fn=""plain"" /></v:Column>
  <v:TemplateColumn DataIndex=""b""><Renderer Handler=""return value;"" /></v:TemplateColumn>
  <v:TextColumn DataIndex=""c""><Renderer Fn=""withArgs"" ArgValues=""2,'x'"" /></v:TextColumn>
  <v:TextColumn DataIndex=""d""><Renderer Fn=""scoped"" Scope=""grid"" /></v:TextColumn>
  <v:TextColumn DataIndex=""e""><Renderer Fn=""'usMoney'"" /></v:TextColumn>
</Columns></ColumnModel></v:TreeGridPanel>" + Foot).Body;

            // Fn alone is wrapped in a function that forwards the six grid arguments. A Handler
            // body becomes the function itself, with parameters named value etc. With ArgValues,
            // the wrapper first calls withArgs(2,'x'); if that returns a function, the wrapper
            // calls it with the grid arguments, otherwise it calls withArgs with the grid
            // arguments followed by 2,'x'. Scope turns the renderer into {fn,scope}, and a quoted
            // Fn such as 'usMoney' is written raw. The plain Column and TemplateColumn write no
            // xtype or hyperLinkOptions.
            Assert.Contains("columns:[{renderer:function(v,metadata, record, rowIndex, colIndex, store){ return plain(v,metadata, record, rowIndex, colIndex, store);},dataIndex:\"a\"},"
                + "{renderer:function(value,metadata,record,rowIndex,colIndex,store){return value;},dataIndex:\"b\"},"
                + "{renderer:function(v,metadata, record, rowIndex, colIndex, store){ var retVal=null; retVal=withArgs(2,'x');if(Ext.isFunction(retVal)){ return retVal.call(this,v,metadata, record, rowIndex, colIndex, store); }else{ return withArgs(v,metadata, record, rowIndex, colIndex, store,2,'x');}},dataIndex:\"c\",xtype:\"textcolumn\",hyperLinkOptions:[{items:[]}]},"
                + "{renderer:{fn:function(v,metadata, record, rowIndex, colIndex, store){ return scoped(v,metadata, record, rowIndex, colIndex, store);},scope:grid},dataIndex:\"d\",xtype:\"textcolumn\",hyperLinkOptions:[{items:[]}]},"
                + "{renderer:'usMoney',dataIndex:\"e\",xtype:\"textcolumn\",hyperLinkOptions:[{items:[]}]}]", page);
        }
    }
}
