/*
 * Plays a category-specific music clip when a routed view is dispatched with a tournament in its
 * post data. OnDispatch reads the Tournament under the configured post key, finds the first
 * inspector entry whose category id equals the tournament definition's category, and plays that
 * clip; dismissing does nothing.
 */
namespace LorriTra
{
	using System.Text.RegularExpressions;
	using UnityEngine;

	public class ModularRulePrefabTournamentMusicExtension : MonoBehaviour, IModularRulePrefabViewExtension
	{
		[SerializeField] private CategoryClipIdKeyValue[] m_CategoryMusics = new CategoryClipIdKeyValue[0];
		[SerializeField] private string m_TournamentPostKey = "tournament";

		[System.Serializable]
		private struct CategoryClipIdKeyValue
		{
			public string categoryId;
			public string clipId;
		}

		public void OnDismiss() { }

		public void OnDispatch(string mainRoute, bool isURLMatching, Match match, object args, _Router.Request request, BaseAnimatorAppFlowView instance)
		{
			// Requests with no tournament under this key play no music.
			if (!request.HasPostValue<DataModel.Tournament>(key: m_TournamentPostKey)) { return; }

			DataModel.Tournament tournament = request.GetPost<DataModel.Tournament>(key: m_TournamentPostKey);

			for (int i = 0; i < m_CategoryMusics.Length; i++)
			{
				if (m_CategoryMusics[i].categoryId == tournament.definition.categoryId)
				{
					string clipId = m_CategoryMusics[i].clipId;
					Audio.Play(id: clipId);
					break;
				}
			}
		}

	}
}
