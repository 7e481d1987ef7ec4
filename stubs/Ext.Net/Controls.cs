// Stand-in for Ext.NET 1.x: the controls and items that VALRELIO.Runtime.WebControls derives from,
// each with its client xtype and class. Members come from what the product's code does with them.
using System;
using System.ComponentModel;
using System.Web.UI;

namespace Ext.Net
{
    public partial class BoxComponent : Component
    {
        public override string XType
        {
            get { return "box"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.BoxComponent"; }
        }
    }

    public partial class ContainerBase : BoxComponent
    {
        public override string XType
        {
            get { return "container"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.Container"; }
        }
    }

    public partial class Container : ContainerBase
    {
        public override string XType
        {
            get { return "container"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.Container"; }
        }
    }

    public partial class PanelBase : ContainerBase
    {
        public override string XType
        {
            get { return "panel"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.Panel"; }
        }
    }

    public partial class TabPanel : PanelBase
    {
        public override string XType
        {
            get { return "tabpanel"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.TabPanel"; }
        }
    }

    public partial class Panel : PanelBase
    {
        public override string XType
        {
            get { return "panel"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.Panel"; }
        }
    }

    public partial class FormPanel : Panel
    {
        public override string XType
        {
            get { return "form"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.form.FormPanel"; }
        }
    }

    public partial class FieldSet : Panel
    {
        public override string XType
        {
            get { return "fieldset"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.form.FieldSet"; }
        }
    }

    public partial class ButtonGroup : Panel
    {
        public override string XType
        {
            get { return "buttongroup"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.ButtonGroup"; }
        }
    }

    public partial class Window : Panel
    {
        public override string XType
        {
            get { return "window"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.Window"; }
        }
    }

    public partial class ToolTip : Panel
    {
        public override string XType
        {
            get { return "tooltip"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.ToolTip"; }
        }
    }

    public partial class GridPanelBase : PanelBase
    {
        public override string XType
        {
            get { return "grid"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.grid.GridPanel"; }
        }
    }

    public partial class GridPanel : GridPanelBase
    {
        public override string XType
        {
            get { return "grid"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.grid.GridPanel"; }
        }
    }

    public partial class PropertyGrid : GridPanelBase
    {
        public override string XType
        {
            get { return "propertygrid"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.grid.PropertyGrid"; }
        }
    }

    public partial class TableGrid : GridPanel
    {
        public override string XType
        {
            get { return "tablegrid"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.grid.TableGrid"; }
        }
    }

    public partial class TreePanelBase : PanelBase
    {
        public override string XType
        {
            get { return "treepanel"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.tree.TreePanel"; }
        }
    }

    public partial class TreePanel : TreePanelBase
    {
        public override string XType
        {
            get { return "treepanel"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.tree.TreePanel"; }
        }
    }

    public partial class CalendarPanel : Panel
    {
        public override string XType
        {
            get { return "calendarpanel"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.calendar.CalendarPanel"; }
        }
    }

    public partial class EventEditWindow : Window
    {
        public override string XType
        {
            get { return "extensible.eventeditwindow"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.calendar.EventEditWindow"; }
        }
    }

    public partial class EventEditForm : FormPanel
    {
        public override string XType
        {
            get { return "extensible.eventeditform"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.calendar.EventEditForm"; }
        }
    }

    public partial class DayView : BoxComponent
    {
        public override string XType
        {
            get { return "dayview"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.calendar.DayView"; }
        }
    }

    public partial class WeekView : DayView
    {
        public override string XType
        {
            get { return "weekview"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.calendar.WeekView"; }
        }
    }

    public partial class MonthView : BoxComponent
    {
        public override string XType
        {
            get { return "monthview"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.calendar.MonthView"; }
        }
    }

    public partial class Toolbar : ContainerBase
    {
        public override string XType
        {
            get { return "toolbar"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.Toolbar"; }
        }
    }

    public partial class PagingToolbar : Toolbar
    {
        public override string XType
        {
            get { return "paging"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.PagingToolbar"; }
        }
    }

    public partial class StatusBar : Toolbar
    {
        public override string XType
        {
            get { return "statusbar"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.ux.StatusBar"; }
        }
    }

    public partial class ToolbarItem : BoxComponent
    {
        public override string XType
        {
            get { return "tbitem"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.Toolbar.Item"; }
        }
    }

