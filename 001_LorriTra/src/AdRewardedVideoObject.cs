/*
 * A ScriptableObject asset that gathers the five ad-reward data assets in one place and turns a
 * match's victory status into configured integers. Each lookup takes the easy, normal or tight
 * field from one referenced asset's definitions, so that asset must be assigned before the lookup
 * runs.
 */
using System;
using UnityEngine;
using LorriTra.DataModel;

namespace LorriTra
{
	[CreateAssetMenu(fileName = "AdRewardedVideoObject", menuName = "Dorrobex/Ad Rewarded Video Object", order = 10000)]
	public class AdRewardedVideoObject : ScriptableObject
	{

		[SerializeField]
		public AdsWorldMapRewardObject adsWorldMapRewardObject;

		[SerializeField]
		public AdsPostMatchTournamentProbabilitiesObject adsPostMatchTournamentProbabilitiesObject;

		[SerializeField]
		public AdsPostMatchVictoryProbabilitiesObject adsPostMatchVictoryProbabilitiesObject;

		[SerializeField]
		public AdsPostMatchAdditionalRewardObject adsPostMatchAdditionalRewardObject;

		[SerializeField]
		public AdsSponsorLikesObject adsSponsorLikesObject;


		/// <summary>
		/// Reads the additional-reward asset's value for the victory tier. Any status other than
		/// EASY, NORMAL or TIGHT leaves the result at 0.
		/// </summary>
		public int GetAdditionalRewardPercent(MatchStatusHelpers.VictoryStatus status)
		{
			int value = 0;

			switch (status)
			{
				case MatchStatusHelpers.VictoryStatus.EASY:
					value = adsPostMatchAdditionalRewardObject.definitions.easyVictory;
					break;
				case MatchStatusHelpers.VictoryStatus.NORMAL:
					value = adsPostMatchAdditionalRewardObject.definitions.normalVictory;
					break;
				case MatchStatusHelpers.VictoryStatus.TIGHT:
					value = adsPostMatchAdditionalRewardObject.definitions.tightVictory;
					break;
				default:
					break;
			}

			return value;
		}

		/// <summary>
		/// Uses the same tier mapping as GetAdditionalRewardPercent, but reads the
		/// victory-probabilities asset and also defaults to 0.
		/// </summary>
		public int GetProbabilitiesByVictory(MatchStatusHelpers.VictoryStatus status)
		{
			int value = 0;

			switch (status)
			{
				case MatchStatusHelpers.VictoryStatus.EASY:
					value = adsPostMatchVictoryProbabilitiesObject.definitions.easyVictory;
					break;
				case MatchStatusHelpers.VictoryStatus.NORMAL:
					value = adsPostMatchVictoryProbabilitiesObject.definitions.normalVictory;
					break;
				case MatchStatusHelpers.VictoryStatus.TIGHT:
					value = adsPostMatchVictoryProbabilitiesObject.definitions.tightVictory;
					break;
				default:
					break;
			}

			return value;
		}

	}
}
