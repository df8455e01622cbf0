/*
 * Ignores requests that don't match; otherwise it runs the base prefab dispatch, then links the
 * spawned view to this flow and initializes it.
 */
using UnityEngine;
using LorriTra._Router;

namespace LorriTra
{
   public class BackupSaveRestoredAppFlow : SimplePrefabAppFlow<bool, BackupSaveRestoredAppFlowView> 
	{
        internal override void Dispatch(Request request)
        {
            if (Match(request))
            {
                base.Dispatch(request);
                m_Instance.owner = this;
                m_Instance.Initialize();  
            }
        }
    }
}
