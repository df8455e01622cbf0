/// <summary>
/// One generated feed post: its author, text and likes, and the profile or staff member it is
/// about, if any.
/// </summary>
public class TweetInstance
{
	private string m_AuthorId = string.Empty;
	private int m_NumLikes;
	private string m_TextValue = string.Empty;
	private LorriTra.DataModel.PlayerProfile m_PlayerProfile;
	private LorriTra.DataModelView.StaffInstance m_StaffInstance;
	private bool m_DisplayHCEarned;

	public string authorId
	{
		get { return m_AuthorId; }
		set { m_AuthorId = value; }
	}

	public int numLikes
	{
		get { return m_NumLikes; }
		set { m_NumLikes = value; }
	}

	public string textValue
	{
		get { return m_TextValue; }
		set { m_TextValue = value; }
	}

	/// <summary>
	/// The opponent or former player the post is about; null for other authors.
	/// </summary>
	public LorriTra.DataModel.PlayerProfile playerProfile
	{
		get { return m_PlayerProfile; }
		set { m_PlayerProfile = value; }
	}

	/// <summary>
	/// The staff member the post is about; null for other authors.
	/// </summary>
	public LorriTra.DataModelView.StaffInstance staffInstance
	{
		get { return m_StaffInstance; }
		set { m_StaffInstance = value; }
	}

	/// <summary>
	/// Whether the post shows the hard currency earned from a sponsor video.
	/// </summary>
	public bool displayHCEarned
	{
		get { return m_DisplayHCEarned; }
		set { m_DisplayHCEarned = value; }
	}
}
