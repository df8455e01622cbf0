/*
 * Builds and plays on-screen gameplay effects and stat previews during a match. Callers fill a
 * StateFXArguments through its chaining setters and pass it to TriggerFX. TriggerFX either
 * instantiates a prefab found by effect id under m_GUIParent or reuses a given instance, applies
 * the anchor and barycentric settings, and hands the arguments to that instance.
 * CommitStateChanges later pushes the same arguments' tennis level, energy and freeze entries into
 * the simulation runner and shows an optional comment. StartOrUpdatePreview and DismissPreview
 * drive the four preview widgets for the playable side and the opponent, finding both profiles
 * through the lazily located simulation runner.
 */
using UnityEngine;
namespace LorriTra {
	public class MatchGameplayFXs : MonoBehaviour {
		/// <summary>
		/// Collects what one effect should show and which state change it carries. Every setter
		/// except SetDismissMode returns this, so calls can chain, e.g. new
		/// StateFXArguments(id).SetAnchorSetup(AnchorSetup.Top).SetComment(icon, text).
		/// </summary>
		public class StateFXArguments {
			public enum AnchorSetup {
				None,
				Top,
				Bottom,
			}

			/// <summary>
			/// The two constructors are exclusive: one sets only the id and leaves the instance
			/// null, the other sets the instance and nulls the id. TriggerFX chooses its path by
			/// testing the instance for null.
			/// </summary>
			private MatchGameplayFXItem m_MatchGameplayFXItem;
			private AnchorSetup m_AnchorSetup;
			/// <summary>
			/// Nullable so that "not set" differs from a zero vector. TriggerFX applies these only
			/// when both have values, and SetBarycentricPositions always sets them together.
			/// </summary>
			private Vector3? m_BarycentricFrom;
			private Vector3? m_BarycentricTo;
			private bool m_DetachParentInstance;
			private bool m_DismissMode;
			
			private string m_FXId = string.Empty;
			
			internal struct _PlayerTennisLevelEffect {
				public DataModel.PlayerProfileId playerId;
				public float tennisLevelOffset;
				public string source;
			}
			/// <summary>
			/// Holds at most one entry per player, as SetTennisLevelOffset keeps it.
			/// CommitStateChanges replays the entries in insertion order.
			/// </summary>
			private System.Collections.Generic.List<_PlayerTennisLevelEffect> m_PlayerTennisLevelEffect = new System.Collections.Generic.List<_PlayerTennisLevelEffect>();
			/// <summary>
			/// Keyed by player, so a second SetUsedEnergy for the same player overwrites the first
			/// value rather than adding to it.
			/// </summary>
			private System.Collections.Generic.Dictionary<DataModel.PlayerProfileId, int> m_UsedEnergy = new System.Collections.Generic.Dictionary<DataModel.PlayerProfileId, int>();
			private System.Collections.Generic.Dictionary<DataModel.PlayerProfileId, bool> m_FreezeEffect = new System.Collections.Generic.Dictionary<DataModel.PlayerProfileId, bool>();
			private string m_CommentIconId = string.Empty;
			private string m_CommentStringId = string.Empty;
			private string m_TacticClassCardId = string.Empty;
			
			public StateFXArguments(string fxId) {
				this.m_FXId = fxId;
				this.m_MatchGameplayFXItem = null;
			}
			
			public StateFXArguments(MatchGameplayFXItem fxInstance, bool detachParentInstance = false) {
				this.m_MatchGameplayFXItem = fxInstance;
				this.m_DetachParentInstance = detachParentInstance;
				this.m_FXId = null;
			}
			
			internal string fxId {
				get{ return this.m_FXId; }
			}
			
			internal System.Collections.Generic.List<_PlayerTennisLevelEffect> playerTennisLevelEffect {
				get{ return this.m_PlayerTennisLevelEffect; }
			}
			
			internal MatchGameplayFXItem matchGameplayFXItem {
				get{ return this.m_MatchGameplayFXItem; }
			}
			
