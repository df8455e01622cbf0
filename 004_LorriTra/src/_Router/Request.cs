/*
 * A routed request: a URL split into base and hash, plus optional post values keyed by name. The
 * split uses RouterImpl.URLRegex. Its result is cached in static tables keyed by the full URL
 * string, shared by every Request, so each distinct URL is parsed once. Post values live in a
 * dictionary created on the first write. Readers treat a missing dictionary as having no values.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace LorriTra._Router
{
    public class Request
    {
        /// <summary>
        /// Stays null until SetPost or AddPostValuesFrom adds values.
        /// </summary>
        private Dictionary<string, object> m_Posts = null;
        private string                      m_URL       = string.Empty;
        private string                      m_BaseURL   = string.Empty;
        private string                      m_Hash      = string.Empty;

        public string   url
        {
            get { return m_URL; }
            set
            {
                m_URL       = value;
                m_BaseURL   = string.Empty;
                m_Hash      = string.Empty;
                // A null or empty URL leaves base and hash empty and is not cached.
                if(!string.IsNullOrEmpty(value))
                {
                    // Both tables always get the same keys, so checking one is enough.
                    if (!m_BaseBuffer.ContainsKey(value))
                    {
                        var in_Match = RouterImpl.URLRegex.Match(value);

                        if (in_Match.Success)
                        {
                            m_BaseBuffer.Add(value, in_Match.Groups["base"].Value);
                            m_HashBuffer.Add(value, in_Match.Groups["hash"].Value);
                        }
                        else
                        {
                            // A URL the regex does not match is cached with empty parts, so it is
                            // not parsed again.
                            m_BaseBuffer.Add(value, string.Empty);
                            m_HashBuffer.Add(value, string.Empty);
                        }
                    }

                    m_BaseURL   = m_BaseBuffer[value];
                    m_Hash      = m_HashBuffer[value];
                }
            }
        }

        public string baseURL { get { return m_BaseURL; } }

        public string hash { get { return m_Hash; } }

        public Request(string url)
        {
            m_Posts = null;
            this.url = url;
        }

        #region Helper Methods
        [Obsolete]
        public Dictionary<string, object> ToDictionary()
        {
            return m_Posts;
        }

        public T GetPost<T>(string key, T @default = default(T))
        {
            return (T)GetPost(typeof(T), key, @default);
        }

        public object GetPost(Type type, string key, object @default = null)
        {
            return m_Posts != null && m_Posts.ContainsKey(key) ? m_Posts[key] : @default;
        }

        public bool HasPostValue<TType>(string key)
        {
            return HasPostValue(typeof(TType), key);
        }

        public bool HasPostValue(Type type, string key)
        {
            // Unlike GetPost, checks the type: a null value gives false, and a stored string is
            // reported for both string and object.
            return m_Posts != null && m_Posts.ContainsKey(key) && m_Posts[key] != null && type.IsAssignableFrom(m_Posts[key].GetType());
        }

        public Request SetPost<T>(string key, T value)
        {
            return SetPost(typeof(T), key, value);
        }

        public Request SetPost(Type type, string key, object value)
        {
            if (m_Posts == null)
            {
                m_Posts = new Dictionary<string, object>();
            }
            // A second value for the same key replaces the first.
            m_Posts[key] = value;
            return this;
        }
        
        public Request AddPostValuesFrom(Request source)
        {
            if(source.m_Posts != null)
            {
                // Values from the source replace those with the same key here. Returning this
                // allows chaining, as LoadingRouteHandler does.
                m_Posts = m_Posts ?? new Dictionary<string, object>();
                foreach (var post in source.m_Posts)
                {
                    m_Posts[post.Key] = post.Value;
                }
            }
            return this;
        }
        #endregion

        /// <summary>
        /// These tables are static and only added to here, so entries last for the life of the
        /// program.
        /// </summary>
        private static readonly Dictionary<string, string> m_BaseBuffer = new Dictionary<string, string>();
        private static readonly Dictionary<string, string> m_HashBuffer = new Dictionary<string, string>();
    }
}
