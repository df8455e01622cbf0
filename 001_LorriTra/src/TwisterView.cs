/*
 * Shows a list of tweets as a stacked column of spawned UI objects: a header first, then one
 * object per tweet, each moved from a spawn point to its slot through animated lerp data. Setting
 * a new value restarts the display coroutine. That coroutine wipes earlier instances and cancels
 * any pending dismissal before it spawns anything. Dismissal slides each spawned object off to the
 * right one after another, then destroys them all after a fixed pause. Both coroutines share the
 * instances list and the animator's Show and Dismiss triggers, and both clear those triggers
 * before setting one.
 */
using System.Collections;
using System.Collections.Generic;
using LorriTra.UI;
using UnityEngine;

public class TwisterView : ValueViewBase<List<TweetInstance>>
{
	#region private-variables

	[SerializeField] private GameObject TweetTemplate;
	[SerializeField] private GameObject twisterHeader;
	[SerializeField] private Transform spawnLocation;
	[SerializeField] private Animator m_Animator;
	[SerializeField] private AnimatedLerpData m_Show_AnimatedLerpData;
	[SerializeField] private AnimatedLerpData m_Dismiss_AnimatedLerpData;
	/// <summary>
	/// Seconds waited after each tweet is spawned before the next one.
	/// </summary>
	[SerializeField] private float timeBetweenTweets = 1.0f;
	/// <summary>
	/// Vertical gap added to an object's height to give the spacing between slots.
	/// </summary>
	[SerializeField] private float intervalBetweetTweets = 10.0f;
	[SerializeField] private string m_ShowTrigger = "Show";
	[SerializeField] private string m_DismissTrigger = "Dismiss";

	/// <summary>
	/// Header and tweet objects spawned by DisplayTweets, in spawn order; DestroyInstances destroys
	/// them and empties the list.
	/// </summary>
	List<GameObject> instances = new List<GameObject>();

	/// <summary>
	/// The running coroutines are kept so that a restart can stop the earlier one first.
	/// </summary>
	private IEnumerator m_DestroyCoroutine;
	private IEnumerator m_DisplayCoroutine;

	#endregion

	#region Functions

	public override void DoPerformUpdate()
	{
		// A null value leaves the current display as it is; an empty list is handled inside
		// DisplayTweets.
		if (value == null)
			return;
		
		if (m_DisplayCoroutine != null)
			StopCoroutine(m_DisplayCoroutine);

		m_DisplayCoroutine = DisplayTweets();
		StartCoroutine(m_DisplayCoroutine);
	}

	private void DestroyInstances()
	{
		for (int i = 0; i < instances.Count; i++)
			GameObject.Destroy(instances[i]);
		instances.Clear();
	}

	private void sendDismissTweetsEvent(int tweetNb)
	{
	}

	public void DismissInstancesPublic()
	{
		if (m_DestroyCoroutine != null)
			StopCoroutine(m_DestroyCoroutine);

		m_DestroyCoroutine = DismissInstances();
		StartCoroutine(m_DestroyCoroutine);
	}

	private void ResetTriggers()
	{
		m_Animator.ResetTrigger(m_DismissTrigger);
		m_Animator.ResetTrigger(m_ShowTrigger);
	}

	/// <summary>
	/// Slides every instance, header included, to x = 1000 at its current height, 0.1 s apart, then
	/// destroys them all after 5 s.
	/// </summary>
	private IEnumerator DismissInstances()
	{
		ResetTriggers();
		m_Animator.SetTrigger(m_DismissTrigger);
	
		for (int i = 0; i < instances.Count; i++)
		{
			// The sponsor check runs once per instance, so while any tweet's authorId is
			// ID_SPONSOR_AD the sound plays for each instance.
			if (value != null)
				foreach (TweetInstance tweetInstance in value)
					if (tweetInstance.authorId == "ID_SPONSOR_AD")
					{
						LorriTra.Audio.Play("ID_AUDIO_AD_TWISTER_DISAPPEARS");
						break;
					}

			Vector2 previousPosition = instances[i].GetComponent<RectTransform>().anchoredPosition;
			Vector3 position = new Vector3(1000, previousPosition.y, 0.0f);
			m_Dismiss_AnimatedLerpData.m_TargetPosition = position;
			LorriTra.UIHelpers.SetViewValue(instances[i].transform, m_Dismiss_AnimatedLerpData);
			yield return new WaitForSeconds(0.1f);
		}
		yield return new WaitForSeconds(5);
		DestroyInstances();
	}

