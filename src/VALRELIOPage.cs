/*
 * Page that handles conditional GET for .jsx requests. It compares the file's last write time with
 * the client's If-Modified-Since header and answers 304 with no body when nothing changed.
 * Otherwise it sends Last-Modified with public cacheability, so the next request can revalidate.
 */
using System;
using VALRELIO.Security;
using System.IO;
using System.Web;

namespace VALRELIO.Runtime.WebControls
{
    public class VALRELIOPage : BasePage
    {
        public bool IsReusable
        {
            get
            {
                return true;
            }
        }        

        // Lets the client cache all js
        protected void Page_Load(object sender, EventArgs e)
        {
            // Do this only in case of js requested.
            if (!Request.CurrentExecutionFilePathExtension.Equals(".jsx")) return;

            // Get File last write time
            var lastModified = File.GetLastWriteTime(Request.PhysicalPath);
            if (!IsFileModified(lastModified))
            {
                Response.StatusCode = 304;
                Response.ClearContent();
                Response.End();
                return;
            }

            SetClientCaching(Response, lastModified);
        }

        // Lets the client cache all js
        private bool IsFileModified(DateTime modifyDate)
        {
            bool fileModified = true;
            string ifModifiedSince = Request.Headers["If-Modified-Since"];
            DateTime clientModifyDate;

            // Parse header value if exist
            if (ifModifiedSince != null &&
                DateTime.TryParse(ifModifiedSince, out clientModifyDate))
            {
                // A parsable header means not modified unless the file is newer by more than one
                // second, which absorbs HTTP dates that carry whole seconds only. For example, a
                // file time of 10:00:00.7 against a header of 10:00:00 gives 0.7 s, so the result
                // is 304.
                fileModified = false;

                if (modifyDate > clientModifyDate)
                {
                    TimeSpan difference = modifyDate - clientModifyDate;
                    fileModified = difference > TimeSpan.FromSeconds(1);
                }
            }

            return fileModified;
        }

        // Lets the client cache all js
        private void SetClientCaching(HttpResponse response, DateTime lastModified)
        {
            response.Cache.SetLastModified(lastModified);
            // Expiring immediately makes the client revalidate each time, which is what brings the
            // If-Modified-Since header back.
            response.Cache.SetExpires(DateTime.Now);
            response.Cache.SetCacheability(HttpCacheability.Public);
        }
    }
}
