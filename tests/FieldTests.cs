/*
 * Renders pages that mix the library's v: controls with Ext.Net tags through PageHost, then checks
 * that the page body holds the exact client constructor call each control writes. Each test joins
 * Head, the control markup and the shared Foot into one page and asserts whole substrings of the
 * rendered body. Because the strings are compared verbatim, the order in which a control writes
 * its config properties is part of what is tested, and reordering serialization breaks these
 * assertions.
 */
using Xunit;

namespace VALRELIO.Runtime.WebControls.Tests
{
    /// <summary>Actions, buttons, menus, toolbars and the special fields give their client config.</summary>
    public class FieldTests
    {
        /// <summary>
        /// Registers the ext prefix so ext:Menu parses next to the v: controls, and puts a
        /// ResourceManager ahead of them; unlike the other test files, this Head is written out in
        /// full rather than built from PageBootstrapTests.Head.
        /// </summary>
        private const string Head = "<%@ Page Language=\"C#\" %>\n<%@ Register TagPrefix=\"ext\" Namespace=\"Ext.Net\" Assembly=\"Ext.Net\" %>\n<html><head runat=\"server\"><title>t</title></head><body><form runat=\"server\">\n<v:ResourceManager runat=\"server\" />";
        private const string Foot = PageBootstrapTests.Foot;

        [Fact]
        public void ActionsButtonsMenusAndToolbarsGiveTheirConfig()
        {
            // The page name is the file written into the shared site, so each test uses its own
            // name to keep its markup from being overwritten by another test.
            string page = PageHost.Render("FieldsToolbars.aspx", Head +
                "<v:Actions ID=\"Acts\" runat=\"server\" Target=\"grid1\"><Items>" +
                "<v:Action ID=\"A1\" runat=\"server\" Text=\"Save\" Icon=\"Disk\" Handler=\"save()\" />" +
                "<v:Action ID=\"A2\" runat=\"server\" Icon=\"Delete\" IconCls=\"my-del\" Handler=\"App.remove\" /></Items></v:Actions>" +
                "<v:Toolbar ID=\"Tb\" runat=\"server\" ButtonAlign=\"Center\"><Items><v:Button ID=\"B1\" runat=\"server\" Action=\"save\" Handler=\"go()\" /></Items></v:Toolbar>" +
                "<v:CommandToolbar ID=\"Ct\" runat=\"server\" /><v:CommandToolbar ID=\"Ct2\" runat=\"server\" ButtonAlign=\"Left\" />" +
                "<v:ToolbarPanel ID=\"Tp\" runat=\"server\"><Items><v:Toolbar ID=\"Tb2\" runat=\"server\" /></Items></v:ToolbarPanel>" +
                "<v:PagingToolbar ID=\"Pg\" runat=\"server\" PageSize=\"25\" MaxPageSize=\"100\" DataSource=\"orders\" />" +
                "<ext:Menu ID=\"Mn\" runat=\"server\"><Items><v:MenuItem ID=\"M1\" runat=\"server\" Action=\"open\" /></Items></ext:Menu>" + Foot).Body;

            // Icon gives iconCls only while IconCls is empty; a handler body becomes a function.
            Assert.Contains("new Valrelio.net.Actions({id:\"Acts\",xtype:\"actions\",items:[{id:\"A1\",handler:function(item,e){save()},iconCls:\"icon-disk\",text:\"Save\"},{id:\"A2\",handler:App.remove,iconCls:\"my-del\"}],target:\"grid1\"});", page);
            // Button's Handler body is wrapped as function(item,e){...}, and the Center value of
            // ButtonAlign is written in lower case as "center".
            Assert.Contains("new Ext.Toolbar({id:\"Tb\",xtype:\"toolbar\",items:[{id:\"B1\",xtype:\"button\",handler:function(item,e){go()},action:\"save\"}],buttonAlign:\"center\"});", page);
            // A CommandToolbar with no attributes writes only id and xtype; Ct2 shows that
            // buttonAlign appears only when it is set, again in lower case.
            Assert.Contains("new Ext.ux.toolbar.ValrelioCommandToolbar({id:\"Ct\",xtype:\"gtpcommand\"});", page);
            Assert.Contains("new Ext.ux.toolbar.ValrelioCommandToolbar({id:\"Ct2\",xtype:\"gtpcommand\",buttonAlign:\"left\"});", page);
            Assert.Contains("new Ext.ux.toolbar.ValrelioToolbarPanel({id:\"Tp\",xtype:\"gtptoolbarpanel\",items:[{id:\"Tb2\",xtype:\"toolbar\"}]});", page);
            // PageSize="25" is absent from the expected config while maxPageSize:100 and
            // dataSource are present, so this assertion also pins that PageSize is not written
            // here.
            Assert.Contains("new Ext.ux.toolbar.ValrelioPagingToolbar({id:\"Pg\",xtype:\"gtppaging\",dataSource:\"orders\",maxPageSize:100});", page);
            // Only the item's fragment is asserted, because the surrounding ext:Menu config comes
            // from Ext.Net itself.
            Assert.Contains("items:[{id:\"M1\",xtype:\"menuitem\",action:\"open\"}]", page);
        }

