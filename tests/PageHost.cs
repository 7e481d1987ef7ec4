/*
 * Lazily builds one temporary ASP.NET site per test process and serves test pages through the real
 * request pipeline running in the site's own application domain. Start copies the built assemblies
 * into bin and the Site folder's files into the site root, then creates the Host. Render writes
 * markup to a file and calls Request, which has the Host run a PageRequest through HttpRuntime.
 * The PageRequest injects the test's headers and records the answer's status and headers into a
 * Response. Every public entry point calls Start first, so whichever of them is called first
 * builds the site.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Web.Hosting;

namespace VALRELIO.Runtime.WebControls.Tests
{
    /// <summary>
    /// Serves pages that a test writes from a temporary site whose bin/ holds the built
    /// assemblies, through ASP.NET's own request pipeline.
    /// </summary>
    public static class PageHost
    {
        /// <summary>
        /// Guards the one-time setup so that tests running in parallel build a single site and
        /// host.
        /// </summary>
        private static readonly object Gate = new object();
        private static string siteDir;
        /// <summary>
        /// A non-null host marks the site as built; siteDir is assigned earlier in Start.
        /// </summary>
        private static Host host;

        /// <summary>The site folder; web.config and App_Data/Metadata.xml are written once.</summary>
        public static string SiteDir
        {
            get
            {
                // Starts the site so that a test writing files before its first Render still gets
                // a valid folder.
                Start();
                return siteDir;
            }
        }

        /// <summary>Writes the page into the site and requests it.</summary>
        public static Response Render(string pageName, string markup, string query = "", params string[] headers)
        {
            Start();
            // pageName may contain sub-folders, which are created; an existing file of the same
            // name is overwritten.
            string path = Path.Combine(siteDir, pageName);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, markup);
            return Request(pageName, query, headers);
        }

        /// <summary>
        /// Requests a page already in the site without rewriting it, as the 304 test needs.
        /// </summary>
        public static Response Request(string pageName, string query = "", params string[] headers)
        {
            Start();
            return host.Process(pageName, query, headers);
        }

        private static void Start()
        {
            lock (Gate)
            {
                if (host != null)
                {
                    return;
                }

                // A fresh folder per process, named with a hyphen-free GUID, so runs do not see
                // each other's files.
                siteDir = Path.Combine(Path.GetTempPath(), "valrelio-site-" + Guid.NewGuid().ToString("N"));
                string bin = Path.Combine(siteDir, "bin");
                Directory.CreateDirectory(bin);
                Directory.CreateDirectory(Path.Combine(siteDir, "App_Data"));

                // ASP.NET loads the Host type and the controls from the site's bin folder, so
                // every DLL next to the test assembly is copied there.
                foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
                {
                    File.Copy(file, Path.Combine(bin, Path.GetFileName(file)));
                }

                string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Site");

                foreach (string file in Directory.GetFiles(data, "*", SearchOption.AllDirectories))
                {
                    // Cutting data.Length + 1 characters removes the Site folder and its
                    // separator, keeping the file's relative path under the site root.
                    string target = Path.Combine(siteDir, file.Substring(data.Length + 1));
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    File.Copy(file, target, true);
                }

                // Returns a proxy to a Host created in a new application domain rooted at the site
                // folder.
                host = (Host)ApplicationHost.CreateApplicationHost(typeof(Host), "/", siteDir);
            }
        }

        /// <summary>
        /// Marked serializable because Process returns it by value across the application domain
        /// boundary.
        /// </summary>
        [Serializable]
        public class Response
        {
            public int Status;
            public string Body;
            /// <summary>
            /// Case-insensitive so that Headers["Last-Modified"] finds the header whatever case the
            /// runtime sends it in.
            /// </summary>
            public Dictionary<string, string> Headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>Runs in the site's application domain.</summary>
        public class Host : MarshalByRefObject
        {
            public Response Process(string page, string query, string[] headers)
            {
                StringWriter writer = new StringWriter();
                PageRequest request = new PageRequest(page, query, writer, headers);
                HttpRuntime.ProcessRequest(request);
                // The body is read only after ProcessRequest returns, once the page has written
                // its output to the writer.
                request.Response.Body = writer.ToString();
                return request.Response;
            }

            public override object InitializeLifetimeService()
            {
                // A null lease keeps the remoting proxy alive for the whole test run instead of
                // letting it expire.
                return null;
            }
        }

        /// <summary>A request with the headers a test gives ("Name: value"), keeping the status and headers of the answer.</summary>
        private class PageRequest : SimpleWorkerRequest
        {
            private readonly Dictionary<string, string> headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

            private readonly string page;

            public PageRequest(string page, string query, TextWriter output, string[] headers) : base(page, query, output)
            {
                this.page = page;

                foreach (string header in headers)
                {
                    // Splits at the first colon so values that contain colons, such as HTTP dates,
                    // stay whole. A header with no colon gives -1, and Substring throws
                    // ArgumentOutOfRangeException.
                    int colon = header.IndexOf(':');
                    this.headers[header.Substring(0, colon).Trim()] = header.Substring(colon + 1).Trim();
                }
            }

            /// <summary>
            /// Starts at 200 so the response still has a status if SendStatus is never called.
            /// </summary>
            public Response Response { get; } = new Response { Status = 200 };

            // A page in a sub-folder is a file path, not a path with extra path info.
            public override string GetUriPath()
            {
                return "/" + this.page;
            }

            public override string GetFilePath()
            {
                return "/" + this.page;
            }

            public override string GetPathInfo()
            {
                return "";
            }

            public override string GetFilePathTranslated()
            {
                // Maps the page onto the site's physical folder so the runtime finds the file that
                // Render wrote.
                return Path.Combine(HttpRuntime.AppDomainAppPath, this.page);
            }

            public override string GetKnownRequestHeader(int index)
            {
                string value;
                // The index is turned into its header name (for example Accept-Language) and
                // looked up among the test's headers; otherwise the base request's value is used.
                return this.headers.TryGetValue(GetKnownRequestHeaderName(index), out value) ? value : base.GetKnownRequestHeader(index);
            }

            public override string GetUnknownRequestHeader(string name)
            {
                string value;
                return this.headers.TryGetValue(name, out value) ? value : base.GetUnknownRequestHeader(name);
            }

            public override void SendStatus(int statusCode, string statusDescription)
            {
                // Only the code is kept; the status description is dropped.
                this.Response.Status = statusCode;
            }

            public override void SendKnownResponseHeader(int index, string value)
            {
                this.Response.Headers[GetKnownResponseHeaderName(index)] = value;
            }

            public override void SendUnknownResponseHeader(string name, string value)
            {
                this.Response.Headers[name] = value;
            }
        }
    }
}
