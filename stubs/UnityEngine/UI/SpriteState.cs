// Stand-in for the Unity engine's UnityEngine.UI.SpriteState: the sprites a Selectable swaps to per state.
namespace UnityEngine.UI
{
    public struct SpriteState
    {
        public Sprite highlightedSprite { get; set; }
    }
}
