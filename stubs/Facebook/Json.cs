// Stand-in for Facebook SDK's Facebook.MiniJSON.Json: a JSON reader and writer over Dictionary<string, object> and List<object>.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace Facebook.MiniJSON
{
    /// <summary>
    /// Reads JSON text into Dictionary&lt;string, object&gt; (objects), List&lt;object&gt; (arrays), string, long
    /// (whole numbers), double (other numbers), bool and null; writes such values back as JSON text.
    /// </summary>
    public static class Json
    {
        /// <summary>The value that the text holds, or null when the text is null or not valid JSON.</summary>
        public static object Deserialize(string json)
        {
            if (json == null)
            {
                return null;
            }
            try
            {
                Reader reader = new Reader(json);
                object value = reader.ReadValue();
                reader.SkipWhiteSpace();
                // Text after the first value gives null here; the SDK's MiniJSON returns the first
                // value and ignores the rest.
                return reader.AtEnd ? value : null;
            }
            catch (FormatException)
            {
                return null;
            }
        }

        /// <summary>JSON text of a dictionary, list or other sequence, string, number, bool or null; any other value is written as its ToString() text.</summary>
        public static string Serialize(object obj)
        {
            StringBuilder builder = new StringBuilder();
            Write(builder, obj);
            return builder.ToString();
        }

        static void Write(StringBuilder builder, object value)
        {
            if (value == null)
            {
                builder.Append("null");
            }
            else if (value is string || value is char || value is Enum)
            {
                WriteString(builder, value.ToString());
            }
            else if (value is bool)
            {
                builder.Append((bool)value ? "true" : "false");
            }
            else if (value is float)
            {
                builder.Append(((float)value).ToString("R", CultureInfo.InvariantCulture));
            }
            else if (value is double)
            {
                builder.Append(((double)value).ToString("R", CultureInfo.InvariantCulture));
            }
            else if (value is sbyte || value is byte || value is short || value is ushort || value is int || value is uint
                || value is long || value is ulong || value is decimal)
            {
                builder.Append(((IFormattable)value).ToString(null, CultureInfo.InvariantCulture));
            }
            else if (value is IDictionary)
            {
                builder.Append('{');
                bool first = true;
                foreach (DictionaryEntry entry in (IDictionary)value)
                {
                    if (!first)
                    {
                        builder.Append(',');
                    }
                    first = false;
                    WriteString(builder, entry.Key.ToString());
                    builder.Append(':');
                    Write(builder, entry.Value);
                }
                builder.Append('}');
            }
            else if (value is IEnumerable)
            {
                builder.Append('[');
                bool first = true;
                foreach (object item in (IEnumerable)value)
                {
                    if (!first)
                    {
                        builder.Append(',');
                    }
                    first = false;
                    Write(builder, item);
                }
                builder.Append(']');
            }
            else
            {
                WriteString(builder, value.ToString());
            }
        }

        static void WriteString(StringBuilder builder, string text)
        {
            builder.Append('"');
            foreach (char c in text)
            {
                switch (c)
                {
                    case '"': builder.Append("\\\""); break;
                    case '\\': builder.Append("\\\\"); break;
                    case '\b': builder.Append("\\b"); break;
                    case '\f': builder.Append("\\f"); break;
                    case '\n': builder.Append("\\n"); break;
                    case '\r': builder.Append("\\r"); break;
                    case '\t': builder.Append("\\t"); break;
                    default:
                        if (c < ' ')
                        {
                            builder.Append("\\u").Append(((int)c).ToString("x4", CultureInfo.InvariantCulture));
                        }
                        else
                        {
                            builder.Append(c);
                        }
                        break;
                }
            }
            builder.Append('"');
        }

        /// <summary>Reads one JSON value at a time from the text; throws FormatException at the first fault.</summary>
        sealed class Reader
        {
            readonly string m_Text;
            int m_Position;

            public Reader(string text)
            {
                m_Text = text;
            }

            public bool AtEnd
            {
                get { return m_Position >= m_Text.Length; }
            }

            public void SkipWhiteSpace()
            {
                while (!AtEnd && char.IsWhiteSpace(m_Text[m_Position]))
                {
                    m_Position++;
                }
            }

            public object ReadValue()
            {
                SkipWhiteSpace();
                if (AtEnd)
                {
                    throw new FormatException("JSON text ends where a value was expected");
                }
                char c = m_Text[m_Position];
                switch (c)
                {
                    case '{': return ReadObject();
                    case '[': return ReadArray();
                    case '"': return ReadString();
                    case 't': ReadWord("true"); return true;
                    case 'f': ReadWord("false"); return false;
                    case 'n': ReadWord("null"); return null;
                    default:
                        if (c == '-' || (c >= '0' && c <= '9'))
                        {
                            return ReadNumber();
                        }
                        throw new FormatException("Unexpected '" + c + "' at " + m_Position);
                }
            }

            Dictionary<string, object> ReadObject()
            {
                Dictionary<string, object> result = new Dictionary<string, object>();
                m_Position++;
                SkipWhiteSpace();
                if (TryTake('}'))
                {
                    return result;
                }
                do
                {
                    SkipWhiteSpace();
                    if (AtEnd || m_Text[m_Position] != '"')
                    {
                        throw new FormatException("Object key expected at " + m_Position);
                    }
                    string key = ReadString();
                    SkipWhiteSpace();
                    Expect(':');
                    result[key] = ReadValue();
                    SkipWhiteSpace();
                }
                while (TryTake(','));
                Expect('}');
                return result;
            }

            List<object> ReadArray()
            {
                List<object> result = new List<object>();
                m_Position++;
                SkipWhiteSpace();
                if (TryTake(']'))
                {
                    return result;
                }
                do
                {
                    result.Add(ReadValue());
                    SkipWhiteSpace();
                }
                while (TryTake(','));
                Expect(']');
                return result;
            }

            string ReadString()
            {
                StringBuilder builder = new StringBuilder();
                m_Position++;
                while (true)
                {
                    if (AtEnd)
                    {
                        throw new FormatException("Unterminated string");
                    }
                    char c = m_Text[m_Position++];
                    if (c == '"')
                    {
                        return builder.ToString();
                    }
                    if (c != '\\')
                    {
                        builder.Append(c);
                        continue;
                    }
                    if (AtEnd)
                    {
                        throw new FormatException("Unterminated escape");
                    }
                    char escaped = m_Text[m_Position++];
                    switch (escaped)
                    {
                        case '"': builder.Append('"'); break;
                        case '\\': builder.Append('\\'); break;
                        case '/': builder.Append('/'); break;
                        case 'b': builder.Append('\b'); break;
                        case 'f': builder.Append('\f'); break;
                        case 'n': builder.Append('\n'); break;
                        case 'r': builder.Append('\r'); break;
                        case 't': builder.Append('\t'); break;
                        case 'u':
                            int code;
                            if (m_Position + 4 > m_Text.Length
                                || !int.TryParse(m_Text.Substring(m_Position, 4), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out code))
                            {
                                throw new FormatException("Bad \\u escape at " + m_Position);
                            }
                            builder.Append((char)code);
                            m_Position += 4;
                            break;
                        default:
                            throw new FormatException("Bad escape '\\" + escaped + "'");
                    }
                }
            }

            object ReadNumber()
            {
                int start = m_Position;
                bool whole = true;
                while (!AtEnd && "+-0123456789.eE".IndexOf(m_Text[m_Position]) >= 0)
                {
                    char c = m_Text[m_Position++];
                    if (c == '.' || c == 'e' || c == 'E')
                    {
                        whole = false;
                    }
                }
                string text = m_Text.Substring(start, m_Position - start);
                long integer;
                if (whole && long.TryParse(text, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out integer))
                {
                    return integer;
                }
                double number;
                if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                {
                    return number;
                }
                throw new FormatException("Bad number '" + text + "'");
            }

            void ReadWord(string word)
            {
                if (string.CompareOrdinal(m_Text, m_Position, word, 0, word.Length) != 0)
                {
                    throw new FormatException("Unexpected text at " + m_Position);
                }
                m_Position += word.Length;
            }

            bool TryTake(char c)
            {
                if (!AtEnd && m_Text[m_Position] == c)
                {
                    m_Position++;
                    return true;
                }
                return false;
            }

            void Expect(char c)
            {
                if (!TryTake(c))
                {
                    throw new FormatException("'" + c + "' expected at " + m_Position);
                }
            }
        }
    }
}
