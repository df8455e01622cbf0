// Stand-in for Helpshift SDK's Helpshift.HelpshiftCampaigns: support campaigns; with no support server, no campaign message arrives.
namespace Helpshift
{
    public static class HelpshiftCampaigns
    {
        /// <summary>The delegate that campaign messages would be told to.</summary>
        internal static IHelpshiftCampaignsDelegate s_Delegate;

        public static void setCampaignsDelegate(IHelpshiftCampaignsDelegate campaignsDelegate)
        {
            s_Delegate = campaignsDelegate;
        }
    }
}