	private IEnumerator DisplayTweets()
	{
		// An empty list ends the coroutine here, before anything is cleared, so objects already
		// shown stay.
		if (value.Count == 0)
			yield break;
		
		DestroyInstances();
		
		ResetTriggers();
		// Stopping a pending dismissal keeps its delayed DestroyInstances from wiping the objects
		// spawned below.
		if (m_DestroyCoroutine != null)
		{
			StopCoroutine(m_DestroyCoroutine);
			m_DestroyCoroutine = null;
		}

		m_Animator.SetTrigger(m_ShowTrigger);
		
		GameObject instance = Instantiate(twisterHeader);
		instance.SetActive(true);
		instance.transform.SetParent(transform, false);
		instance.transform.position = spawnLocation.transform.position;

		RectTransform rectTransform = this.GetComponent<RectTransform>();
		float height = rectTransform.rect.height;

		GameObject go = instance;
		float heightTemplate = go.GetComponent<RectTransform>().rect.height;
		float widthTemplate = 0;
		widthTemplate = go.GetComponent<RectTransform>().rect.width;
		float y = 0;
		float inter = intervalBetweetTweets + heightTemplate;
		// Header slot: inter = interval + header height. For 3 tweets, interval 10 and height 50,
		// inter is 60 and y = 240 - 90 - 25 - 200 = -75.
		y = (value.Count + 1) * inter - inter * value.Count / 2 - heightTemplate / 2 - 20 * intervalBetweetTweets;
		// x centres the object on this view's rect: the rect's x plus half the rect's width, minus
		// half the object's width.
		Vector3 position = new Vector3(rectTransform.rect.position.x + rectTransform.rect.width / 2.0f - widthTemplate / 2.0f, y, 0);
		// The header's target goes on a new AnimatedLerpData built from m_Show_AnimatedLerpData,
		// so the serialized object's target is not set here.
		AnimatedLerpData animatedLerpData = new AnimatedLerpData(m_Show_AnimatedLerpData);
		animatedLerpData.m_TargetPosition = position;
		LorriTra.UIHelpers.SetViewValue(go.transform, animatedLerpData);
		instances.Add(instance);
		
		for (int i = 0; i < value.Count; i++)
		{
			instance = Instantiate(TweetTemplate);
			instance.SetActive(true);
			instance.transform.SetParent(transform, false);
			instance.transform.position = spawnLocation.transform.position;

			rectTransform = this.GetComponent<RectTransform>();
			height = rectTransform.rect.height;

			go = instance;
			heightTemplate = go.GetComponent<RectTransform>().rect.height;
			widthTemplate = go.GetComponent<RectTransform>().rect.width;
			y = 0;
			inter = intervalBetweetTweets + heightTemplate;
			// Each tweet sits one inter below the one before. For 3 tweets of height 40 and
			// interval 10, inter is 50 and y is 55, 5 and -45.
			y = (value.Count - i) * inter - inter * value.Count / 2 - heightTemplate / 2; 
			position = new Vector3(rectTransform.rect.position.x + rectTransform.rect.width / 2.0f - widthTemplate / 2.0f, y, 0);
			// Tweets reuse m_Show_AnimatedLerpData, and each pass overwrites its target before it
			// is handed to SetViewValue.
			m_Show_AnimatedLerpData.m_TargetPosition = position;
			LorriTra.UIHelpers.SetViewValue(go.transform, m_Show_AnimatedLerpData);
			// The lerp data is applied first, then the tweet entry itself.
			LorriTra.UIHelpers.SetViewValue(go.transform, value[i]);
			instances.Add(instance);
			yield return new WaitForSeconds(timeBetweenTweets);
		}
	}
	protected override void Start(){}
	
	private void Update()
	{}

	public void LaunchSoundTwisterAppears()
	{
		LorriTra.Audio.Play("ID_AUDIO_TWISTER_APPEARS");
	}

	public void LaunchSoundTwisterDisappears()
	{
		LorriTra.Audio.Play("ID_AUDIO_TWISTER_DISAPPEARS");
	}
	#endregion
}
