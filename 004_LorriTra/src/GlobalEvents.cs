using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace LorriTra
{
    public static class GlobalEvents
    {
	    /// <summary>
	    /// Listeners are grouped first by payload type and then by key, so one key used with two
	    /// types gives two separate events.
	    /// </summary>
	    private static Dictionary<Type, Dictionary<string, object>> s_Events = new Dictionary<Type, Dictionary<string, object>>();

	    private class CustomEvent<TType> : UnityEvent<TType> {} // Workaround so we can use a string as a key instead of a UnityEvent

	    /// <summary>
	    /// Pushes a GlobalEvent of type <typeparamref name="TType"/>.
	    /// </summary>
	    /// <param name="key">This <c>string</c> corresponds to the <c>Event</c> join-key.</param>
	    /// <param name="value">This is the payload.</param>
	    public static void PushEvent<TType>(string key, TType value)
	    {
		    // Pushing when no listener was ever added for this type and key does nothing and
		    // creates no entry.
		    if (!s_Events.ContainsKey(typeof(TType)))
			    return;

		    if (!s_Events[typeof(TType)].ContainsKey(key))
			    return;

            ((CustomEvent<TType>) s_Events[typeof(TType)][key]).Invoke(value);
        }

	    /// <summary>
	    /// Creates a listener for the top.
	    /// </summary>
	    /// <param name="key">This <c>string</c> corresponds to the <c>Event</c> join-key.</param>
	    /// <param name="callback">This is the callback that will be called to handle the event.</param>
	    public static void AddListener<TType>(string key, UnityAction<TType> callback)
	    {
			CustomEvent<TType> @event = GetEvent<TType>(key);
		    @event.AddListener(callback);
	    }

	    /// <summary>
	    /// Removes a listener for the top.
	    /// </summary>
	    /// <param name="key">This <c>string</c> corresponds to the <c>Event</c> join-key.</param>
	    /// <param name="callback">This is the callback that will be removed</param>
	    public static void RemoveListener<TType>(string key, UnityAction<TType> callback)
	    {
		    CustomEvent<TType> @event = GetEvent<TType>(key);
		    @event.RemoveListener(callback);
	    }

		/// <summary>
		/// Creates and stores the event on first lookup, so adding or removing a listener always
		/// leaves an entry for that type and key.
		/// </summary>
		private static CustomEvent<TType> GetEvent<TType>(string key)
		{
			CustomEvent<TType> @event = null;

			if (!s_Events.ContainsKey(typeof(TType)))
				s_Events.Add(typeof(TType), new Dictionary<string, object>());

			if (!s_Events[typeof(TType)].ContainsKey(key))
			{
				@event = new CustomEvent<TType>();
				s_Events[typeof(TType)].Add(key, @event);
			}
			else
				@event = (CustomEvent<TType>) s_Events[typeof(TType)][key];

			return @event;
		}
	}
}
