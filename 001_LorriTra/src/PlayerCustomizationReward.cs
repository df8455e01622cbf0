namespace LorriTra
{
	using LorriTra.DataModel;
	using static LorriTra.DataModel.PlayerProfile.Inventory;
	using UnityEngine;
	
	/// <summary>
	/// A player customization (LootPiece).
	/// </summary>
	public class PlayerCustomizationReward : LootPiece
	{
		public PlayerCustomizationReward(LootPiecesConfiguration configuration, LootPieceHistory history) : base(configuration, history)
		{
		}

		/// <summary>
		/// Determines if the loot piece owner can collect the lootPiece from the LootPiecesHistory.
		/// </summary>
		public override bool CanCollectLootPiece()
		{
			// With either piece missing, progress cannot be compared, so collecting is refused.
			if (configuration == null || history == null) return false;
			// A reward is collected only once. CollectLootPieceReward sets this flag.
			if (history.lootPieceCollected) return false;
			// Needs at least numberOfPieces parts. For example, 4 of 5 cannot collect, but 5 or 6
			// of 5 can.
			if (GetCurrentProgression() < GetTotalProgressionRequired()) return false;
			return true;
		}

		/// <summary>
		/// Collects the reward ( Unlock the player customization).
		/// </summary>
		public override void CollectLootPieceReward()
		{
			if (!CanCollectLootPiece()) return;
			// Every id in unlockItemId is unlocked in list order. Only the first one gets true as
			// the second argument.
			for (int i = 0; i < configuration.unlockItemId.Count; ++i)
			{
				PlayerCustomizationManager.UnlockPlayerBodyPart(configuration.unlockItemId[i], i == 0);
			}
			// The flags are set after the unlocks, so a second call is stopped by
			// CanCollectLootPiece.
			history.lootPieceCollected = true;
			history.lootPieceOpened = true;
		}

		/// <summary>
		/// Credits the loot piece part to the player's profile by the given amount.
		/// </summary>
		/// <param name="amount">The amount of loot piece parts to give to the player.</param>
		public override void CreditLootPiecePart(int amount)
		{
			if (history != null)
			{
				// The old count is saved before adding. For example, with 2 parts and amount 3,
				// previous becomes 2 and current becomes 5. The amount is not checked, so a
				// negative value lowers the count.
				history.lootPieceCountPrevious = history.lootPieceCount;
				history.lootPieceCount += amount;
			}
		}

		/// <summary>
		/// Gets the current progression of the loot piece (count of loot piece parts, not amount of Goldies required).
		/// </summary>
		/// <returns>The progression count.</returns>
		/// <remarks>Loot pieces count (nbr of loot pieces) a unique per user per playerprofile. They'll most likely never reset.</remarks>
		public override int GetCurrentProgression()
		{
			if (history == null)
			{
				Debug.LogError("Error LootPieceHistory is null for a lootPiece. Returning -2 as actual progression.");
				// -2 marks missing history and differs from the -1 returned for a missing
				// configuration.
				return -2;
			}
			
			return history.lootPieceCount;
		}

		/// <summary>
		/// Gets the current state.
		/// </summary>
		/// <returns>
		/// Returns the actual LootPiecesStates
		/// LootPieceState.Locked: when player did not collect any piece yet
		/// LootPieceState.NotOwned: When player is about to collect lootPiece AND when player delivered some lootPieces but doesn't have enough to collect rewards
		/// LootPieceState.Owned: when player delivered enough lootPiece to own a prefab reward
		/// </returns>
		public override LootPiece.State GetCurrentState()
		{
			if (history == null) return State.Undefined;
			// A count of zero or below counts as Locked.
			if (GetCurrentProgression() <= 0) return State.Locked;
			// With no configuration the required value is -1, so any positive count reads as
			// Owned.
			if (GetCurrentProgression() < GetTotalProgressionRequired()) return State.NotOwned;
			return State.Owned;
		}

		/// <summary>
		/// Gets the previous current progression of the loot piece (count of loot piece parts, not amount of Goldies required).
		/// </summary>
		/// <returns>The progression count.</returns>
		/// <remarks>Loot pieces count (nbr of loot pieces) a unique per user per playerprofile. They'll most likely never reset.</remarks>
		public override int GetPreviousCurrentProgression()
		{
			if (history == null)
			{
				Debug.LogError("Error LootPieceHistory is null for a lootPiece. Returning -2 as previous actual progression.");
				return -2;
			}
			return history.lootPieceCountPrevious;
		}

		/// <summary>
		/// Gets the total progression required (count of loot piece parts, not amount of Goldies required).
		/// </summary>
		/// <returns>The total progression required.</returns>
		public override int GetTotalProgressionRequired()
		{
			if (configuration == null)
			{
				Debug.LogError("Error LootPieceConfiguration is null for a lootPiece. Returning -1 as total progression required.");
				// -1 marks a missing configuration. CanCollectLootPiece rejects that case before
				// comparing.
				return -1;
			}
			return configuration.numberOfPieces;
		}
		
		/// <summary>
		/// Determines if the loot piece is unlocked by the user.
		/// </summary>
		public override bool IsUnlocked()
		{
			// Only the Owned state counts as unlocked, not NotOwned with some parts.
			return GetCurrentState() == State.Owned;
		}
	}
}
