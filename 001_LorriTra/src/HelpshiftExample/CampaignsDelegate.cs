/*
 * Implements the Helpshift campaigns delegate by logging each unread message count received.
 */
using UnityEngine;
using Helpshift;

namespace HelpshiftExample{
	public class CampaignsDelegate : IHelpshiftCampaignsDelegate {		
		public void didReceiveUnreadMessagesCount(int count) {
			Debug.Log("Campaigns : didReceiveUnreadMessagesCount : " + count);
		}
	}	
}
