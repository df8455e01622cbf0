namespace LorriTra
{
    using System;
    using UnityEngine.Events;
    using LorriTra._Rx;

    /// <summary>
    /// Starts observable chains and links them. Each link subscribes to its source when it is
    /// made, so a chain runs as soon as its source emits.
    /// </summary>
    public static class Rx
    {
        /// <summary>
        /// The action runs on each Trigger, after the chain has received the value.
        /// </summary>
        public static ITriggerable Triggerable(Action action)
        {
            return new TriggerableObservable(action);
        }

        /// <summary>
        /// Emits true once, delay seconds from now, then completes.
        /// </summary>
        public static IObservable<bool> WaitForSeconds(float delay)
        {
            return new WaitForSecondsObserver(delay);
        }

        /// <summary>
        /// Emits the frame count, from 0, on every update until disposed.
        /// </summary>
        public static IObservable<int> ObserveEveryUpdate()
        {
            return new UpdateObserver();
        }

        public static IObservable<TResult> Select<TSource, TResult>(this IObservable<TSource> source, Func<TSource, TResult> selector)
        {
            return Link(source, new SelectObservable<TSource, TResult>(selector));
        }

        public static IObservable<TSource> Where<TSource>(this IObservable<TSource> source, Func<TSource, bool> clause)
        {
            return Link(source, new WhereObservable<TSource>(clause));
        }

        /// <summary>
        /// Passes each value on after frameCount ends of frame.
        /// </summary>
        public static IObservable<TSource> WaitForEndOfFrame<TSource>(this IObservable<TSource> source, int frameCount)
        {
            return Link(source, new WaitForEndOfFrameObservable<TSource>(frameCount));
        }

        /// <summary>
        /// For each value, waits for the next invocation of the event it names and passes that
        /// event's argument on.
        /// </summary>
        public static IObservable<TEvent> WaitForUnityEvent<TSource, TEvent>(this IObservable<TSource> source, Func<TSource, UnityEvent<TEvent>> unityEvent)
        {
            return Link(source, new WaitForUnityEventObserver<TSource, TEvent>(unityEvent));
        }

        private static TLink Link<TSource, TLink>(IObservable<TSource> source, TLink link) where TLink : IObserver<TSource>
        {
            source.Subscribe(link);
            return link;
        }
    }
}
