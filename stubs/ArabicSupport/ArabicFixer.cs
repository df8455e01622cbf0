// Stand-in for the ArabicSupport plugin's ArabicSupport.ArabicFixer: Arabic shaping for display is the renderer's work, which is not done here, so the text is returned unchanged.
namespace ArabicSupport
{
    public static class ArabicFixer
    {
        public static string Fix(string str)
        {
            return str;
        }
    }
}