    public partial class ToolbarTextItem : ToolbarItem
    {
        public override string XType
        {
            get { return "tbtext"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.Toolbar.TextItem"; }
        }
    }

    public partial class ToolbarSpacer : ToolbarItem
    {
        public override string XType
        {
            get { return "tbspacer"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.Toolbar.Spacer"; }
        }
    }

    public partial class ToolbarSeparator : ToolbarItem
    {
        public override string XType
        {
            get { return "tbseparator"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.Toolbar.Separator"; }
        }
    }

    public partial class ToolbarFill : ToolbarItem
    {
        public override string XType
        {
            get { return "tbfill"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.Toolbar.Fill"; }
        }
    }

    public partial class ToolbarHtmlElement : ToolbarItem
    {
        public override string XType
        {
            get { return "tbitem"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.Toolbar.Item"; }
        }
    }

    public partial class Field : BoxComponent
    {
        public override string XType
        {
            get { return "field"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.form.Field"; }
        }
    }

    public partial class TextFieldBase : Field
    {
        public override string XType
        {
            get { return "textfield"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.form.TextField"; }
        }
    }

    public partial class TextField : TextFieldBase
    {
        public override string XType
        {
            get { return "textfield"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.form.TextField"; }
        }
    }

    public partial class TextArea : TextFieldBase
    {
        public override string XType
        {
            get { return "textarea"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.form.TextArea"; }
        }
    }

    public partial class NumberField : TextFieldBase
    {
        public override string XType
        {
            get { return "numberfield"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.form.NumberField"; }
        }
    }

    public partial class Hidden : Field
    {
        public override string XType
        {
            get { return "hidden"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.form.Hidden"; }
        }
    }

    public partial class DisplayField : Field
    {
        public override string XType
        {
            get { return "displayfield"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.form.DisplayField"; }
        }
    }

    public partial class Label : BoxComponent
    {
        public override string XType
        {
            get { return "label"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.form.Label"; }
        }
    }

    public partial class HyperLink : Label
    {
        public override string XType
        {
            get { return "netlink"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.net.HyperLink"; }
        }
    }

    public partial class Checkbox : Field
    {
        public override string XType
        {
            get { return "checkbox"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.form.Checkbox"; }
        }
    }

    public partial class Radio : Checkbox
    {
        public override string XType
        {
            get { return "radio"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.form.Radio"; }
        }
    }

    public partial class CheckboxGroup : Field
    {
        public override string XType
        {
            get { return "checkboxgroup"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.form.CheckboxGroup"; }
        }
    }

    public partial class RadioGroup : CheckboxGroup
    {
        public override string XType
        {
            get { return "radiogroup"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.form.RadioGroup"; }
        }
    }

    public partial class CompositeField : Field
    {
        public override string XType
        {
            get { return "compositefield"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.form.CompositeField"; }
        }
    }

    public partial class HtmlEditor : Field
    {
        public override string XType
        {
            get { return "htmleditor"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.form.HtmlEditor"; }
        }
    }

    public partial class SliderField : Field
    {
        public override string XType
        {
            get { return "sliderfield"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.form.SliderField"; }
        }
    }

    public partial class MultiSelect : Field
    {
        public override string XType
        {
            get { return "multiselect"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.ux.form.MultiSelect"; }
        }
    }

    public partial class BaseTriggerField : TextFieldBase
    {
        public override string XType
        {
            get { return "trigger"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.form.TriggerField"; }
        }
    }

    public partial class TriggerField : BaseTriggerField
    {
        public override string XType
        {
            get { return "nettrigger"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.net.TriggerField"; }
        }
    }

    public partial class ComboBoxBase : BaseTriggerField
    {
        public override string XType
        {
            get { return "combo"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.form.ComboBox"; }
        }
    }

    public partial class ComboBox : ComboBoxBase
    {
        public override string XType
        {
            get { return "combo"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.form.ComboBox"; }
        }
    }

    public partial class TimeField : ComboBoxBase
    {
        public override string XType
        {
            get { return "timefield"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.form.TimeField"; }
        }
    }

    public partial class MultiCombo : ComboBoxBase
    {
        public override string XType
        {
            get { return "netmulticombo"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.net.MultiCombo"; }
        }
    }

    public partial class DateField : BaseTriggerField
    {
        public override string XType
        {
            get { return "datefield"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.form.DateField"; }
        }
    }

