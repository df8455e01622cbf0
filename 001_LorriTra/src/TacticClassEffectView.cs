/*
 * Shows a tactic card's base, favorable-context and unfavorable-context effects. The value can be
 * set as a TacticClass or as a MatchTacticCardClass; a card class is turned into a TacticClass by
 * looking it up by id, and is read back through `_source`. DoPerformUpdate fills pooled lists with
 * the durations, trigger contexts and effects for each target. It pushes them into child views and
 * UILimitedLists, switches GameObjects on or off by whether each context exists, then returns the
 * lists to the pool. With no value, every view gets 0, null or an empty list.
 */
namespace LorriTra {
	using System.Collections.Generic;
	using UnityEngine;
	using UI;
	using DataModel;
	using DataModelView;
	using Internal;
	using TacticContext = LorriTra.DataModelView.TacticContext;

	/// <summary>
	/// Works as both a TacticClass view and a MatchTacticCardClass view, so one component can be
	/// bound to either data type.
	/// </summary>
	public class TacticClassEffectView : ValueViewBase<TacticClass>, IValueView<MatchTacticCardClass> {
		[HeaderAttribute("Base Effects")]
		[SerializeField]
		[RestrictWithComponentAttribute(typeof(IValueView<int>))]
		Transform[] m_BaseDuration = new Transform[0];
		
		[SerializeField]
		UILimitedList m_BaseEffectsForMe = null;
		
		[SerializeField]
		UILimitedList m_BaseEffectsForOpponent = null;

		[HeaderAttribute("Favorable Effects")]
		[SerializeField]
		[RestrictWithComponentAttribute(typeof(IValueView<TacticContext>))]
		Transform[] m_FavorableTacticContextViews = new Transform[0];

		[SerializeField]
		[RestrictWithComponentAttribute(typeof(IValueView<int>))]
		Transform[] m_FavorableContextDuration = new Transform[0];

		[SerializeField]
		GameObject[] m_ActiveWhenFavorableEffectExists = new GameObject[0];

		[SerializeField]
		GameObject[] m_ActiveWhenFavorableEffectMisses = new GameObject[0];

		[SerializeField]
		UILimitedList m_FavorableContextEffectsForMe = null;

		[SerializeField]
		UILimitedList m_FavorableContextEffectsForOpponent = null;

		[HeaderAttribute("Unfavorable Effects")]
		[SerializeField]
		[RestrictWithComponentAttribute(typeof(IValueView<TacticContext>))]
		Transform[] m_UnfavorableTacticContextViews = new Transform[0];

		[SerializeField]
		[RestrictWithComponentAttribute(typeof(IValueView<int>))]
		Transform[] m_UnfavorableContextDuration = new Transform[0];

		[SerializeField]
		GameObject[] m_ActiveWhenUnfavorableEffectExists = new GameObject[0];

		[SerializeField]
		GameObject[] m_ActiveWhenUnfavorableEffectMisses = new GameObject[0];

		[SerializeField]
		UILimitedList m_UnfavorableContextEffectsForMe = null;

		[SerializeField]
		UILimitedList m_UnfavorableContextEffectsForOpponent = null;

		#region IValueView<MatchTacticCardClass>

		/// <summary>
		/// Only a TacticClass is stored. The getter hands back that class's `_source`, and the
		/// setter resolves the card class by `matchTacticCardClassId`.
		/// </summary>
		MatchTacticCardClass IValueView<MatchTacticCardClass>.value {
			get {
				return base.value != null ? base.value._source : null;
			}

			set {
				base.value = value != null ? TacticClass.GetById(value.matchTacticCardClassId) : null;
			}
		}
		#endregion

		public override object data {
			get { return value; }
			// Dispatches on the runtime type. Any other type, null included, clears the value, and
			// the getter always returns the TacticClass form.
			set {
				if (value is MatchTacticCardClass) {
					((IValueView<MatchTacticCardClass>)this).value = (MatchTacticCardClass)value;
				}
				else if (value is TacticClass) {
					base.value = (TacticClass)value;
				}
				else {
					base.value = null;
				}
			}
		}

