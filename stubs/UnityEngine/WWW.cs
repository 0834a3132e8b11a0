// Stand-in for the game engine (not the engine itself): WWW, a web request made for real over HTTP
// (System.Net.Http) on a background task; a coroutine that yields it resumes once it is done.
// WWWForm builds the url-encoded form body that the program posts. The setting GAME_HOSTS points
// host names at this machine, as a hosts file would: "name=127.0.0.1:port,..." (a name that starts
// with a dot stands for every name under it). Unset, the names under .example (kept for examples,
// never on the net) go to the web stand-in (127.0.0.1, GAME_WEB_PORT or 8080).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW : IEnumerator, IDisposable
    {
        static readonly HttpClient s_Client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        readonly Task m_Task;
        byte[] m_Bytes = new byte[0];
        string m_Error;

        public WWW(string url) : this(url, null, null) { }

        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            this.url = url;
            m_Task = Task.Run(() => Fetch(url, postData, headers));
        }

        async Task Fetch(string url, byte[] postData, Dictionary<string, string> headers)
        {
            try
            {
                var req = new HttpRequestMessage(postData != null ? HttpMethod.Post : HttpMethod.Get, Mapped(url));
                if (postData != null) req.Content = new ByteArrayContent(postData);
                if (headers != null)
                    foreach (KeyValuePair<string, string> h in headers)
                        if (!req.Headers.TryAddWithoutValidation(h.Key, h.Value)) req.Content?.Headers.TryAddWithoutValidation(h.Key, h.Value);
                using (HttpResponseMessage resp = await s_Client.SendAsync(req))
                {
                    m_Bytes = await resp.Content.ReadAsByteArrayAsync();
                    if (!resp.IsSuccessStatusCode) m_Error = (int)resp.StatusCode + " " + resp.ReasonPhrase;
                }
            }
            catch (Exception e) { m_Error = e.InnerException?.Message ?? e.Message; }
        }

        static string Mapped(string url)
        {
            string hosts = Environment.GetEnvironmentVariable("GAME_HOSTS") ?? ".example=127.0.0.1:" + (Environment.GetEnvironmentVariable("GAME_WEB_PORT") ?? "8080");
            var uri = new Uri(url);
            foreach (string entry in hosts.Split(',', StringSplitOptions.RemoveEmptyEntries))
            {
                string[] pair = entry.Split('=');
                if (pair.Length == 2 && (uri.Host == pair[0] || pair[0].StartsWith(".") && uri.Host.EndsWith(pair[0])))
                    return uri.Scheme + "://" + pair[1] + uri.PathAndQuery;
            }
            return url;
        }

        public string url { get; }

        public bool isDone { get { return m_Task.IsCompleted; } }

        public string error { get { return isDone ? m_Error : null; } }

        public byte[] bytes { get { return isDone ? m_Bytes : new byte[0]; } }

        public string text
        {
            get
            {
                string s = Encoding.UTF8.GetString(bytes);
                return s.Length > 0 && s[0] == '\uFEFF' ? s.Substring(1) : s;
            }
        }

        public Texture2D texture { get { return new Texture2D(2, 2); } }

        public void Dispose() { }

        // A coroutine that yields this waits, from the next frame on, until the request is done;
        // while it is pending a frame lasts a frame's time (1/30 s), so a number of frames gives
        // a loopback server the time it would have in the engine.
        bool m_Yielded;
        bool IEnumerator.MoveNext()
        {
            if (!m_Yielded) { m_Yielded = true; return true; }
            m_Task.Wait(16);
            return !isDone;
        }
        void IEnumerator.Reset() { }
        object IEnumerator.Current { get { return null; } }
    }

    public class WWWForm
    {
        readonly List<KeyValuePair<string, string>> m_Fields = new List<KeyValuePair<string, string>>();

        public void AddField(string fieldName, string value) { m_Fields.Add(new KeyValuePair<string, string>(fieldName, value)); }

        public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }

        public Dictionary<string, string> headers
        {
            get { return new Dictionary<string, string> { { "Content-Type", "application/x-www-form-urlencoded" } }; }
        }

        public byte[] data
        {
            get
            {
                var sb = new StringBuilder();
                foreach (KeyValuePair<string, string> f in m_Fields)
                {
                    if (sb.Length > 0) sb.Append('&');
                    sb.Append(Uri.EscapeDataString(f.Key)).Append('=').Append(Uri.EscapeDataString(f.Value ?? ""));
                }
                return Encoding.UTF8.GetBytes(sb.ToString());
            }
        }
    }
}
