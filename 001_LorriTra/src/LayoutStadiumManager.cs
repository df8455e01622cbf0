using System.Collections.Generic;
using LorriTra.DataModel;

namespace LorriTra
{
	/// <summary>
	/// Dresses the stadium decoration items of a screen with the sprites and colours of a
	/// tournament layout. The views hold the items as layout rows
	/// (LayoutStadiumConfig.LayoutStadiumItem): the layout's sprite and colour are copied into
	/// the rows.
	/// </summary>
	public static class LayoutStadiumManager
	{
		/// <summary>
		/// Copies the tournament's layout into the rows; rows keep their values when it has none.
		/// </summary>
		public static void CustomizeItemsTournament(TournamentDefinition tournamentDefinition, List<LayoutStadiumConfig.LayoutStadiumItem> items)
		{
			if (GameConfiguration.TournamentLayoutObject == null)
			{
				return;
			}
			CustomizeItems(items, GameConfiguration.TournamentLayoutObject.GetLayoutConfigForTournament(tournamentDefinition));
		}

		/// <summary>
		/// Each row listed in the layout takes its sprite and colour when they are set.
		/// </summary>
		public static void CustomizeItems(List<LayoutStadiumConfig.LayoutStadiumItem> items, Dictionary<string, LayoutStadiumConfig.LayoutStadiumItem> layout)
		{
			if (items == null || layout == null)
			{
				return;
			}

			foreach (LayoutStadiumConfig.LayoutStadiumItem item in items)
			{
				LayoutStadiumConfig.LayoutStadiumItem itemLayout;
				if (item == null || !layout.TryGetValue(item.idItem, out itemLayout))
				{
					continue;
				}

				if (!string.IsNullOrEmpty(itemLayout.spriteID))
				{
					item.spriteID = itemLayout.spriteID;
				}
				if (!string.IsNullOrEmpty(itemLayout.spriteColor))
				{
					item.spriteColor = itemLayout.spriteColor;
				}
			}
		}

		/// <summary>
		/// Gives every row the same colour, written as hexadecimal RGBA.
		/// </summary>
		public static void ResetItems(List<LayoutStadiumConfig.LayoutStadiumItem> items, string colorHexa)
		{
			if (items == null)
			{
				return;
			}

			foreach (LayoutStadiumConfig.LayoutStadiumItem item in items)
			{
				if (item != null)
				{
					item.spriteColor = colorHexa;
				}
			}
		}
	}
}
