/*
 * Component whose two public methods, listed for Timeline calls, have empty bodies, so calling
 * them has no effect.
 */
using UnityEngine;

namespace LorriTra
{
    public class PlaceHolderGenericPopUpMessageAnimation : MonoBehaviour
    {
        public PlaceHolderGenericPopUpMessageAnimation()
        {

        }

        #region Defined in Unity Timeline

        public void SendbankConfirmPopupEvent()
        {

        }

        public void DoPerformUpdate()
        {

        }

        #endregion
    }
}
