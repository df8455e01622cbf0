// Stand-in for ironSource SDK's IronSourcePlacement: the placement whose rewarded video was watched.
public class IronSourcePlacement
{
    readonly string m_PlacementName;

    internal IronSourcePlacement(string placementName)
    {
        m_PlacementName = placementName;
    }

    public override string ToString()
    {
        return m_PlacementName;
    }
}
