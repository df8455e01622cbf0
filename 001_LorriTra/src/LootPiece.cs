namespace LorriTra
{
	using LorriTra.DataModel;
	using static LorriTra.DataModel.PlayerProfile.Inventory;
	
	/// <summary>
	/// A reward that you need multiple pieces of to unlock.
	/// </summary>
	public abstract class LootPiece
	{
		/// <summary>
		/// Undefined is the state a subclass reports when it cannot work one out; the text getters
		/// below then return an empty string.
		/// </summary>
		public enum State
		{
			Undefined,
			Locked,
			NotOwned,
			Owned
		}
		
		/// <summary>
		/// Holds the player's piece counts and collected flags. It may be null, so subclasses check
		/// it before use.
		/// </summary>
		public LootPieceHistory history;
		
		protected LootPiecesConfiguration configuration;

		/// <summary>
		/// Gets the previous current progression of the loot piece (count of loot piece parts, not amount of Goldies required).
		/// </summary>
		/// <returns>The progression count.</returns>
		/// <remarks>Loot pieces count (nbr of loot pieces) a unique per user per playerprofile. They'll most likely never reset.</remarks>
		public abstract int GetPreviousCurrentProgression();

		/// <summary>
		/// Gets the current progression of the loot piece (count of loot piece parts, not amount of Goldies required).
		/// </summary>
		/// <returns>The progression count.</returns>
		/// <remarks>Loot pieces count (nbr of loot pieces) a unique per user per playerprofile. They'll most likely never reset.</remarks>
		public abstract int GetCurrentProgression();

		/// <summary>
		/// Gets the total progression required (count of loot piece parts, not amount of Goldies required).
		/// </summary>
		/// <returns>The total progression required.</returns>
		public abstract int GetTotalProgressionRequired();

		/// <summary>
		/// Determines if the lootPiece can be collected from the LootPiecesHistory.
		/// </summary>
		/// <returns><c>true</c> if this instance can be collected from history; otherwise, <c>false</c>.</returns>
		public abstract bool CanCollectLootPiece();

		/// <summary>
		/// Gets the current state.
		/// </summary>
		/// <returns>
		/// Returns the actual LootPiecesStates
		/// LootPieceState.Locked: when player did not collect any piece yet
		/// LootPieceState.NotOwned: When player is about to collect lootPiece AND when player delivered some lootPieces but doesn't have enough to collect rewards
		/// LootPieceState.Owned: when player delivered enough lootPiece to own a prefab reward
		/// </returns>
		public abstract LootPiece.State GetCurrentState();

		/// <summary>
		/// Determines if the loot piece is unlocked by the user.
		/// </summary>
		/// <returns><c>true</c> if instance is unlocked; otherwise, <c>false</c>.</returns>
		public abstract bool IsUnlocked();

		/// <summary>
		/// Credits the loot piece part to the player's profile by the given amount.
		/// </summary>
		/// <param name="amount">The amount of loot piece parts to give to the player.</param>
		/// <remarks>Loot pieces count (nbr of loot pieces) a unique per user per playerprofile. They'll most likely never reset.</remarks>
		public abstract void CreditLootPiecePart(int amount);
		
		/// <summary>
		/// Collects the reward.
		/// </summary>
		public abstract void CollectLootPieceReward();

		/// <summary>
		/// Neither argument is checked here. Each getter below handles a null configuration itself.
		/// </summary>
		protected LootPiece(LootPiecesConfiguration configuration, LootPieceHistory history)
		{
			this.configuration = configuration;
			this.history = history;
		}

		/// <summary>
		/// Gets the type of the loot piece.
		/// </summary>
		/// <returns>The instance loot piece type.</returns>
		public InGameEventUnlockItemType GetLootPieceType()
		{
			if (configuration == null) return InGameEventUnlockItemType.PlayerPortraitCustomization;
			return configuration.unlockItemType;
		}

		/// <summary>
		/// Gets the bottom text to display.
		/// </summary>
		/// <returns>The bottom text to display.</returns>
		public virtual string GetBottomTextToDisplay()
		{
			var returnState = GetCurrentState();
			var bottomText = string.Empty;
			// A missing configuration gives empty text, even when the state is known.
			if (configuration == null) return string.Empty;
			switch (returnState)
			{
				case State.Locked:
					bottomText = configuration.bottomTextLockedItem;
					break;
				case State.NotOwned:
					bottomText = configuration.bottomTextNotOwnedItem;
					break;
				case State.Owned:
					bottomText = configuration.bottomTextOwnedItem;
					break;
				// Undefined lands here, so a piece without history shows no bottom text.
				default:
					return string.Empty;
			}
			// The format arguments are the current count, then the required count. For 3 of 5
			// pieces, a string such as "{0}/{1}" would read 3/5.
			return I18N.Format(bottomText, new object[2] { GetCurrentProgression(), GetTotalProgressionRequired() });
		}

		/// <summary>
		/// Gets the text above bottom text to display.
		/// </summary>
		/// <returns>The above bottom text to display.</returns>
		public virtual string GetAboveBottomTextToDisplay()
		{
			// The base class has no text here; subclasses may override this.
			return string.Empty;
		}

		/// <summary>
		/// Gets the top text to display.
		/// </summary>
		/// <returns>The top text to display.</returns>
		public virtual string GetTopTextToDisplay()
		{
			var returnState = GetCurrentState();
			var topText = string.Empty;
			if (configuration == null) return string.Empty;
			switch (returnState)
			{
				case State.Locked:
					topText = configuration.topTextLockedItem;
					break;
				case State.NotOwned:
					topText = configuration.topTextNotOwnedItem;
					break;
				case State.Owned:
					topText = configuration.topTextOwnedItem;
					break;
				default:
					return string.Empty;
			}
			// Top text gets no arguments, so any placeholders in it are left unfilled.
			return I18N.Format(topText, new object[0]);
		}

		/// <summary>
		/// Gets the tooltip text to display.
		/// </summary>
		/// <returns>The tooltip text to display.</returns>
		public virtual string GetTooltipTextToDisplay()
		{
			var returnState = GetCurrentState();
			var tooltipText = string.Empty;
			if (configuration == null) return string.Empty;
			switch (returnState)
			{
				case State.Locked:
					tooltipText = configuration.tooltipTextLockedItem;
					break;
				case State.NotOwned:
					tooltipText = configuration.tooltipTextNotOwnedItem;
					break;
				case State.Owned:
					tooltipText = configuration.tooltipTextOwnedItem;
					break;
				default:
					return string.Empty;
			}
			// Tooltip text is formatted without arguments, like the top text.
			return I18N.Format(tooltipText, new object[0]);
		}
	}
}
