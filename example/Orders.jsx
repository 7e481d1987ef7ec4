<%@ Page Language="C#" Inherits="VALRELIO.Runtime.WebControls.VALRELIOPage" ContentType="text/javascript" %>
Ext.ns("Demo.Pages");
Demo.Pages.Orders = { culture: "<%= System.Threading.Thread.CurrentThread.CurrentUICulture.Name %>" };