    public partial class DropDownField : BaseTriggerField
    {
        public override string XType
        {
            get { return "netdropdown"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.net.DropDownField"; }
        }
    }

    public partial class SpinnerField : BaseTriggerField
    {
        public override string XType
        {
            get { return "spinnerfield"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.ux.form.SpinnerField"; }
        }
    }

    public partial class ButtonBase : BoxComponent
    {
        public override string XType
        {
            get { return "button"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.Button"; }
        }
    }

    public partial class Button : ButtonBase
    {
        public override string XType
        {
            get { return "button"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.Button"; }
        }
    }

    public partial class SplitButton : ButtonBase
    {
        public override string XType
        {
            get { return "splitbutton"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.SplitButton"; }
        }
    }

    public partial class CycleButton : SplitButton
    {
        public override string XType
        {
            get { return "cycle"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.CycleButton"; }
        }
    }

    public partial class LinkButton : ButtonBase
    {
        public override string XType
        {
            get { return "netlinkbutton"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.net.LinkButton"; }
        }
    }

    public partial class ImageButton : ButtonBase
    {
        public override string XType
        {
            get { return "netimagebutton"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.net.ImageButton"; }
        }
    }

    public partial class Image : BoxComponent
    {
        public override string XType
        {
            get { return "netimage"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.net.Image"; }
        }
    }

    public partial class ProgressBar : BoxComponent
    {
        public override string XType
        {
            get { return "progress"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.ProgressBar"; }
        }
    }

    public partial class Slider : BoxComponent
    {
        public override string XType
        {
            get { return "slider"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.Slider"; }
        }
    }

    public partial class DatePicker : BoxComponent
    {
        public override string XType
        {
            get { return "datepicker"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.DatePicker"; }
        }
    }

    public partial class ColorPalette : BoxComponent
    {
        public override string XType
        {
            get { return "colorpalette"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.ColorPalette"; }
        }
    }

    public partial class DataView : BoxComponent
    {
        public override string XType
        {
            get { return "dataview"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.DataView"; }
        }
    }

    public partial class ListView : DataView
    {
        public override string XType
        {
            get { return "lvlistview"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.list.ListView"; }
        }
    }

    public partial class FlashComponent : BoxComponent
    {
        public override string XType
        {
            get { return "flash"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.FlashComponent"; }
        }
    }

    public partial class Editor : BoxComponent
    {
        public override string XType
        {
            get { return "editor"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.Editor"; }
        }
    }

    public partial class MenuBase : ContainerBase
    {
        public override string XType
        {
            get { return "menu"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.menu.Menu"; }
        }
    }

    public partial class Menu : MenuBase
    {
        public override string XType
        {
            get { return "menu"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.menu.Menu"; }
        }
    }

    public partial class DateMenu : MenuBase
    {
        public override string XType
        {
            get { return "datemenu"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.menu.DateMenu"; }
        }
    }

    public partial class ColorMenu : MenuBase
    {
        public override string XType
        {
            get { return "colormenu"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.menu.ColorMenu"; }
        }
    }

    public partial class BaseMenuItem : BoxComponent
    {
        public override string XType
        {
            get { return "menubaseitem"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.menu.BaseItem"; }
        }
    }

    public partial class MenuItem : BaseMenuItem
    {
        public override string XType
        {
            get { return "menuitem"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.menu.Item"; }
        }
    }

    public partial class CheckMenuItem : MenuItem
    {
        public override string XType
        {
            get { return "menucheckitem"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.menu.CheckItem"; }
        }
    }

    public partial class ComponentMenuItem : BaseMenuItem
    {
        public override string XType
        {
            get { return "netcomponentmenuitem"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.net.ComponentMenuItem"; }
        }
    }

    public partial class MenuSeparator : BaseMenuItem
    {
        public override string XType
        {
            get { return "menuseparator"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.menu.Separator"; }
        }
    }

    public partial class MenuTextItem : BaseMenuItem
    {
        public override string XType
        {
            get { return "menutextitem"; }
        }

        public override string InstanceOf
        {
            get { return "Ext.menu.TextItem"; }
        }
    }

    public partial class ObjectHolder : Observable
    {
        public override string InstanceOf
        {
            get { return "Ext.net.ObjectHolder"; }
        }
    }

    public partial class Store : Observable
    {
        public override string InstanceOf
        {
            get { return "Ext.ux.data.PagingStore"; }
        }
    }