			internal AnchorSetup anchorSetup {
				get{ return this.m_AnchorSetup; }
			}
			
			internal Vector3? barycentricFrom {
				get{ return this.m_BarycentricFrom; }
			}

			internal Vector3? barycentricTo {
				get{ return this.m_BarycentricTo; }
			}
			
			internal bool detachParentInstance {
				get{ return this.m_DetachParentInstance; }
			}

			internal System.Collections.Generic.Dictionary<DataModel.PlayerProfileId, int> usedEnergy {
				get{ return this.m_UsedEnergy; }
			}

			internal System.Collections.Generic.Dictionary<DataModel.PlayerProfileId, bool> freezeEffect {
				get{ return this.m_FreezeEffect; }
			}

			internal string commentIconId {
				get{ return this.m_CommentIconId; }
			}

			internal string commentStringId {
				get{ return this.m_CommentStringId; }
			}

			internal string tacticClassCardId {
				get{ return this.m_TacticClassCardId; }
			}

			public bool DismissMode {
				get{ return this.m_DismissMode; }
			}

			/// <summary>
			/// Looks for an existing entry for the player. Because the list holds structs, the
			/// indexer returns a copy, so the method edits that copy and writes it back. Example:
			/// offsets 2 then -1 for the same player leave one entry with -1 and the latest source.
			/// </summary>
			public StateFXArguments SetTennisLevelOffset (DataModel.PlayerProfileId playerId, float tennisLevelOffset, string source) {
				for (int i = 0 ; i < this.m_PlayerTennisLevelEffect.Count ; ++i) {
					if (this.m_PlayerTennisLevelEffect[i].playerId == playerId) {
						var effect = this.m_PlayerTennisLevelEffect[i];
						effect.tennisLevelOffset = tennisLevelOffset;
						effect.source = source;
						this.m_PlayerTennisLevelEffect[i] = effect;
						return this;
					}
				}
				this.m_PlayerTennisLevelEffect.Add(new _PlayerTennisLevelEffect() {
					playerId = playerId,
					tennisLevelOffset = tennisLevelOffset,
					source = source,
				});
				return this;
			}

			public StateFXArguments SetUsedEnergy (DataModel.PlayerProfileId playerId, int usedEnergy) {
				this.m_UsedEnergy[playerId] = usedEnergy;
				return this;
			}

			public StateFXArguments SetFreezeEffect (DataModel.PlayerProfileId playerId, bool freezeEffect) {
				this.m_FreezeEffect[playerId] = freezeEffect;
				return this;
			}

			public StateFXArguments SetComment (string iconId, string commentId) {
				this.m_CommentIconId = iconId;
				this.m_CommentStringId = commentId;
				return this;
			}
			
			public StateFXArguments SetAnchorSetup (AnchorSetup value) {
				this.m_AnchorSetup = value;
				return this;
			}
			
			public StateFXArguments SetBarycentricPositions (Vector3 from, Vector3 to) {
				this.m_BarycentricFrom = from;
				this.m_BarycentricTo = to;
				return this;
			}
			
			/// <summary>
			/// Unlike the other setters this returns nothing, so it can't sit in a chain.
			/// CommitStateChanges passes this flag with every freeze entry.
			/// </summary>
			public void SetDismissMode (bool dismiss) {
				this.m_DismissMode = dismiss;
			}
		}

		/// <summary>
		/// Runs at the end of TriggerFX, after the instance has its args and owner, so the caller
		/// can configure it further.
		/// </summary>
		public delegate void FXInitializationCallback (MatchGameplayFXItem instance);

		#region Editor
		[System.Serializable]
		private struct _FxDefinition {
			[SerializeField]
			private string[] m_FxIds;
			[SerializeField]
			private MatchGameplayFXItem m_Prefab;

			internal string[] fxIds {
				get{ return this.m_FxIds; }
			}

