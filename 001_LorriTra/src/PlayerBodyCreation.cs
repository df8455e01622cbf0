/*
 * Assigns sprites to the image parts of a player's body in the UI. Start draws a racket index and
 * a wristband index once, so every later SetPlayerBodySprites call on this component reuses them.
 * Before Start runs, both are zero, which gives the first racket and the first wristband pair.
 * SetPlayerBodySprites gets the player's body-part ids through PlayerHelpers. It then sets the
 * arms from the skin colour, the jersey from the JERSEY part, and the racket and wristbands from
 * the stored indices.
 */
using System.Collections.Generic;
using LorriTra.Tennis;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
	public class PlayerBodyCreation : MonoBehaviour
	{
		/// <summary>
		/// Immutable pair that keeps a left and a right wristband sprite id together.
		/// </summary>
		private sealed class Pair<T>
		{
			public Pair(T first, T second)
			{
				First = first;
				Second = second;
			}

			public T First { get; private set; }
			public T Second { get; private set; }
		}

		/// <summary>
		/// Maps skin colour to an arms sprite id. NOCOLOR shares the white arms, and a colour
		/// outside these six keys makes the lookup in SetArmsSprite throw.
		/// </summary>
		private static readonly Dictionary<DataModel.ColorPortrait, string> ArmsSpritesId = new Dictionary<DataModel.ColorPortrait, string>()
		{
				{ DataModel.ColorPortrait.NOCOLOR, "ID_PLAYER_ARMS_WHITE"},
				{ DataModel.ColorPortrait.YELLOWSKIN, "ID_PLAYER_ARMS_YELLOW"},
				{ DataModel.ColorPortrait.WHITESKIN, "ID_PLAYER_ARMS_WHITE"},
				{ DataModel.ColorPortrait.REDSKIN, "ID_PLAYER_ARMS_RED"},
				{ DataModel.ColorPortrait.BROWNSKIN, "ID_PLAYER_ARMS_BROWN"},
				{ DataModel.ColorPortrait.BLACKSKIN, "ID_PLAYER_ARMS_BLACK"}
		};

		private static readonly List<string> RacketSpritesId = new List<string>()
		{
				"ID_PLAYER_RACKET_1_SHAPE_1",
				"ID_PLAYER_RACKET_2_SHAPE_1",
				"ID_PLAYER_RACKET_3_SHAPE_1"
		};

		/// <summary>
		/// Each entry is a matching left and right pair; the index equal to Count is reserved for
		/// no wristbands.
		/// </summary>
		private static readonly List<Pair<string>> WristBandSpritesId = new List<Pair<string>>()
		{
				new Pair<string>("ID_PLAYER_WRISTBAND_LEFT_1_SHAPE_1", "ID_PLAYER_WRISTBAND_RIGHT_1_SHAPE_1"),
				new Pair<string>("ID_PLAYER_WRISTBAND_LEFT_2_SHAPE_1", "ID_PLAYER_WRISTBAND_RIGHT_2_SHAPE_1"),
				new Pair<string>("ID_PLAYER_WRISTBAND_LEFT_3_SHAPE_1", "ID_PLAYER_WRISTBAND_RIGHT_3_SHAPE_1")
		};

		#region Image Parts
		[SerializeField]
		private Image m_JerseyImage;

		[SerializeField]
		private Image m_RacketImage;

		[SerializeField]
		private Image m_ArmsImage;

		[SerializeField]
		private Image m_WristBandLeftImage;

		[SerializeField]
		private Image m_WristBandRightImage;
		#endregion Image Parts

		private const string FullJerseySuffix = "_PREMATCH";
		/// <summary>
		/// Used when the composed jersey name has no sprite.
		/// </summary>
		private const string DefaultJerseyId = "ID_PLAYER_JERSEY_6_SHAPE_1_PREMATCH";
		private const string WimbledonJerseyId = "ID_PLAYER_SPRITE_WIMBLEDON_JERSEY_PREMATCH";

		private int m_RandomNumberRacket;
		private int m_RandomNumberWristbandsChoosen;

		private void Start()
		{
			m_RandomNumberRacket = UnityEngine.Random.Range(0, RacketSpritesId.Count);
            // The int overload of Random.Range excludes the upper bound, so this yields 0 to Count
            // inclusive; with three pairs, a 3 means no wristbands.
            m_RandomNumberWristbandsChoosen = UnityEngine.Random.Range(0, WristBandSpritesId.Count + 1);
		}

		public void SetPlayerBodySprites(DataModel.PlayerProfileId playerId)
		{
			List<string> bodyPart = PlayerHelpers.GetBodyPartsOfPlayer(playerId);
			SetArmsSprite(bodyPart);
			SetJerseySprite(bodyPart);
			SetRacketSprite();
            SetWristbandSprites();
		}

		private void SetArmsSprite(List<string> bodyPartsIds)
		{
			DataModel.ColorPortrait skinColor = PlayerHelpers.GetSkinColorOfPlayer(bodyPartsIds);
			m_ArmsImage.sprite = Sprites.GetSprite(ArmsSpritesId[skinColor]);
		}

		private void SetJerseySprite(List<string> bodyPartsIds)
		{
			// Stays empty when no JERSEY part is found, which yields just "_PREMATCH" and normally
			// falls back to the default jersey below.
			string playerKit = string.Empty;
			List<DataModel.PlayerBodyPart> currentPart = PlayerCustomizationManager.GetBodyPartsFromIDSortedBySlot(bodyPartsIds);

			foreach(DataModel.PlayerBodyPart item in currentPart)
			{
				if( item != null && item.playerPortraitSlot == DataModel.SlotPortrait.JERSEY)
				{
					playerKit = item.playerPortraitSpriteName;
					break;
				}
			}
            
			// For example, a JERSEY sprite name ID_PLAYER_JERSEY_2 gives
			// ID_PLAYER_JERSEY_2_PREMATCH; the Wimbledon flag overrides whatever was found.
			string fullJerseyName = playerKit + FullJerseySuffix;
			if(PersistentData.Instance.WimbledonOfficialMatchStarted)
			{
				fullJerseyName = WimbledonJerseyId;
			}

			// Checked first so that a composed name with no sprite falls back to the default
			// jersey.
			if(Sprites.HasSprite(fullJerseyName))
			{
				m_JerseyImage.sprite = Sprites.GetSprite(fullJerseyName);
			}
			else
			{
				m_JerseyImage.sprite = Sprites.GetSprite(DefaultJerseyId);
			}
		}

		private void SetRacketSprite()
		{
			string spriteId = RacketSpritesId[m_RandomNumberRacket];
			m_RacketImage.sprite = Sprites.GetSprite(spriteId);
		}

        private void SetWristbandSprites()
		{
			int randomWristbands = m_RandomNumberWristbandsChoosen;
            // Clearing the colour hides both images and leaves their previous sprites in place.
            if(randomWristbands == WristBandSpritesId.Count)
			{
				m_WristBandLeftImage.color = Color.clear;
				m_WristBandRightImage.color = Color.clear;
			}
			else
			{
				Pair<string> wristBandId = WristBandSpritesId[randomWristbands];
				m_WristBandLeftImage.sprite = Sprites.GetSprite(wristBandId.First);
				m_WristBandRightImage.sprite = Sprites.GetSprite(wristBandId.Second);
			}
		}
	}
}
