/*
 * Renders pages and checks the serialized client script they contain. The first test covers
 * ResourceManager extend data, a Debugger, a States control and an icon combo. The second puts one
 * of every thin wrapper on a single page, adding runat by regex, and checks the status and a few
 * nested configs. The third writes user control files into the site folder, registers them, and
 * checks that each loads the panel inside it.
 */
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace VALRELIO.Runtime.WebControls.Tests
{
    /// <summary>States, debugger, extend data and display icons (icon items: GridTests); the thin wrappers on one page; the view user controls.</summary>
    public class WrapperTests
    {
        private const string Head = PageBootstrapTests.Head;
        private const string Foot = PageBootstrapTests.Foot;

        /// <summary>One of each thin wrapper, nested where its markup allows; runat="server" is added to every tag.</summary>
        private const string AllWrappers = @"<v:ResourceManager />
<v:Container><LayoutConfig><v:LayoutConfig /></LayoutConfig><Items>
<v:Checkbox /><v:Radio /><v:Hidden /><v:NumberField /><v:TextArea /><v:TimeField /><v:SpinnerField /><v:SliderField /><v:DropDownField /><v:MultiCombo /><v:CompositeField />
<v:TriggerField><Triggers><v:FieldTrigger /></Triggers></v:TriggerField><v:MultiSelect><SelectedItems><v:SelectedListItem /></SelectedItems></v:MultiSelect>
<v:HyperLink Text=""HyperLink"" /><v:Image /><v:ProgressBar /><v:Slider /><v:ColorPalette /><v:FlashComponent /><v:Editor /><v:DataView />
<v:ListView><Columns><v:ListViewColumn /><v:ListViewBooleanColumn /><v:ListViewDateColumn /><v:ListViewNumberColumn /></Columns></v:ListView>
</Items></v:Container>
<v:Panel ID=""Frame"" Title=""Frame""><Content><v:TextField ID=""Consignee"" DataIndex=""Consignee"" /></Content></v:Panel>
<v:FieldSet><LayoutConfig><v:FormLayoutConfig /></LayoutConfig></v:FieldSet>
<v:ButtonGroup><LayoutConfig><v:HBoxLayoutConfig /></LayoutConfig><Items><v:SplitButton /><v:CycleButton /><v:LinkButton /><v:ImageButton /></Items></v:ButtonGroup>
<v:TabPanel><LayoutConfig><v:CardLayoutConfig /></LayoutConfig></v:TabPanel>
<v:StatusBar><LayoutConfig><v:RowLayoutConfig /></LayoutConfig><Items><v:ToolbarFill /><v:ToolbarHtmlElement /><v:ToolbarSeparator /><v:ToolbarSpacer /><v:ToolbarTextItem /></Items></v:StatusBar>
<v:DateMenu><LayoutConfig><v:VBoxLayoutConfig /></LayoutConfig><Items><v:MenuSeparator /><v:MenuTextItem /><v:CheckMenuItem /><v:ComponentMenuItem /></Items></v:DateMenu><v:ColorMenu />
<v:ToolTip><LayoutConfig><v:ColumnLayoutConfig /></LayoutConfig></v:ToolTip>
<v:CalendarPanel><LayoutConfig><v:AccordionLayoutConfig /></LayoutConfig><Items><v:DayView /><v:WeekView /><v:MonthView /></Items><Events><v:Event /></Events><Groups><v:Group /></Groups></v:CalendarPanel>
<v:EventEditWindow /><v:EventEditForm />
<v:PropertyGrid><Source><v:PropertyGridParameter /></Source></v:PropertyGrid>
<v:TableGrid><Store><v:Store><Reader><v:JsonReader><Fields><v:RecordField /></Fields></v:JsonReader></Reader><Proxy><v:HttpProxy Url=""a"" /></Proxy><BaseParams><v:Parameter /></BaseParams></v:Store></Store>
<ColumnModel><Columns><v:CheckboxColumn /><v:RowNumbererColumn /><v:RadioColumn /><v:ReferenceColumn /><v:ImageCommandColumn><Commands><v:GridCommand /><v:GroupImageCommand /><v:SplitCommand><Menu><v:MenuCommand /></Menu></v:SplitCommand><v:CommandFill /><v:CommandSeparator /><v:CommandSpacer /><v:CommandText /></Commands></v:ImageCommandColumn></Columns></ColumnModel></v:TableGrid>
<v:Store><Reader><v:ArrayReader /></Reader><Proxy><v:ScriptTagProxy /></Proxy></v:Store><v:Store><Reader><v:XmlReader /></Reader><Proxy><v:PageProxy /></Proxy></v:Store><v:Store><Proxy><v:HttpWriteProxy /></Proxy></v:Store>
<v:GridView><HeaderRows><v:HeaderRow><Columns><v:HeaderColumn /></Columns></v:HeaderRow></HeaderRows><HeaderGroupRows><v:HeaderGroupRow /></HeaderGroupRows></v:GridView>
<v:GroupingView /><v:BufferView /><v:RowSelectionModel /><v:CheckboxSelectionModel /><v:CellSelectionModel /><v:DefaultSelectionModel /><v:MultiSelectionModel /><v:RowExpander />
<v:TreePanel><Root><v:TreeNode><Nodes><v:AsyncTreeNode><Loader><v:TreeLoader DataUrl=""a"" /></Loader></v:AsyncTreeNode><v:AsyncTreeNode><Loader><v:PageTreeLoader /></Loader><UIProvider><v:TreeNodeUIProvider /></UIProvider></v:AsyncTreeNode><v:AsyncTreeNode><Loader><v:WebServiceTreeLoader /></Loader></v:AsyncTreeNode></Nodes></v:TreeNode></Root></v:TreePanel>
<v:AnchorLayout><Anchors><v:Anchor><!-- Single Control Here --><v:TextField ID=""InAnchor"" /></v:Anchor></Anchors></v:AnchorLayout><v:CardLayout><Items><v:Cell /></Items></v:CardLayout><v:HBoxLayout><Items><v:BoxItem /></Items></v:HBoxLayout><v:VBoxLayout><Items><v:LayoutColumn /></Items></v:VBoxLayout><v:RowLayout><Items><v:LayoutRow /></Items></v:RowLayout><v:ContainerLayout />
<v:ObjectHolder /><v:History /><v:KeyMap><v:KeyBinding /></v:KeyMap><v:KeyNav /><v:ClickRepeater /><v:DragTracker /><v:Resizable /><v:TaskManager><Tasks><v:Task /></Tasks></v:TaskManager>
<v:DD /><v:DDProxy /><v:DragSource /><v:DragZone /><v:DropTarget /><v:DropZone /><v:XScript><script>var x;</script></v:XScript><v:XTemplate /><v:DomObject />";

        [Fact]
        public void StatesDebuggerExtendDataAndIconsReachTheClient()
        {
            // This ResourceManager carries ExtendData, so it stands in for the bare one the other
            // pages use.
            string page = PageHost.Render("WrappersStates.aspx", Head
                + "<v:ResourceManager runat=\"server\"><ExtendData><v:ExtendDataItem Name=\"mode\" Value=\"edit\" /></ExtendData></v:ResourceManager><v:Debugger runat=\"server\" />"
                + "<v:States ID=\"S\" runat=\"server\"><Items><v:State Name=\"edit\"><Items><v:StateItem Target=\"Save\" Property=\"disabled\" Value=\"false\" /></Items></v:State></Items></v:States>"
                + "<v:IconCombo ID=\"IC\" runat=\"server\"><DisplayIcons><v:DisplayIcon Key=\"a\" IconName=\"ok\" Icon=\"Accept\" /><v:DisplayIcon Key=\"b\" IconCls=\"my-b\" /></DisplayIcons></v:IconCombo>" + Foot).Body;

            // Extend data items become a list of name/value objects on the resource manager
            // config.
            Assert.Contains("extendData:[{name:\"mode\",value:\"edit\"}]", page);
            // The match requires the debugger statement to come first inside the onReady function.
            Assert.Contains("Ext.onReady(function(){debugger;", page);
            // States nest a state's name, then its items of target, property and value. The value
            // stays the quoted string "false".
            Assert.Contains("new Valrelio.net.States({id:\"S\",xtype:\"states\",items:[{name:\"edit\",items:[{target:\"Save\",property:\"disabled\",value:\"false\"}]}]});", page);
            // Icon set from the value Accept becomes iconCls icon-accept, and an explicit IconCls
            // passes through unchanged. Key b sets no IconName, so no iconName is emitted for it.
            Assert.Contains("displayIcons:[{key:\"a\",iconName:\"ok\",iconCls:\"icon-accept\"},{key:\"b\",iconCls:\"my-b\"}]", page);
        }

        [Fact]
        public void EveryThinWrapperRendersOnOnePage()
        {
            // The pattern matches only opening tags, since closing tags begin with </v:. For
            // example, <v:Checkbox /> becomes <v:Checkbox runat="server" />, and attributes such
            // as Text on HyperLink follow the inserted runat.
            PageHost.Response response = PageHost.Render("WrappersAll.aspx", Head + Regex.Replace(AllWrappers, "<v:(\\w+)", "<v:$1 runat=\"server\"") + Foot);

            // Status 200 shows the whole page parsed and rendered. The checks after it sample a
            // few of the nested outputs.
            Assert.Equal(200, response.Status);
            // The calendar views appear in markup order, each with only its xtype.
            Assert.Contains("items:[{xtype:\"dayview\"},{xtype:\"weekview\"},{xtype:\"monthview\"}]", response.Body);
            // Controls with no attributes serialize as empty objects. The five columns are four
            // empty ones, then the ImageCommandColumn, whose seven commands include the
            // SplitCommand with a one-entry menu in third place.
            Assert.Contains("store:{proxy:{url:\"a\"},baseParams:[{}],reader:{fields:[{}]}},columns:[{},{},{},{},{commands:[{},{},{menu:[{}]},{},{},{},{}]", response.Body);
            // The root node's Nodes become children. Only the first AsyncTreeNode's loader sets
            // DataUrl, so the other two nodes render as empty objects.
            Assert.Contains("root:{children:[{loader:{dataUrl:\"a\"}},{},{}]}", response.Body);
            // ListView is emitted with xtype lvlistview, and its four column kinds all serialize
            // empty.
            Assert.Contains("xtype:\"lvlistview\",columns:[{},{},{},{}]", response.Body);
            // XScript content is written into the page as raw script.
            Assert.Contains("<script>var x;</script>", response.Body);
            // HyperLink is emitted with xtype netlink.
            Assert.Contains("{xtype:\"netlink\",text:\"HyperLink\"}", response.Body);
            // The Anchor's one TextField shows up as the layout's only item. The HTML comment next
            // to it adds no entry.
            Assert.Contains("items:[{id:\"InAnchor\",xtype:\"textfield\"}]", response.Body);
            // A control in a Panel's Content is not one of its items. The panel points at
            // contentEl Frame_Content, and the text field gets its own constructor call right
            // after.
            Assert.Contains("new Ext.Panel({id:\"Frame\",xtype:\"panel\",title:\"Frame\",contentEl:\"Frame_Content\"});new Ext.form.TextField({id:\"Consignee\",xtype:\"textfield\",dataIndex:\"Consignee\"});", response.Body);
        }

        [Fact]
        public void ViewUserControlsLoadInAPage()
        {
            // Each kind names both the base class the user control inherits (VALRELIO plus the
            // kind) and the tag it is registered under.
            string[] kinds = { "View", "EntityView", "GridView", "ToolbarView" };
            string markup = Head + "<v:ResourceManager runat=\"server\" />";

            foreach (string kind in kinds)
            {
                // Each .ascx file inherits the matching class and holds a single Panel with ID P,
                // titled with the kind. The file is overwritten on every run.
                File.WriteAllText(Path.Combine(PageHost.SiteDir, "Wrappers" + kind + ".ascx"), "<%@ Control Language=\"C#\" Inherits=\"VALRELIO.Runtime.WebControls.VALRELIO" + kind + "\" %><v:Panel ID=\"P\" runat=\"server\" Title=\"" + kind + "\" />");
                // Register directives are prepended and control tags appended, so all four
                // directives end up ahead of the head in reverse order.
                markup = "<%@ Register TagPrefix=\"u\" TagName=\"" + kind + "\" Src=\"~/Wrappers" + kind + ".ascx\" %>" + markup + "<u:" + kind + " ID=\"" + kind + "\" runat=\"server\" />";
            }

            // The last view stands in a panel's Content.
            string page = PageHost.Render("WrappersViews.aspx", markup.Replace("<u:ToolbarView ", "<v:Panel ID=\"Frame\" runat=\"server\"><Content><u:ToolbarView ") + "</Content></v:Panel>" + Foot).Body;

            foreach (string kind in kinds)
            {
                // The inner panel's ID is prefixed with the user control's ID, giving for example
                // View_P. ToolbarView_P is expected in the same form even though that view sits in
                // the Frame panel's Content.
                Assert.Contains("new Ext.Panel({id:\"" + kind + "_P\",xtype:\"panel\",title:\"" + kind + "\"});", page);
            }
        }
    }
}