			internal MatchGameplayFXItem prefab {
				get{ return this.m_Prefab; }
			}
		}
		[SerializeField]
		private RectTransform m_GUIParent;
		[SerializeField]
		private EnergyPreviewFX m_PlayerEnergyPreview;
		[SerializeField]
		private TennisLevelPreviewFX m_PlayerTennisLevelPreview;
		[SerializeField]
		private EnergyPreviewFX m_OpponentEnergyPreview;
		[SerializeField]
		private TennisLevelPreviewFX m_OpponentTennisLevelPreview;
		[SerializeField]
		private CommentFX m_CommentFX;
		[SerializeField]
		private Tennis.SimulationRunner m_SimulationRunner;
		[SerializeField]
		private _FxDefinition[] m_FXs = new _FxDefinition[0];
		#endregion

		/// <summary>
		/// Falls back to a scene search when the serialized reference is unset or destroyed, and
		/// caches the result. It can still be null, which each caller checks.
		/// </summary>
		private Tennis.SimulationRunner simulationRunner {
			get{
				if (!this.m_SimulationRunner) {
					this.m_SimulationRunner = MonoBehaviour.FindObjectOfType<Tennis.SimulationRunner>();
				}
				return this.m_SimulationRunner;
			}
		}

		/// <summary>
		/// Does nothing without arguments or a GUI parent. An id with no matching prefab also
		/// returns early, and the callback is not called.
		/// </summary>
		public void TriggerFX(StateFXArguments args, FXInitializationCallback initializationCallback = null) {
			if ((args == null) || !this.m_GUIParent) { return; }
			MatchGameplayFXItem fxInstance = null;
			if (args.matchGameplayFXItem == null) {
				//! Go find the given fx
				MatchGameplayFXItem fxPrefab = null;
				for (int i = 0 ; i < this.m_FXs.Length ; ++i) {
					if (System.Array.IndexOf(this.m_FXs[i].fxIds, args.fxId) == -1) { continue; }
					if (!this.m_FXs[i].prefab) { continue; }
					fxPrefab = this.m_FXs[i].prefab;
					break;
				}
				//! Make sure the fx exists
				if (!fxPrefab) { return; }
				// The new instance is parented with worldPositionStays false, so its prefab local
				// layout is kept under the GUI parent.
				fxInstance = GameObject.Instantiate(fxPrefab);
				fxInstance.transform.SetParent(this.m_GUIParent, false);
				fxInstance.gameObject.SetActive(true);
			} else {
				fxInstance = args.matchGameplayFXItem;
				if (args.detachParentInstance) {
					// The default SetParent keeps the instance's current world position while it
					// moves under the GUI parent.
					fxInstance.transform.SetParent(this.m_GUIParent);
				}
			}
			// The cast requires the effect root to be a RectTransform; a plain Transform throws
			// InvalidCastException here.
			RectTransform ourTransform = (RectTransform) fxInstance.transform;
			switch(args.anchorSetup) {
			case StateFXArguments.AnchorSetup.None:
				break;
			case StateFXArguments.AnchorSetup.Top:
				// Top pins both vertical anchors to 1 and keeps the horizontal anchors.
				ourTransform.anchorMin = new Vector2(ourTransform.anchorMin.x, 1f);
				ourTransform.anchorMax = new Vector2(ourTransform.anchorMax.x, 1f);
				break;
			case StateFXArguments.AnchorSetup.Bottom:
				// Bottom pins both vertical anchors to 0 and negates the height delta, e.g.
				// sizeDelta.y 40 becomes -40.
				ourTransform.anchorMin = new Vector2(ourTransform.anchorMin.x, 0f);
				ourTransform.anchorMax = new Vector2(ourTransform.anchorMax.x, 0f);
				ourTransform.sizeDelta = new Vector2(ourTransform.sizeDelta.x, -ourTransform.sizeDelta.y);
				break;
			}
			BarycentricPosition barycentricPosition = null;
			if (args.barycentricFrom.HasValue && args.barycentricTo.HasValue) {
				// The positions are applied only if the instance has a BarycentricPosition
				// component; otherwise they are dropped without notice.
				if (fxInstance.GetComponent<BarycentricPosition>() != null) {
					barycentricPosition = fxInstance.GetComponent<BarycentricPosition>();
					barycentricPosition.from = args.barycentricFrom.Value;
					barycentricPosition.to = args.barycentricTo.Value;
				}
			}
			fxInstance.args = args;
			fxInstance.owner = this;
			if (initializationCallback != null) {
				initializationCallback(fxInstance);
			}
		}

