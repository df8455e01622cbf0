/*
 * Turns JSON strings from HSMiniJSON into Helpshift values: one method builds a HelpshiftUser from
 * the identifier, email, name and authToken fields, and the other maps an auth failure code to a
 * HelpshiftAuthFailureReason. Both read keys by dictionary indexer, so a missing key throws.
 */
using System;
using System.Collections.Generic;
using HSMiniJSON;
using Helpshift;

namespace Helpshift
{
	public static class HelpshiftJSONUtility
	{
		public static HelpshiftUser getHelpshiftUser(string serializedJSONHelpshiftUser){

			Dictionary<string, object> dictionary = (Dictionary<string, object>)Json.Deserialize (serializedJSONHelpshiftUser);
			// Convert.ToString turns a JSON null into an empty string.
			string identifier = Convert.ToString(dictionary["identifier"]);
			string email = Convert.ToString(dictionary["email"]);
			string authToken = Convert.ToString(dictionary["authToken"]);
			string name = Convert.ToString(dictionary["name"]);

			HelpshiftUser.Builder b = new HelpshiftUser.Builder(identifier, email);
			b.setName(name);
			b.setAuthToken(authToken);
			return b.build();
		}

		public static HelpshiftAuthFailureReason getAuthFailureReason(string serializedJSONAuthFailure){

			Dictionary<string, object> dictionary = (Dictionary<string, object>)Json.Deserialize (serializedJSONAuthFailure);
			string authFailureReasonStr = Convert.ToString(dictionary["authFailureReason"]);
			// Any code other than "0" keeps this default; for example, "2" gives
			// INVALID_AUTH_TOKEN.
			HelpshiftAuthFailureReason authFailureReason = HelpshiftAuthFailureReason.INVALID_AUTH_TOKEN;
			
			if("0".Equals(authFailureReasonStr))
			{
				authFailureReason = HelpshiftAuthFailureReason.AUTH_TOKEN_NOT_PROVIDED;
			}
			else if("1".Equals(authFailureReasonStr))
			{
				authFailureReason = HelpshiftAuthFailureReason.INVALID_AUTH_TOKEN;
			}
			return authFailureReason;
		}
	}
	
}
