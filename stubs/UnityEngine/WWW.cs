// Stand-in for the Unity engine's UnityEngine.WWW: a web request, answered at once from files on this machine.
using System;
using System.IO;
using System.Text;

namespace UnityEngine
{
    /// <summary>
    /// A GET of scheme://host/path answers the file Engine.WebRoot/host/path, or the index.html of that folder ("404 Not Found"
    /// if the host's folder has no such file); a file:// URL reads that local file. A POST is answered by the game's server
    /// stand-in (GameServer.Server) from its files under the web root. Any other request (another host, no web root) fails
    /// with "no network".
    /// </summary>
    public class WWW : CustomYieldInstruction, IDisposable
    {
        byte[] m_Bytes = new byte[0];
        string m_Error = "no network";
        AssetBundle m_AssetBundle;
        bool m_AssetBundleRead;

        public WWW(string url)
        {
            this.url = url;
            Uri uri;
            if (url.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
            {
                string path = Path.GetFullPath(Uri.UnescapeDataString(url.Substring("file://".Length)));
                Answer(path, "Couldn't open file " + path);
            }
            else if (Uri.TryCreate(url, UriKind.Absolute, out uri) && !uri.IsFile && uri.Host.Length > 0 && !string.IsNullOrEmpty(Engine.WebRoot)
                && Directory.Exists(Path.Combine(Engine.WebRoot, uri.Host)))
            {
                string path = Path.Combine(Engine.WebRoot, uri.Host, Uri.UnescapeDataString(uri.AbsolutePath).TrimStart('/'));
                Answer(Directory.Exists(path) ? Path.Combine(path, "index.html") : path, "404 Not Found");
            }
        }

        public WWW(string url, WWWForm form)
        {
            this.url = url;
            // A store receipt posted for validation is billing: the billing stand-in answers it.
            if (Purchasing.UnityPurchasing.ValidateReceipt(form, out m_Bytes))
            {
                m_Error = null;
                return;
            }
            Post(form.fields);
        }

        /// <summary>A POST of a form's url-encoded data (WWWForm.data), with its headers.</summary>
        public WWW(string url, byte[] postData, System.Collections.Generic.Dictionary<string, string> headers)
        {
            this.url = url;
            var fields = new System.Collections.Generic.Dictionary<string, object>();
            foreach (string pair in Encoding.UTF8.GetString(postData).Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] field = pair.Split('=');
                fields[Uri.UnescapeDataString(field[0])] = field.Length > 1 ? Uri.UnescapeDataString(field[1]) : "";
            }
            Post(fields);
        }

        void Post(System.Collections.Generic.Dictionary<string, object> fields)
        {
            Uri uri;
            if (Uri.TryCreate(url, UriKind.Absolute, out uri) && !uri.IsFile && uri.Host.Length > 0 && !string.IsNullOrEmpty(Engine.WebRoot))
            {
                m_Bytes = GameServer.Server.Post(Engine.WebRoot, uri, fields);
                m_Error = m_Bytes == null ? "404 Not Found" : null;
                m_Bytes = m_Bytes ?? new byte[0];
            }
        }

        public static WWW LoadFromCacheOrDownload(string url, int version)
        {
            return new WWW(url);
        }

        public string url { get; private set; }

        public bool isDone
        {
            get { return true; }
        }

        public float progress
        {
            get { return 1f; }
        }

        public string error
        {
            get { return m_Error; }
        }

        public string text
        {
            get { return Encoding.UTF8.GetString(m_Bytes).TrimStart('\uFEFF'); }
        }

        public byte[] bytes
        {
            get { return m_Bytes; }
        }

        public int bytesDownloaded
        {
            get { return m_Bytes.Length; }
        }

        public Texture2D texture
        {
            get { return null; }
        }

        /// <summary>The bundle in the answer, read on first use; null after an error.</summary>
        public AssetBundle assetBundle
        {
            get
            {
                if (!m_AssetBundleRead && m_Error == null)
                {
                    m_AssetBundle = AssetBundle.Read(m_Bytes, Path.GetFileName(new Uri(url).AbsolutePath));
                }
                m_AssetBundleRead = true;
                return m_AssetBundle;
            }
        }

        public override bool keepWaiting
        {
            get { return !isDone; }
        }

        public void Dispose()
        {
        }

        /// <summary>The file's bytes, or the error when it does not exist.</summary>
        void Answer(string path, string missing)
        {
            if (File.Exists(path))
            {
                m_Bytes = File.ReadAllBytes(path);
                m_Error = null;
            }
            else
            {
                m_Error = missing;
            }
        }
    }
}
