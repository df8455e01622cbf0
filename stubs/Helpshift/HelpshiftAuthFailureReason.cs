// Stand-in for Helpshift SDK's Helpshift.HelpshiftAuthFailureReason: why Helpshift refused a user's identity.
namespace Helpshift
{
    public enum HelpshiftAuthFailureReason
    {
        AUTH_TOKEN_NOT_PROVIDED,
        INVALID_AUTH_TOKEN,
    }
}
