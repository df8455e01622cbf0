using System;
using LorriTra.UI;
using UnityEngine;

namespace LorriTra
{
	/// <summary>
	/// Boot popup shown after a crash on boot when no save waits on the server: it offers to send
	/// the save to support, shows the upload progress, then lets the game start.
	/// </summary>
	public class SendSavePopupBoot : MonoBehaviour
	{
		[SerializeField]
		private UILimitedListNoData m_ErrorPopupParent = null;
		[SerializeField]
		private UnityEngine.UI.Image m_UploadingSave = null;

		private Action m_ToDoAfter = null;
		private bool m_UploadStarted = false;

		void Update()
		{
			// Mirrors the shared upload progress into the bar; at exactly 1 the upload is over and
			// the shared value is reset for the next one. The result shows in the error popup.
			if (m_UploadStarted)
			{
				m_UploadingSave.fillAmount = DorrobexServerManager.Instance.m_ProgressUploading;
				if (DorrobexServerManager.Instance.m_ProgressUploading == 1f)
				{
					DorrobexServerManager.Instance.m_ProgressUploading = 0f;
					m_UploadStarted = false;
				}
			}
		}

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

		public void OnClickButtonSendSave()
		{
			AppAnalytics.gameSaveUploadStarted("1stLoading", PersistentData.Instance.m_AdvertisingIdModified);
			DorrobexServerManager.Instance.m_ProgressUploading = 0f;
			m_UploadingSave.fillAmount = 0f;
			m_UploadStarted = true;
			SendSaveToDorrobex.Instance.SendSaveToServerCoroutined(m_ErrorPopupParent.GetInstanceAtDataIndex(0).GetComponent<ErrorSendSave>().SetStateAfterCallbackSendSave);
		}

		public void OnClickButtonStartGame()
		{
			SetInactive();
			OnEnd();
		}

		public void OnEnd()
		{
			if (m_ToDoAfter != null)
			{
				m_ToDoAfter();
			}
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
