namespace LorriTra.Tennis
{
	using System;

	using UnityEngine;

	// -----------------------------------
	// ... TournamentSurfaceSkin

	/// <summary>
	/// <see cref="TournamentSurfaceSkin"/>'s definition.
	/// </summary>
	[Serializable]
	public class TournamentSurfaceSkin
	{
		// -----------------------------------
		// ... members

		[SerializeField]
		private string m_SurfaceId = string.Empty;

		/// <summary>
		/// Full-screen background for this surface; a skin may leave any sprite or material empty,
		/// and callers get null back.
		/// </summary>
		[SerializeField]
		private Sprite m_SurfaceBackgroundSprite;

		[SerializeField]
		private Material m_SurfaceSkinnedBarMaterial;

		[SerializeField]
		private Material m_SurfaceStadiumGroundMaterial;

		/// <summary>
		/// Second ground material, kept apart from the main one so both can be assigned in the
		/// inspector.
		/// </summary>
		[SerializeField]
		private Material m_SurfaceStadiumGroundMaterialSecondary;

		[SerializeField]
		private Material m_StadiumPropsMaterial;

		/// <summary>
		/// Defaults to white, so a skin that never sets it gives the bracket a plain white tint.
		/// </summary>
		[SerializeField]
		private Color m_TournamentBracketSurfaceBackgroundColor = Color.white;

		/// <summary>
		/// Loading ID.
		/// </summary>
		[SerializeField]
		private string m_LoadingID = string.Empty;

		// -----------------------------------
		/// <summary>
		/// Surface ID.
		/// </summary>
		/// <value>Surface ID.</value>
		public string surfaceId
		{
			// Key that matches a skin to a surface; it defaults to empty, so unset entries can
			// share the same id.
			get { return m_SurfaceId; }
		}

		/// <summary>
		/// Sprite.
		/// </summary>
		/// <value>Sprite.</value>
		public Sprite surfaceBackgroundSprite
		{
			get { return m_SurfaceBackgroundSprite; }
		}

		/// <summary>
		/// Bar surface material.
		/// </summary>
		/// <value>Bar surface material.</value>
		public Material surfaceSkinnedBarMaterial
		{
			get { return m_SurfaceSkinnedBarMaterial; }
		}

		/// <summary>
		/// Stadium ground.
		/// </summary>
		/// <value>Stadium ground.</value>
		public Material surfaceStadiumGroundMaterial
		{
			get { return m_SurfaceStadiumGroundMaterial; }
		}

		/// <summary>
		/// Secondary stadium ground material.
		/// </summary>
		/// <value>Secondary stadium ground material.</value>
		public Material surfaceStadiumGroundMaterialSecondary
		{
			get { return m_SurfaceStadiumGroundMaterialSecondary; }
		}

		/// <summary>
		/// Stadium props.
		/// </summary>
		/// <value>Stadium props.</value>
		public Material stadiumPropsMaterial
		{
			get { return m_StadiumPropsMaterial; }
		}

		/// <summary>
		/// Background color (see <see cref="TournamentBracketView"/>).
		/// </summary>
		/// <value>Background color.</value>
		public Color tournamentBracketSurfaceBackgroundColor
		{
			// Colour read by the tournament bracket view, separate from the stadium materials.
			get { return m_TournamentBracketSurfaceBackgroundColor; }
		}

		/// <summary>
		/// Loading id.
		/// </summary>
		/// <value>Loading id.</value>
		public string loadingID
		{
			// Loading id stored as typed and returned unchanged; nothing here checks it.
			get { return m_LoadingID; }
		}
	}

	// -----------------------------------
	// ... TournamentSurfaceSkinDefinitionObject

	/// <summary>
	/// Defines tournament surface skins.
	/// </summary>
	[CreateAssetMenu(fileName = "TournamentSurfaceSkinDefinition", menuName = "Dorrobex/Tournament Surface Skin Definitions", order = 10000)]
	public class TournamentSurfaceSkinDefinitionObject : ScriptableObject
	{
		/// <summary>
		/// Surface skins.
		/// </summary>
		[SerializeField]
		private TournamentSurfaceSkin[] m_Definitions = new TournamentSurfaceSkin[0];

		/// <summary>
		/// Skin definition.
		/// </summary>
		/// <value>The definitions.</value>
		public TournamentSurfaceSkin[] definitions { get { return m_Definitions;} }
	}
}
