// Stand-in for Helpshift SDK's Helpshift.HelpshiftUser: a user's identity as given to Helpshift, made by its Builder.
namespace Helpshift
{
    public class HelpshiftUser
    {
        HelpshiftUser(Builder builder)
        {
            identifier = builder.m_Identifier;
            email = builder.m_Email;
            name = builder.m_Name;
            authToken = builder.m_AuthToken;
        }

        public string identifier { get; private set; }

        public string email { get; private set; }

        public string name { get; private set; }

        public string authToken { get; private set; }

        public class Builder
        {
            internal readonly string m_Identifier;
            internal readonly string m_Email;
            internal string m_Name;
            internal string m_AuthToken;

            public Builder(string identifier, string email)
            {
                m_Identifier = identifier;
                m_Email = email;
            }

            public Builder setName(string name)
            {
                m_Name = name;
                return this;
            }

            public Builder setAuthToken(string authToken)
            {
                m_AuthToken = authToken;
                return this;
            }

            public HelpshiftUser build()
            {
                return new HelpshiftUser(this);
            }
        }
    }
}
