namespace LorriTra
{
    /// <summary>
    /// Names of the consent popups, as rows of the GDPR popups configuration.
    /// </summary>
    public static class GDPRPopupsEditor
    {
        public enum Popup
        {
            /// <summary>
            /// Ad consent asked at launch.
            /// </summary>
            ADCube = GDPRPopupsObject.ID_POPUP_ADINCUBE_LAUNCH,

            /// <summary>
            /// Ad consent asked before the first rewarded video.
            /// </summary>
            ADUnit = GDPRPopupsObject.ID_POPUP_ADINCUBE_FIRST_VIDEO,
        }
    }
}
