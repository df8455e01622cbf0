using System;
using LorriTra.UI;
using UnityEngine;

namespace LorriTra
{
	/// <summary>
	/// Boot popup shown after a crash on boot when no save waits on the server: it offers to send
	/// the save to support.
	/// </summary>
	public class SendSavePopupBoot : MonoBehaviour
	{
		[SerializeField]
		private UILimitedListNoData m_ErrorPopupParent = null;

		private Action m_ToDoAfter = null;

		public void BootInitialize(Action toDoAfter)
		{
			if (gameObject.activeSelf == false)
			{
				gameObject.SetActive(true);
			}

			// Element 0 of this list is read below, so the parent is forced active and the bad
			// state is logged.
			if (m_ErrorPopupParent.gameObject.activeSelf == false)
			{
				m_ErrorPopupParent.gameObject.SetActive(true);
				Debug.LogError("m_ErrorPopupParent not active");
			}

			m_ToDoAfter = toDoAfter;

			AppAnalytics.gameSaveUploadPopupDisplayed("1stLoading", PersistentData.Instance.m_AdvertisingIdModified, true);
			m_ErrorPopupParent.GetInstanceAtDataIndex(0).GetComponent<ErrorSendSave>().Init(OnDismissPopupNoConnexion, OnDismissPopupTransferFailed, null, null, "You need to be connected to the internet to send us your game save.", "1stLoading", false, true);
		}

		public void OnDismissPopupNoConnexion()
		{
			// Hide first; Restart shows the popup again through BootInitialize.
			SetInactive();
			Restart();
		}

		public void OnDismissPopupTransferFailed()
		{
			SetInactive();
			Restart();
		}

		internal void SetInactive()
		{
			if (gameObject.activeSelf)
			{
				gameObject.SetActive(false);
			}
		}

		internal void SetActive()
		{
			if (gameObject.activeSelf == false)
			{
				gameObject.SetActive(true);
			}
		}

		public void Restart()
		{
			BootInitialize(m_ToDoAfter);
		}
	}
}
