// Stand-in for the game's web services (the CGI host behind CGI_QPRootUrl and the other web roots
// that CommonInfo.xml names): a small HTTP server on 127.0.0.1:GAME_WEB_PORT, started by the host
// and by the tests. It reads each request's fields (query string, then a form or JSON body) and
// hands them to the parts: each part answers its own paths in its WebServer.<Part>.cs (a partial
// Serve<Part> that sets the answer's text). A path that no part serves gets 404.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace Web
{
    public static partial class WebServer
    {
        static readonly object s_lock = new object();
        static HttpListener s_listener;

        public static void Start()
        {
            if (s_listener != null)
            {
                return;
            }
            s_listener = new HttpListener();
            s_listener.Prefixes.Add("http://127.0.0.1:" + PcServer.Port("GAME_WEB_PORT", 8080) + "/");
            try
            {
                s_listener.Start();
            }
            catch (HttpListenerException)
            {
                // A host started with the ports of a running one uses that host's server.
                UnityEngine.Debug.Log("web stand-in: port " + PcServer.Port("GAME_WEB_PORT", 8080) + " is in use; its server answers");
                return;
            }
            new Thread(() =>
            {
                while (true)
                {
                    HttpListenerContext context = s_listener.GetContext();
                    ThreadPool.QueueUserWorkItem(_ => Handle(context));
                }
            }) { IsBackground = true }.Start();
        }

        static void Handle(HttpListenerContext context)
        {
            string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
            Dictionary<string, string> fields = Fields(context.Request.Url.Query.TrimStart('?'));
            if (body.TrimStart().StartsWith("{"))
            {
                Dictionary<string, object> json = MiniJSON.Json.Deserialize(body) as Dictionary<string, object>;
                foreach (KeyValuePair<string, object> field in json ?? new Dictionary<string, object>())
                {
                    fields[field.Key] = Convert.ToString(field.Value, System.Globalization.CultureInfo.InvariantCulture);
                }
            }
            else
            {
                foreach (KeyValuePair<string, string> field in Fields(body))
                {
                    fields[field.Key] = field.Value;
                }
            }
            string path = context.Request.Url.AbsolutePath;
            string answer = null;
            lock (s_lock)
            {
                try
                {
                    ServeHall(path, fields, ref answer);
                    ServeGame(path, fields, ref answer);
                    ServeLive(path, fields, ref answer);
                    ServeRecords(path, fields, ref answer);
                    ServeMail(path, fields, ref answer);
                    ServeSocial(path, fields, ref answer);
                    ServeMisc(path, fields, ref answer);
                }
                catch (Exception e)
                {
                    UnityEngine.Debug.Log("web stand-in: " + path + ": " + e);
                }
            }
            // A picture is answered as it is (WebServer.Hall.cs).
            byte[] picture = answer == null ? Avatar(path) : null;
            if (picture != null)
            {
                context.Response.ContentType = "image/" + Path.GetExtension(path).TrimStart('.');
                context.Response.Close(picture, false);
                return;
            }
            if (answer == null)
            {
                UnityEngine.Debug.Log("web stand-in: " + path + " is not served");
                context.Response.StatusCode = 404;
                context.Response.Close();
                return;
            }
            byte[] bytes = Encoding.UTF8.GetBytes(answer);
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.Close(bytes, false);
        }

        // The fields of a query string or form body (a=1&b=2).
        static Dictionary<string, string> Fields(string text)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>();
            foreach (string pair in text.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int equals = pair.IndexOf('=');
                string key = Uri.UnescapeDataString((equals < 0 ? pair : pair.Substring(0, equals)).Replace('+', ' '));
                fields[key] = equals < 0 ? string.Empty : Uri.UnescapeDataString(pair.Substring(equals + 1).Replace('+', ' '));
            }
            return fields;
        }

        // The value of a field, or empty text.
        static string Field(Dictionary<string, string> fields, string name)
        {
            string value;
            return fields.TryGetValue(name, out value) ? value : string.Empty;
        }

        static partial void ServeHall(string path, Dictionary<string, string> fields, ref string answer);

        static partial void ServeGame(string path, Dictionary<string, string> fields, ref string answer);

        static partial void ServeLive(string path, Dictionary<string, string> fields, ref string answer);

        static partial void ServeRecords(string path, Dictionary<string, string> fields, ref string answer);

        static partial void ServeMail(string path, Dictionary<string, string> fields, ref string answer);

        static partial void ServeSocial(string path, Dictionary<string, string> fields, ref string answer);

        static partial void ServeMisc(string path, Dictionary<string, string> fields, ref string answer);
    }
}
