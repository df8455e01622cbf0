// Stand-in for the Unity engine's UnityEngine.WWWForm: the fields of a web form to post.
using System.Collections.Generic;

namespace UnityEngine
{
    public class WWWForm
    {
        readonly Dictionary<string, object> m_Fields = new Dictionary<string, object>();

        /// <summary>The form's fields: a string, or the bytes of a binary field.</summary>
        internal Dictionary<string, object> fields
        {
            get { return m_Fields; }
        }

        public Dictionary<string, string> headers { get; } = new Dictionary<string, string> { { "Content-Type", "application/x-www-form-urlencoded" } };

        /// <summary>The string fields, url-encoded, as the body of a POST.</summary>
        public byte[] data
        {
            get
            {
                var pairs = new List<string>();
                foreach (KeyValuePair<string, object> entry in m_Fields)
                {
                    pairs.Add(System.Uri.EscapeDataString(entry.Key) + "=" + System.Uri.EscapeDataString(entry.Value as string ?? ""));
                }
                return System.Text.Encoding.UTF8.GetBytes(string.Join("&", pairs));
            }
        }

        public void AddField(string fieldName, string value)
        {
            m_Fields[fieldName] = value;
        }

        public void AddBinaryData(string fieldName, byte[] contents, string fileName)
        {
            m_Fields[fieldName] = contents;
            headers["Content-Type"] = "multipart/form-data";
        }
    }
}