    public partial class GridView : Observable
    {
        public override string InstanceOf
        {
            get { return "Ext.grid.GridView"; }
        }
    }

    public partial class GroupingView : GridView
    {
        public override string InstanceOf
        {
            get { return "Ext.grid.GroupingView"; }
        }
    }

    public partial class BufferView : GridView
    {
        public override string InstanceOf
        {
            get { return "Ext.ux.grid.BufferView"; }
        }
    }

    public partial class AbstractSelectionModel : Observable
    {
        public override string InstanceOf
        {
            get { return "Ext.grid.AbstractSelectionModel"; }
        }
    }

    public partial class RowSelectionModel : AbstractSelectionModel
    {
        public override string InstanceOf
        {
            get { return "Ext.grid.RowSelectionModel"; }
        }
    }

    public partial class CheckboxSelectionModel : RowSelectionModel
    {
        public override string InstanceOf
        {
            get { return "Ext.grid.CheckboxSelectionModel"; }
        }
    }

    public partial class CellSelectionModel : AbstractSelectionModel
    {
        public override string InstanceOf
        {
            get { return "Ext.grid.CellSelectionModel"; }
        }
    }

    public partial class DefaultSelectionModel : Observable
    {
        public override string InstanceOf
        {
            get { return "Ext.tree.DefaultSelectionModel"; }
        }
    }

    public partial class MultiSelectionModel : Observable
    {
        public override string InstanceOf
        {
            get { return "Ext.tree.MultiSelectionModel"; }
        }
    }

    public partial class RowExpander : Observable
    {
        public override string InstanceOf
        {
            get { return "Ext.ux.grid.RowExpander"; }
        }
    }

    public partial class Spinner : Observable
    {
        public override string InstanceOf
        {
            get { return "Ext.ux.Spinner"; }
        }
    }

    public partial class History : Observable
    {
        public override string InstanceOf
        {
            get { return "Ext.History"; }
        }
    }

    public partial class KeyMap : Observable
    {
        public override string InstanceOf
        {
            get { return "Ext.net.KeyMap"; }
        }
    }

    public partial class KeyNav : Observable
    {
        public override string InstanceOf
        {
            get { return "Ext.KeyNav"; }
        }
    }

    public partial class ClickRepeater : Observable
    {
        public override string InstanceOf
        {
            get { return "Ext.util.ClickRepeater"; }
        }
    }

    public partial class DragTracker : Observable
    {
        public override string InstanceOf
        {
            get { return "Ext.dd.DragTracker"; }
        }
    }

    public partial class Resizable : Observable
    {
        public override string InstanceOf
        {
            get { return "Ext.Resizable"; }
        }
    }

    public partial class TaskManager : Observable
    {
        public override string InstanceOf
        {
            get { return "Ext.net.TaskManager"; }
        }
    }

    public partial class DragDrop : Observable
    {
        public override string InstanceOf
        {
            get { return "Ext.dd.DragDrop"; }
        }
    }

    public partial class DD : DragDrop
    {
        public override string InstanceOf
        {
            get { return "Ext.dd.DD"; }
        }
    }

    public partial class DDProxy : DD
    {
        public override string InstanceOf
        {
            get { return "Ext.dd.DDProxy"; }
        }
    }

    public partial class DragSource : DDProxy
    {
        public override string InstanceOf
        {
            get { return "Ext.dd.DragSource"; }
        }
    }

    public partial class DragZone : DragSource
    {
        public override string InstanceOf
        {
            get { return "Ext.dd.DragZone"; }
        }
    }

    public partial class DropTarget : DragDrop
    {
        public override string InstanceOf
        {
            get { return "Ext.dd.DropTarget"; }
        }
    }

    public partial class DropZone : DropTarget
    {
        public override string InstanceOf
        {
            get { return "Ext.dd.DropZone"; }
        }
    }

    public partial class XScript : Observable
    {
    }

    public partial class XTemplate : Observable
    {
        public override string InstanceOf
        {
            get { return "Ext.XTemplate"; }
        }
    }

    public partial class DomObject : Observable
    {
    }

    public partial class ContainerLayout : Observable
    {
    }

    public partial class AnchorLayout : ContainerLayout
    {
    }

    public partial class CardLayout : ContainerLayout
    {
    }

    public partial class HBoxLayout : ContainerLayout
    {
    }

