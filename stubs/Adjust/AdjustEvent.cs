// Stand-in for Adjust SDK's com.adjust.sdk.AdjustEvent: one event to track, with its parameters and revenue.
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace com.adjust.sdk
{
    public class AdjustEvent
    {
        readonly string m_EventToken;
        readonly List<KeyValuePair<string, string>> m_CallbackParameters = new List<KeyValuePair<string, string>>();
        readonly List<KeyValuePair<string, string>> m_PartnerParameters = new List<KeyValuePair<string, string>>();
        double? m_Revenue;
        string m_Currency;
        string m_TransactionId;

        public AdjustEvent(string eventToken)
        {
            m_EventToken = eventToken;
        }

        public void addCallbackParameter(string key, string value)
        {
            m_CallbackParameters.Add(new KeyValuePair<string, string>(key, value));
        }

        public void addPartnerParameter(string key, string value)
        {
            m_PartnerParameters.Add(new KeyValuePair<string, string>(key, value));
        }

        public void setRevenue(double amount, string currency)
        {
            m_Revenue = amount;
            m_Currency = currency;
        }

        public void setTransactionId(string transactionId)
        {
            m_TransactionId = transactionId;
        }

        /// <summary>The event as a log line: token, parameters, revenue and transaction.</summary>
        public override string ToString()
        {
            StringBuilder text = new StringBuilder("event " + m_EventToken);
            foreach (KeyValuePair<string, string> p in m_CallbackParameters)
            {
                text.Append(" callback:" + p.Key + "=" + p.Value);
            }
            foreach (KeyValuePair<string, string> p in m_PartnerParameters)
            {
                text.Append(" partner:" + p.Key + "=" + p.Value);
            }
            if (m_Revenue.HasValue)
            {
                text.Append(" revenue=" + m_Revenue.Value.ToString(CultureInfo.InvariantCulture) + " " + m_Currency);
            }
            if (m_TransactionId != null)
            {
                text.Append(" transaction=" + m_TransactionId);
            }
            return text.ToString();
        }
    }
}
