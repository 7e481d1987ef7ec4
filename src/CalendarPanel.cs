/*
 * Wraps Ext.Net's calendar panel, event, event edit form, event edit window, group, and day, week
 * and month view types in same-named subclasses in this namespace, none of which add members. The
 * subclasses differ from their bases only by attributes: toolbox bitmaps and an empty designer on
 * most, and metadata, a description and toolbox markup on the panel.
 */
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI;
using System.Xml.Serialization;
using System.Drawing;

using Ext.Net;
using Newtonsoft.Json;
using VALRELIO.Runtime.Metadata;

namespace VALRELIO.Runtime.WebControls
{
    [MetaAttribute]
    [Description("CalendarPanel")]
    [ToolboxData("<{0}:CalendarPanel runat=\"server\"></{0}:CalendarPanel>")]
    [Designer(typeof(EmptyDesigner))]
    [ToolboxBitmap(typeof(CalendarPanel), "Build.Resources.ToolboxIcons.CalendarPanel.bmp")]
    public class CalendarPanel : Ext.Net.CalendarPanel { }
    
    public class Event : Ext.Net.Event { }
    
    [ToolboxBitmap(typeof(Ext.Net.EventEditForm), "Build.ToolboxIcons.CalendarPanel.bmp"), Designer(typeof(EmptyDesigner))]
    public class EventEditForm : Ext.Net.EventEditForm { }

    [ToolboxBitmap(typeof(Ext.Net.EventEditWindow), "Build.ToolboxIcons.CalendarPanel.bmp"), Designer(typeof(EmptyDesigner))]
    public class EventEditWindow: Ext.Net.EventEditWindow { }

    public class Group : Ext.Net.Group { }
    
    [ToolboxBitmap(typeof(DayView), "Build.ToolboxIcons.CalendarPanel.bmp"), Designer(typeof(EmptyDesigner))]
    public class DayView : Ext.Net.DayView { }

    [ToolboxBitmap(typeof(MonthView), "Build.ToolboxIcons.CalendarPanel.bmp"), Designer(typeof(EmptyDesigner))]
    public class MonthView: Ext.Net.MonthView { }
    
    [ToolboxBitmap(typeof(WeekView), "Build.ToolboxIcons.CalendarPanel.bmp"), Designer(typeof(EmptyDesigner))]
    public class WeekView : Ext.Net.WeekView { }
}
