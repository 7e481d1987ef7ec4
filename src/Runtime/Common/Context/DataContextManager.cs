// The request's culture and the signed-in user's context.
namespace VALRELIO.Runtime.Common.Context
{
    using System.Globalization;
    using System.Threading;
    using System.Web;
    using VALRELIO.Services.Identification.Context;

    /// <summary>
    /// Gives the context of the current request and session.
    /// </summary>
    public static class DataContextManager
    {
        /// <summary>
        /// The session key under which the sign-in stores the UserContext.
        /// </summary>
        public const string SessionKey = "VALRELIO.SessionContext";

        /// <summary>
        /// The signed-in user's context, or null when no one is signed in.
        /// </summary>
        public static UserContext SessionContext
        {
            get
            {
                HttpContext context = HttpContext.Current;
                return context != null && context.Session != null ? context.Session[SessionKey] as UserContext : null;
            }
        }

        /// <summary>
        /// The context of the current request.
        /// </summary>
        public static class RequestContext
        {
            /// <summary>
            /// The request's UI culture, which ASP.NET sets from the request with uiCulture="auto".
            /// </summary>
            public static CultureInfo ClientCulture
            {
                get
                {
                    return Thread.CurrentThread.CurrentUICulture;
                }
            }
        }
    }
}