        [Fact]
        public void SpecialFieldsGiveTheirConfig()
        {
            string page = PageHost.Render("FieldsSpecial.aspx", Head +
                "<script runat=\"server\">\nvoid Page_Load(object s, EventArgs e) {\n" +
                // Mono's page parser takes BackColor, which Label hides with a string, for an attribute; so it is set here.
                "Lb.BackColor = \"#fff\";\nvar l = new LookupFieldListeners(); l.BeforeLookup.Handler = \"return opt;\";\n" +
                "Ctf.CustomConfig.Add(new Ext.Net.ConfigItem(\"lookup\", new Ext.Net.ClientConfig().Serialize(new object[] { l, new LookupInputMapping { Type = LookupInputMappingType.Constant }, new LookupOutputMapping() }), Ext.Net.ParameterMode.Raw));\n}\n</script>" +
                "<v:CurrencyField ID=\"Cur\" runat=\"server\" CurrencySymbol=\"$\" UseThousandSeparator=\"false\" AlwaysDisplayDecimals=\"true\" />" +
                "<v:ImageField ID=\"Img\" runat=\"server\" Filters=\"png\" ImageWidth=\"40\" TriggerShowType=\"Always\"><Listeners><Upload Handler=\"done(result);\" /><BeforeDelete Handler=\"ask(file);\" /></Listeners></v:ImageField>" +
                "<v:ColorField ID=\"Col\" runat=\"server\" Colors=\"red\" /><v:TimePickerField ID=\"Tpf\" runat=\"server\" /><v:DateField ID=\"Dt\" runat=\"server\" ShowTime=\"true\" UseFormat=\"true\" />" +
                "<v:DatePicker ID=\"Dp\" runat=\"server\" SelectOnChanged=\"true\" SelectBuffer=\"500\" />" +
                "<v:WebEditor ID=\"We\" runat=\"server\" EditorSkin=\"blue\" ToolbarHidden=\"true\"><Listeners><Ready Handler=\"r(w,e);\" /></Listeners></v:WebEditor>" +
                "<v:HtmlEditor ID=\"He\" runat=\"server\" /><v:CustomTriggerField ID=\"Ctf\" runat=\"server\" /><v:ComboBox ID=\"Cb\" runat=\"server\" />" +
                "<v:Label ID=\"Lb\" runat=\"server\" TextAlign=\"right\" VerticalAlign=\"top\" />" +
                "<v:DisplayField ID=\"Df\" runat=\"server\"><Renderer Fn=\"App.money\" /></v:DisplayField><v:FormPanel ID=\"Fp\" runat=\"server\" DataSource=\"orders\" />" +
                "<v:TableGrid ID=\"Tg\" runat=\"server\"><ColumnModel><Columns><v:TextColumn runat=\"server\" DataIndex=\"Title\">" +
                "<HyperLinkOptions PageFullName=\"Demo.Order\" Type=\"Page\"><Items><v:HyperLinkParam Name=\"id\" Value=\"{Id}\" /><v:HyperLinkParam Name=\"m\" Value=\"view\" /></Items></HyperLinkOptions>" +
                "</v:TextColumn><v:TextColumn runat=\"server\" DataIndex=\"Status\" /></Columns></ColumnModel></v:TableGrid>" + Foot).Body;

            // thousandSeparator:"," is written even though the markup never sets it, and it is
            // still written while UseThousandSeparator is false.
            Assert.Contains("new Ext.ux.form.CurrencyField({id:\"Cur\",xtype:\"currencyfield\",currencySymbol:\"$\",useThousandSeparator:false,thousandSeparator:\",\",alwaysDisplayDecimals:true});", page);
            // ImageWidth comes out as a number, while TriggerShowType keeps its case ("Always"),
            // unlike buttonAlign. Each listener gets its own argument list: upload(e,result) and
            // beforeDelete(file).
            Assert.Contains("new Ext.ux.form.ImageField({id:\"Img\",xtype:\"imagefield\",filters:\"png\",imageWidth:40,triggerShowType:\"Always\",listeners:{upload:function(e,result){done(result);},beforeDelete:function(file){ask(file);}}});", page);
            // Two configs are asserted as one string, so the adjacent tags must also render back
            // to back in markup order.
            Assert.Contains("new Ext.ux.form.ColorField({id:\"Col\",xtype:\"colorfield\",colors:\"red\"});new Ext.ux.form.TimePickerField({id:\"Tpf\",xtype:\"timepickerfield\"});", page);
            Assert.Contains("new Ext.form.DateField({id:\"Dt\",xtype:\"datefield\",showTime:true,useFormat:true});new Ext.DatePicker({id:\"Dp\",xtype:\"datepicker\",selectOnChanged:true,selectBuffer:500});", page);
            Assert.Contains("new Ext.ux.webeditor.ValrelioWebEditor({id:\"We\",xtype:\"gtpwebeditor\",editorSkin:\"blue\",toolbarHidden:true,listeners:{ready:function(w,e){r(w,e);}}});", page);
            Assert.Contains("new Ext.ux.form.ValrelioHtmlEditor({id:\"He\",xtype:\"gtphtmleditor\"});", page);
            Assert.Contains("new Ext.ux.form.CustomTriggerField({id:\"Ctf\",xtype:\"customtriggerfield\",lookup:[{beforelookup:function(opt){return opt;}},{type:\"Constant\"},{}]});", page);
            // A ComboBox with no attributes still writes editable:false.
            Assert.Contains("new Ext.form.ComboBox({id:\"Cb\",xtype:\"combo\",editable:false});", page);
            // BackColor, set in Page_Load, is written before the two attributes taken from the
            // markup.
            Assert.Contains("new Ext.form.Label({id:\"Lb\",xtype:\"label\",backColor:\"#fff\",textAlign:\"right\",verticalAlign:\"top\"});", page);
            // A Renderer Fn is written as a bare function reference, not as a quoted string.
            Assert.Contains("new Ext.form.DisplayField({id:\"Df\",xtype:\"displayfield\",renderer:App.money});new Ext.ux.form.ValrelioFormPanel({id:\"Fp\",xtype:\"gtpformpanel\",dataSource:\"orders\"});", page);
            // The HyperLinkParam value "{Id}" passes through as literal text, and each param
            // becomes a {name,value} item.
            Assert.Contains("hyperLinkOptions:[{pageFullName:\"Demo.Order\",type:\"Page\",items:[{name:\"id\",value:\"{Id}\"},{name:\"m\",value:\"view\"}]}]", page);
        }
    }
}