    public partial class VBoxLayout : ContainerLayout
    {
    }

    public partial class RowLayout : ContainerLayout
    {
    }

    public partial class LayoutConfig : StateManagedItem
    {
    }

    public partial class AccordionLayoutConfig : LayoutConfig
    {
    }

    public partial class CardLayoutConfig : LayoutConfig
    {
    }

    public partial class ColumnLayoutConfig : LayoutConfig
    {
    }

    public partial class FormLayoutConfig : LayoutConfig
    {
    }

    public partial class HBoxLayoutConfig : LayoutConfig
    {
    }

    public partial class VBoxLayoutConfig : LayoutConfig
    {
    }

    public partial class RowLayoutConfig : LayoutConfig
    {
    }

    public partial class TableLayoutConfig : LayoutConfig
    {
    }

    public partial class LayoutItem : StateManagedItem
    {
    }

    public partial class Anchor : LayoutItem
    {
    }

    public partial class Cell : LayoutItem
    {
    }

    public partial class LayoutColumn : LayoutItem
    {
    }

    public partial class LayoutRow : LayoutItem
    {
    }

    public partial class BoxItem : LayoutItem
    {
    }

    public partial class ColumnBase : StateManagedItem
    {
    }

    public partial class Column : ColumnBase
    {
    }

    public partial class TemplateColumn : ColumnBase
    {
    }

    public partial class CheckboxColumn : ColumnBase
    {
    }

    public partial class RowNumbererColumn : ColumnBase
    {
    }

    public partial class ImageCommandColumn : ColumnBase
    {
    }

    public partial class RadioColumn : ColumnBase
    {
    }

    public partial class ReferenceColumn : ColumnBase
    {
    }

    public partial class ListViewColumn : StateManagedItem
    {
    }

    public partial class ListViewBooleanColumn : ListViewColumn
    {
    }

    public partial class ListViewDateColumn : ListViewColumn
    {
    }

    public partial class ListViewNumberColumn : ListViewColumn
    {
    }

    public partial class HeaderRow : StateManagedItem
    {
    }

    public partial class HeaderColumn : StateManagedItem
    {
    }

    public partial class HeaderGroupRow : StateManagedItem
    {
    }

    public partial class DataReader : StateManagedItem
    {
    }

    public partial class JsonReader : DataReader
    {
    }

    public partial class ArrayReader : DataReader
    {
    }

    public partial class XmlReader : DataReader
    {
    }

    public partial class DataProxy : StateManagedItem
    {
    }

    public partial class HttpProxy : DataProxy
    {
    }

    public partial class HttpWriteProxy : DataProxy
    {
    }

    public partial class ScriptTagProxy : DataProxy
    {
    }

    public partial class PageProxy : DataProxy
    {
    }

    public partial class RecordField : StateManagedItem
    {
    }

    public partial class Parameter : StateManagedItem
    {
    }

    public partial class PropertyGridParameter : StateManagedItem
    {
    }

    public partial class TreeNodeBase : StateManagedItem
    {
    }

    public partial class TreeNode : TreeNodeBase
    {
    }

    public partial class AsyncTreeNode : TreeNodeBase
    {
    }

    public partial class TreeLoader : StateManagedItem
    {
    }

    public partial class PageTreeLoader : TreeLoader
    {
    }

    public partial class WebServiceTreeLoader : TreeLoader
    {
    }

    public partial class TreeNodeUIProvider : StateManagedItem
    {
    }

    public partial class Event : StateManagedItem
    {
    }

    public partial class Group : StateManagedItem
    {
    }

    public partial class GridCommandBase : StateManagedItem
    {
    }

    public partial class GridCommand : GridCommandBase
    {
    }

    public partial class GroupImageCommand : GridCommandBase
    {
    }

    public partial class MenuCommand : StateManagedItem
    {
    }

    public partial class SplitCommand : GridCommandBase
    {
    }

    public partial class CommandFill : GridCommandBase
    {
    }

    public partial class CommandSeparator : GridCommandBase
    {
    }

    public partial class CommandSpacer : GridCommandBase
    {
    }

    public partial class CommandText : GridCommandBase
    {
    }

    public partial class KeyBinding : StateManagedItem
    {
    }

    public partial class Task : StateManagedItem
    {
    }

    public partial class FieldTrigger : StateManagedItem
    {
    }

    public partial class SelectedListItem : StateManagedItem
    {
    }

}