		/// <summary>
		/// In a test match, profile index 1 replaces the playable profile and index 0 replaces the
		/// opponent. Each side's widgets update only if its profile resolved, and each missing
		/// widget is skipped.
		/// </summary>
		internal void StartOrUpdatePreview(MatchTacticCardImpact impact) {
			if (!this.simulationRunner) { return; }
			var playerProfile = this.simulationRunner.GetFirstProfileOf(DataModel.ProfileType.PLAYABLE);
			if (PersistentData.Instance.IsTestMatch) {
				playerProfile = this.simulationRunner.GetPlayerProfile(1);
			}
			if (playerProfile) {
				if (this.m_PlayerEnergyPreview) {
					this.m_PlayerEnergyPreview.StartOrUpdatePreview(impact, playerProfile.id);
				}
				if (this.m_PlayerTennisLevelPreview) {
					this.m_PlayerTennisLevelPreview.StartOrUpdatePreview(impact, playerProfile.id);
				}
			}
			var opponentProfile = this.simulationRunner.GetFirstProfileOf(DataModel.ProfileType.NONPLAYABLE);
			if (PersistentData.Instance.IsTestMatch) {
				opponentProfile = this.simulationRunner.GetPlayerProfile(0);
			}
			if (opponentProfile) {
				if (this.m_OpponentEnergyPreview) {
					this.m_OpponentEnergyPreview.StartOrUpdatePreview(impact, opponentProfile.id);
				}
				if (this.m_OpponentTennisLevelPreview) {
					this.m_OpponentTennisLevelPreview.StartOrUpdatePreview(impact, opponentProfile.id);
				}
			}
		}

		internal void DismissPreview() {
			if (this.m_PlayerEnergyPreview) {
				this.m_PlayerEnergyPreview.DismissPreview();
			}
			if (this.m_PlayerTennisLevelPreview) {
				this.m_PlayerTennisLevelPreview.DismissPreview();
			}
			if (this.m_OpponentEnergyPreview) {
				this.m_OpponentEnergyPreview.DismissPreview();
			}
			if (this.m_OpponentTennisLevelPreview) {
				this.m_OpponentTennisLevelPreview.DismissPreview();
			}
		}

		/// <summary>
		/// Applies the state in a fixed order: tennis level modifiers, energy deltas, freeze
		/// effects, then the comment. args must be non-null, and nothing is applied when no runner
		/// is found.
		/// </summary>
		internal void CommitStateChanges(StateFXArguments args) {
			if (!this.simulationRunner) { return; }
			for (int i = 0 ; i < args.playerTennisLevelEffect.Count ; ++i) {
				this.simulationRunner.AddPlayerTennisLevelModifier(args.playerTennisLevelEffect[i].playerId, args.playerTennisLevelEffect[i].tennisLevelOffset, args.playerTennisLevelEffect[i].source);
			}
			foreach(var usedEnergy in args.usedEnergy) {
				this.simulationRunner.AddEnergyDelta(usedEnergy.Key, usedEnergy.Value);
			}
			foreach (var freezeEffect in args.freezeEffect) {
				this.simulationRunner.AddFreezeEffect(freezeEffect.Key, args.DismissMode);
			}
			if (this.m_CommentFX) {
				// A comment needs both an icon id and a string id; if either is null or empty,
				// nothing is shown.
				if (!string.IsNullOrEmpty(args.commentIconId) && !string.IsNullOrEmpty(args.commentStringId)) {
					this.m_CommentFX.Show(args.commentIconId, args.commentStringId);
				}
			}
		}
	}
}
