using System;
using System.Security.Permissions;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace VALRELIO.Runtime.WebControls
{
    /// <summary>
    /// Clase base para las vistas de la aplicación.
    /// </summary>
    public abstract class BaseView : UserControl
    {
    }

    /// <summary>
    /// Controlador de vistas.
    /// </summary>
    public class VALRELIOView : BaseView
    {
        /// <summary>
        /// This does nothing. With AutoEventWireup it is bound to Load by name. A subclass that
        /// declares its own Page_Load hides this method rather than overriding it.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }

    /// <summary>
	/// Defines a specific view.
	/// </summary>
    public class VALRELIOEntityView : VALRELIOView
    {
    }

    /// <summary>
	/// Defines a grid view.
	/// </summary>
    public class VALRELIOGridView : VALRELIOView
    {
    }

    /// <summary>
	/// Defines a toolbar view.
	/// </summary>
    public class VALRELIOToolbarView : VALRELIOView
    {
    }

}
