// Stand-in for the Web Gateway REST API and for the update server, so that ThreeHeadedDog's REST
// jobs and its update check run on this machine (see README). It serves 127.0.0.1 only and logs
// one line a request.
// Usage: mono GatewayServer.exe <port> <REST user> <REST password> <version> <download url>
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security;
using System.Text;

namespace ThreeHeadedDog
{
    class GatewayServer
    {
        // A list kept in memory while the server runs
        class MwgList
        {
            public string Id;
            public string Name;
            public string Xml;
        }

        static readonly List<MwgList> lists = new List<MwgList>();
        static readonly HashSet<string> sessions = new HashSet<string>();
        static string credentials;
        static string version;
        static string url;

        static void Main(string[] args)
        {
            credentials = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(args[1] + ":" + args[2]));
            version = args[3];
            url = args[4];

            var listener = new HttpListener();
            listener.Prefixes.Add("http://*:" + args[0] + "/");
            listener.Start();
            Console.WriteLine("Listening on http://127.0.0.1:" + args[0] + "/");
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    // The wildcard prefix also takes proxied requests for the update server; only
                    // clients on this machine are answered
                    string body = "";
                    int status = IPAddress.IsLoopback(context.Request.RemoteEndPoint.Address) ? Answer(context.Request, context.Response, out body) : 403;
                    Console.WriteLine("{0} {1} -> {2}", context.Request.HttpMethod, context.Request.Url, status);

                    byte[] bytes = Encoding.UTF8.GetBytes(body);
                    context.Response.StatusCode = status;
                    context.Response.ContentType = "application/xml";
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                }
                catch (Exception ex)
                {
                    Console.WriteLine("{0} {1} failed: {2}", context.Request.HttpMethod, context.Request.Url, ex.Message);
                }
            }
        }

        static int Answer(HttpListenerRequest request, HttpListenerResponse response, out string body)
        {
            string path = request.Url.AbsolutePath;
            string method = request.HttpMethod;
            body = "";

            // Update server
            if (path == "/api/versions/thd.xml")
            {
                body = "<mfeapp><version>" + SecurityElement.Escape(version) + "</version><url>" + SecurityElement.Escape(url) + "</url></mfeapp>";
                return 200;
            }

            // Login starts a cookie session, which every other REST call needs
            if (path == "/Konfigurator/REST/login" && method == "POST")
            {
                if (request.Headers["Authorization"] != credentials)
                {
                    return 401;
                }
                string session = Guid.NewGuid().ToString("N");
                sessions.Add(session);
                response.AppendCookie(new Cookie("JSESSIONID", session, "/"));
                return 200;
            }
            Cookie cookie = request.Cookies["JSESSIONID"];
            if (cookie == null || !sessions.Contains(cookie.Value))
            {
                return 401;
            }

            if (path == "/Konfigurator/REST/logout" && method == "POST")
            {
                sessions.Remove(cookie.Value);
                return 200;
            }
            // This stub answers a commit with 200 and nothing more, since here lists change as
            // soon as POST or PUT arrives. The Web Gateway, by contrast, applies REST changes only
            // when they are committed.
            if (path == "/Konfigurator/REST/commit" && method == "POST")
            {
                return 200;
            }

            // Lists by name: GET finds them, POST creates one
            if (path == "/Konfigurator/REST/list")
            {
                string name = request.QueryString["name"];
                if (method == "GET")
                {
                    body = "<feed>";
                    foreach (MwgList list in lists.FindAll(l => l.Name == name))
                    {
                        body += Entry(list);
                    }
                    body += "</feed>";
                    return 200;
                }
                if (method == "POST" && !string.IsNullOrEmpty(name))
                {
                    var list = new MwgList { Id = "com.scur.type.complex.maptype." + (lists.Count + 1), Name = name, Xml = Read(request) };
                    lists.Add(list);
                    body = Entry(list);
                    return 200;
                }
                return 400;
            }

            // A list by id: GET shows it, PUT replaces it
            if (path.StartsWith("/Konfigurator/REST/list/"))
            {
                MwgList list = lists.Find(l => l.Id == path.Substring("/Konfigurator/REST/list/".Length));
                if (list == null)
                {
                    return 404;
                }
                if (method == "PUT")
                {
                    list.Xml = Read(request);
                    body = Entry(list);
                    return 200;
                }
                if (method == "GET")
                {
                    body = list.Xml;
                    return 200;
                }
                return 405;
            }
            return 404;
        }

        static string Entry(MwgList list)
        {
            return "<entry><id>" + SecurityElement.Escape(list.Id) + "</id><title>" + SecurityElement.Escape(list.Name) + "</title></entry>";
        }

        static string Read(HttpListenerRequest request)
        {
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
