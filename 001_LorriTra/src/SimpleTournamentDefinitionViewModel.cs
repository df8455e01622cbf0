/*
 * Drives one tournament entry in a list. Assigning data casts it to TournamentDefinition (null for
 * any other type) and schedules PerformUpdate. PerformUpdate reads the definition, its category,
 * its surface skin and the player's ranking into locals, then writes them to the bound views.
 * Separately, SetTournamentLogoInitialPositions records a base ribbon position and
 * SetTournamentLogoParallaxedOffset sets a target offset from that base. Update eases the ribbon
 * toward the target each frame and stretches the line to the city. The base must be set before any
 * offset, because the target is computed from it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;
using LorriTra._Scheduler;
using LorriTra.UI;
using LorriTra.DataModel;
using LorriTra.Tennis;


namespace LorriTra
{
	public class SimpleTournamentDefinitionViewModel : UIBehaviour, IListItem, IUpdatable
	{
		[SerializeField]
		string	m_AnimatorBoolProperty_IsActive 		= "IsActive";
		[SerializeField]
		string	m_AnimatorBoolProperty_IsCurrent 		= "IsCurrent";
		[SerializeField]
		string	m_AnimatorTriggerProperty_MTFFinals 	= "TriggerMTFFinals";
		[SerializeField]
		string	m_AnimatorTriggerProperty_MTFFinalsNextGen = "TriggerMTFFinalsNextGen";

		[SerializeField]
		Text	m_TournamentDefinitionNameText;
		[SerializeField]
		Text	m_TournamentCategoryNameText;
		[SerializeField]
		Image   m_TournamentCategoryIconImage;
		[SerializeField]
		Image m_TournamentCategoryRibbonImage;
		[SerializeField]
		Image	m_TournamentDefinitionIconImage;
		[SerializeField]
		Meter	m_TournamentStarCountMeter;
		[SerializeField]
		Image	m_SkinnedBarImage;
		[SerializeField]
		List<LayoutStadiumConfig.LayoutStadiumItem> m_BackgroundSurface;
		[SerializeField]
		Transform m_MinimumRankIntView;
		[SerializeField]
		[RestrictWithComponent(typeof(IValueView<bool>))]
		Transform m_IsForbiddenByRankBoolView;

		[SerializeField]
		RouteButton m_RouteButton;
		[SerializeField]
		string		m_RouteFormat = "{0}";

		TournamentDefinition	m_Definition;
		Animator				m_Animator;
		/// <summary>
		/// The Equals(null) test catches a destroyed Animator that still holds a reference, so the
		/// component is fetched again; SetStatus handles a null result.
		/// </summary>
		Animator animator { get { return m_Animator!=null && !m_Animator.Equals(null) ? m_Animator : (m_Animator = GetComponent<Animator>()); } }

		bool m_IsEven;
		public bool isEven { get { return m_IsEven; } set { m_IsEven = value; Scheduler.Schedule (this); } }

		[SerializeField]
		RectTransform m_Ribbon;
		[SerializeField]
		RectTransform m_City;
		[SerializeField]
		GameObject m_Line;
		public float m_LastParallaxOffset;
		public float m_LastDynamicOffset;
		Vector3 m_WantedAnchoredPosition = Vector3.zero;
		Vector2 m_LogoInitialLocalPosition = Vector2.zero;
		public float m_MouvementDuration = 4;
		bool m_LerpEnded = true;
		Vector3 WantedAnchoredPosition
		{
			get {
				return m_WantedAnchoredPosition;
			}
			set {
				m_LerpEnded = false;
				m_WantedAnchoredPosition = value;
			}
		}

		public Vector3 GetLogoDestination()
		{
			return WantedAnchoredPosition;
		}
		public Vector3 GetLogoCurrentLocalPosition()
		{
			return (Vector3)m_Ribbon.anchoredPosition;
		}
		public Vector2 GetInitialLocalLogoPosition()
		{
			return m_LogoInitialLocalPosition;
		}
		/// <summary>
		/// Removes only the dynamic part of the parallax. Base x 100, static 20 and dynamic 5 give
		/// a target x of 125, so this returns the world point for local (120, y).
		/// </summary>
		public Vector2 GetGlobalLogoPositionNoDynamicOffset()
		{
			return transform.TransformPoint (new Vector2 (WantedAnchoredPosition.x - m_LastDynamicOffset, WantedAnchoredPosition.y));
		}

		void Update()
		{
			if (!m_LerpEnded)
			{
				// m_MouvementDuration acts as a rate, not a duration. At 4 * 0.016 the ribbon
				// covers about 6.4% of the remaining gap per frame, and a frame over 0.25 s jumps
				// straight to the target because Lerp clamps t to 1.
				m_Ribbon.anchoredPosition = Vector3.Lerp (m_Ribbon.anchoredPosition, WantedAnchoredPosition, m_MouvementDuration * Time.deltaTime);
				// Without this snap the exponential approach would never end; within 0.1 units the
				// ribbon is placed exactly and easing stops.
				if (Vector2.Distance (WantedAnchoredPosition, m_Ribbon.anchoredPosition) < 0.1f)
				{
					m_LerpEnded = true;
					m_Ribbon.anchoredPosition = WantedAnchoredPosition;
				}
			}
			// Runs every frame, not only while easing, so the line follows whatever moves the
			// ribbon or the city.
			StrechLine (m_Line,m_Ribbon,m_City);
		}

		public void SetTournamentLogoInitialPositions (Vector2 ribbonPosition)
		{
			if (m_Ribbon != null)
			{
				// The target is left unchanged, and clearing m_LerpEnded makes Update ease the
				// ribbon from here back toward it; the target is zero until an offset is set.
				m_Ribbon.anchoredPosition = new Vector3 (ribbonPosition.x, ribbonPosition.y, m_Ribbon.position.z);
				m_LerpEnded = false;
				m_LogoInitialLocalPosition = ribbonPosition;
			}
			else
				Debug.LogError ("attach ribbon to template");
		}
		public void SetTournamentLogoParallaxedOffset (float staticOffset, float dynamicOffset)
		{
			if (m_Ribbon != null)
			{
				m_LastParallaxOffset = staticOffset + dynamicOffset;
				m_LastDynamicOffset = dynamicOffset;
				WantedAnchoredPosition = new Vector3 (m_LogoInitialLocalPosition.x + m_LastParallaxOffset, m_LogoInitialLocalPosition.y, m_Ribbon.position.z);
				m_LerpEnded = false;
			}
		}
		public void StrechLine(GameObject line, RectTransform start, RectTransform end)
		{
			// The line is centred at the midpoint of the two world positions and rotated so its
			// local up axis points from start to end. Its height is the distance between the
			// anchored positions.
			Vector3 f = end.position - start.position;
			Vector3 position = (f / 2f) + start.position;

			line.GetComponent<RectTransform>().position = position;
			line.GetComponent<RectTransform>().rotation = Quaternion.FromToRotation (Vector3.up, f);
			float newWidth = Vector3.Distance (start.anchoredPosition, end.anchoredPosition);
			line.GetComponent<RectTransform> ().SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, newWidth);
		}

		public object data
		{
			get { return m_Definition; }
			set { m_Definition = value as TournamentDefinition; Scheduler.Schedule (this); }
		}

		public TournamentDefinition tournamentDefinition
		{
			get { return m_Definition; }
		}

		public override bool IsActive()
		{
			// These three references are written without null checks in PerformUpdate, so a
			// missing one makes PerformUpdate skip the whole refresh.
			return 	base.IsActive () &&
					m_TournamentDefinitionIconImage &&
					m_TournamentDefinitionNameText &&
					m_TournamentStarCountMeter;
		}

		[Serializable]
		class TournamentDefinitionEvent : UnityEvent<TournamentDefinition> {}

		[SerializeField]
		TournamentDefinitionEvent	m_OnData = new TournamentDefinitionEvent ();

		public void PerformUpdate()
		{
			if (!IsActive ()) return;

			// The locals start at empty-entry values. A null definition therefore clears the texts
			// and sprites, shows zero stars, uses minimum rank 0 and removes any quadrant
			// override.
			var fName			= string.Empty;
			Sprite fTournamentLevelIcon	= null;
			var fTournamentCategoryName = string.Empty;
			var fStarCount		= 0;
			Sprite fTournamentCategoryIcon = null;
			Sprite fTournamentCategoryRibbonIcon = null;
			Sprite fSurfaceBackgroundSprite = null;
			int fMRR = 0;
			bool isForbiddenByRank = false;
			int overridenQuadrant = -1;

			TournamentCategory fTournamentCategory = null;
			Material fSurfaceSkinnedBarMaterial = null;

			if (m_Definition)
			{
				fName = I18N.GetFormat("ID_CITY_" + m_Definition.cityId);
				
				fTournamentLevelIcon = Sprites.GetSprite(m_Definition.iconId);
				fStarCount = m_Definition.starCount;
				fMRR = m_Definition.minimumRankRequired;

				fTournamentCategory = Tournaments.GetTournamentCategoryConfiguration(m_Definition);
				if (fTournamentCategory)
				{
					fTournamentCategoryName = I18N.GetFormat(fTournamentCategory.nameId);
					
					fTournamentCategoryIcon = Sprites.GetSprite(fTournamentCategory.iconId);
					fTournamentCategoryRibbonIcon = Sprites.GetSprite(fTournamentCategory.categoryImageId);
				}

				TournamentSurfaceSkin skin = GameConfiguration.GetSurfaceSkin (m_Definition.surfaceId);
				if (skin != null)
				{
					fSurfaceSkinnedBarMaterial = skin.surfaceSkinnedBarMaterial;
					fSurfaceBackgroundSprite = skin.surfaceBackgroundSprite;
				}

				// Listeners fire only when a definition is set, and before the bound views are
				// written.
				m_OnData.Invoke(m_Definition);

				if (m_RouteButton)
				{
					m_RouteButton.URL = string.Format(m_RouteFormat, m_Definition.tournamentDefinitionId);
				}

				overridenQuadrant = m_Definition.overridenQuadrant;
			}

			// IS FORBIDDEN BY RANK
			if (Game.currentGameState != null && Game.currentGameState.ranking != null && Game.currentGameState.playerProfileDB != null && Game.currentGameState.playerProfileDB.player != null)
			{
				var rank = Game.currentGameState.ranking.GetRank (Game.currentGameState.playerProfileDB.player.id);
				// A rank number larger than the minimum forbids entry: with minimum 50, rank 80 is
				// forbidden and rank 30 is allowed. With no ranking entry the tournament stays
				// open.
				isForbiddenByRank = rank != null && rank.rank > fMRR;

				// With the debug flag, the stored gameplay rank replaces the ranking lookup, using
				// the same comparison.
				if (PersistentData.Instance.DEBUG_SetRank)
					isForbiddenByRank = Game.currentGameState.playerProfileDB.player.gameplay.rank <= fMRR ? false : true;
			}


			m_TournamentDefinitionNameText.text 	= fName;
			m_TournamentDefinitionIconImage.sprite 	= fTournamentLevelIcon;

			if (m_TournamentCategoryNameText)
				m_TournamentCategoryNameText.text 	= fTournamentCategoryName;

			if (m_TournamentCategoryIconImage)
				m_TournamentCategoryIconImage.sprite = fTournamentCategoryIcon;

			m_TournamentStarCountMeter.value = fStarCount;

			if (m_SkinnedBarImage)
				m_SkinnedBarImage.material 	= fSurfaceSkinnedBarMaterial;
			
			if (m_BackgroundSurface != null)
				LayoutStadiumManager.CustomizeItemsTournament(m_Definition, m_BackgroundSurface);

			if (m_MinimumRankIntView)
				m_MinimumRankIntView.GetComponent<IValueView<int>>().value = fMRR;

			if (m_IsForbiddenByRankBoolView)
				m_IsForbiddenByRankBoolView.ApplyToType<IValueView<bool>>((v)=> { v.value = isForbiddenByRank; });

			// category ribbon
			if(m_TournamentCategoryRibbonImage)
				m_TournamentCategoryRibbonImage.sprite = fTournamentCategoryRibbonIcon;

			// MENU OBJECT LAYOUT PROPERTY
			if(overridenQuadrant >= 0)
			{
				// Any negative quadrant means no override. Otherwise the layout component is added
				// on demand and set to the definition's quadrant.
				GeoMapPreventOverlapLayoutProperties p = GetComponent<GeoMapPreventOverlapLayoutProperties>();
				if(!p)
					p = gameObject.AddComponent<GeoMapPreventOverlapLayoutProperties>();
				
				p.overrideQuadrant = true;
				p.overridenQuadrant = overridenQuadrant;
			}
			else
			{
				// Removing the component keeps an entry that is reassigned to another definition
				// from keeping the previous quadrant.
				GeoMapPreventOverlapLayoutProperties p = GetComponent<GeoMapPreventOverlapLayoutProperties>();
				if(p)
					Destroy(p);
			}
		}

		internal void SetClickRoute (string route)
		{
			m_RouteFormat  = route;
			// Needs m_RouteButton and a definition already set, since both are dereferenced
			// unchecked. The new format also applies on later refreshes.
			m_RouteButton.URL = string.Format(m_RouteFormat, m_Definition.tournamentDefinitionId);
		}

		/// <summary>
		/// The bools are rewritten on every call, but triggers fire only for true flags, and both
		/// may fire together. Nothing happens while the Animator is missing or inactive.
		/// </summary>
		internal void SetStatus (bool isActive, bool isCurrent = false, bool isMTFFinals = false, bool isMTFFinalsNextGen = false)
		{
			if (animator && animator.isActiveAndEnabled)
			{
				animator.SetBool (m_AnimatorBoolProperty_IsActive, isActive);
				animator.SetBool (m_AnimatorBoolProperty_IsCurrent, isCurrent);

				if(isMTFFinalsNextGen)
					animator.SetTrigger (m_AnimatorTriggerProperty_MTFFinalsNextGen);
				if(isMTFFinals)
					animator.SetTrigger (m_AnimatorTriggerProperty_MTFFinals);
			}
		}
	}
}
