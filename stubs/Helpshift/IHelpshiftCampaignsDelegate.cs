// Stand-in for Helpshift SDK's Helpshift.IHelpshiftCampaignsDelegate: what the game implements to hear of campaign messages.
namespace Helpshift
{
    public interface IHelpshiftCampaignsDelegate
    {
        void didReceiveUnreadMessagesCount(int count);
    }
}