		public override void DoPerformUpdate() {
			bool hasFavourableEffects = false;
			int favorableEffectDuration = 0;
			TacticContext favorableContextTactic = null;
			// All six pooled lists are taken here and released at the end of the method, so any
			// early return added between the two points would leave lists out of the pool.
			List<TacticClass.Effect> favorableEffectsForPlayer = ListPool<TacticClass.Effect>.Get();
			List<TacticClass.Effect> favorableEffectsForOpponent = ListPool<TacticClass.Effect>.Get();
			bool hasUnfavorableEffects = false;
			int unfavorableEffectDuration = 0;
			TacticContext unfavorableContextTactic = null;
			List<TacticClass.Effect> unfavorableEffectsForPlayer = ListPool<TacticClass.Effect>.Get();
			List<TacticClass.Effect> unfavorableEffectsForOpponent = ListPool<TacticClass.Effect>.Get();
			int baseDurationValue = 0;
			List<TacticClass.Effect> baseEffectsForPlayer = ListPool<TacticClass.Effect>.Get();
			List<TacticClass.Effect> baseEffectsForOpponent = ListPool<TacticClass.Effect>.Get();

			if (value != null) {
				baseDurationValue = value.baseDuration;
				favorableContextTactic = value.favorableTrigger.tacticContext;
				unfavorableContextTactic = value.unfavorableTrigger.tacticContext;
				favorableEffectDuration = value.favorableTrigger.duration;
				unfavorableEffectDuration = value.unfavorableTrigger.duration;
				// A context counts only when it exists and its type is not None. A context of type
				// None gives false, so the "Misses" objects are shown.
				hasFavourableEffects = favorableContextTactic != null && favorableContextTactic.type != MatchTacticCardClass.ContextTriggerType.None;
				hasUnfavorableEffects = unfavorableContextTactic != null && unfavorableContextTactic.type != MatchTacticCardClass.ContextTriggerType.None;
				// Self fills the "for me" lists and Other fills the opponent lists, for each of
				// the three effect groups.
				value.GetBaseEffects(MatchPlayerTarget.Self, baseEffectsForPlayer);
				value.GetBaseEffects(MatchPlayerTarget.Other, baseEffectsForOpponent);
				value.GetFavorableContextEffects(MatchPlayerTarget.Self, favorableEffectsForPlayer);
				value.GetFavorableContextEffects(MatchPlayerTarget.Other, favorableEffectsForOpponent);
				value.GetUnfavorableContextEffects(MatchPlayerTarget.Self, unfavorableEffectsForPlayer);
				value.GetUnfavorableContextEffects(MatchPlayerTarget.Other, unfavorableEffectsForOpponent);
			}

			// These run even with no value, so views from an earlier value are reset to 0 and
			// null.
			UIHelpers.SetViewValue(m_BaseDuration, baseDurationValue);
			UIHelpers.SetViewValue(m_FavorableContextDuration, favorableEffectDuration);
			UIHelpers.SetViewValue(m_FavorableTacticContextViews, favorableContextTactic);
			UIHelpers.SetViewValue(m_UnfavorableContextDuration, unfavorableEffectDuration);
			UIHelpers.SetViewValue(m_UnfavorableTacticContextViews, unfavorableContextTactic);

			for (int i = 0; i < m_ActiveWhenFavorableEffectExists.Length; ++i) {
				// A missing entry is logged and skipped, so the remaining objects are still
				// toggled.
				if (m_ActiveWhenFavorableEffectExists[i]) {
					m_ActiveWhenFavorableEffectExists[i].SetActive(hasFavourableEffects);
				}
				else {
					Debug.LogWarning("Missing m_ActiveWhenFavorableEffectExists at " + i);
				}
			}

			for (int i=0; i<m_ActiveWhenFavorableEffectMisses.Length;++i) {
				if (m_ActiveWhenFavorableEffectMisses[i]) {
					m_ActiveWhenFavorableEffectMisses[i].SetActive(!hasFavourableEffects);
				}
				else {
					Debug.LogWarning("Missing m_ActiveWhenFavorableEffectMisses at " + i);
				}
			}

			for (int i=0; i<m_ActiveWhenUnfavorableEffectExists.Length;++i) {
				if (m_ActiveWhenUnfavorableEffectExists[i]) {
					m_ActiveWhenUnfavorableEffectExists[i].SetActive(hasUnfavorableEffects);
				}
				else {
					Debug.LogWarning("Missing m_ActiveWhenUnfavorableEffectExists at " + i);
				}
			}

			for (int i=0; i<m_ActiveWhenUnfavorableEffectMisses.Length;++i) {
				if (m_ActiveWhenUnfavorableEffectMisses[i]) {
					m_ActiveWhenUnfavorableEffectMisses[i].SetActive(!hasUnfavorableEffects);
				}
				else {
					Debug.LogWarning("Missing m_ActiveWhenUnfavorableEffectMisses at " + i);
				}
			}

			// Unassigned lists are skipped without a warning, unlike the GameObject arrays.
			if (m_BaseEffectsForMe != null) {
				m_BaseEffectsForMe.SetDatas(baseEffectsForPlayer);
			}

			if (m_BaseEffectsForOpponent != null) {
				m_BaseEffectsForOpponent.SetDatas(baseEffectsForOpponent);
			}

			if (m_FavorableContextEffectsForMe != null) {
				m_FavorableContextEffectsForMe.SetDatas(favorableEffectsForPlayer);
			}

			if (m_FavorableContextEffectsForOpponent != null) {
				m_FavorableContextEffectsForOpponent.SetDatas(favorableEffectsForOpponent);
			}

			if (m_UnfavorableContextEffectsForMe != null) {
				m_UnfavorableContextEffectsForMe.SetDatas(unfavorableEffectsForPlayer);
			}

			if (m_UnfavorableContextEffectsForOpponent != null) {
				m_UnfavorableContextEffectsForOpponent.SetDatas(unfavorableEffectsForOpponent);
			}

			// Released only after every SetDatas call has consumed the lists.
			ListPool<TacticClass.Effect>.Release(baseEffectsForPlayer);
			ListPool<TacticClass.Effect>.Release(baseEffectsForOpponent);
			ListPool<TacticClass.Effect>.Release(favorableEffectsForPlayer);
			ListPool<TacticClass.Effect>.Release(favorableEffectsForOpponent);
			ListPool<TacticClass.Effect>.Release(unfavorableEffectsForPlayer);
			ListPool<TacticClass.Effect>.Release(unfavorableEffectsForOpponent);
		}
	}
}
