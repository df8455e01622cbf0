using UnityEngine;
using LorriTra.UI;

namespace LorriTra
{
    /// <summary>
    /// Level-up popup that takes its behaviour from GenericPopupAppFlow; its "#next" goes back to
    /// the flow that brought the level-up.
    /// </summary>
    public class XPLevelUpAppFlow : GenericPopupAppFlow
    {
        /// <summary>
        /// The flow that brought the level-up (the post match, a training's start, a code) posts
        /// the request to go back to after it under "requestOverride"; "#next" follows it.
        /// </summary>
        protected override void PerformMain(_Router.Request request)
        {
            if (request.HasPostValue<_Router.Request>("requestOverride"))
            {
                nextRequestOverride = request.GetPost<_Router.Request>("requestOverride");
            }
            base.PerformMain(request);
        }
    }
}
