using System;
using System.Collections.Generic;
using System.Reflection;
using LorriTra.UI;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
    /// <summary>
    /// Binds values to the views on an object and raises objects over the others with a canvas.
    /// A view is a component on the object itself, as RestrictWithComponent asks of the fields
    /// that hold them; a null or destroyed object is skipped.
    /// </summary>
    public static class UIHelpers
    {
        /// <summary>
        /// Runs the action on every component of type TType on the object.
        /// </summary>
        public static void ApplyToType<TType>(this Component target, Action<TType> action)
        {
            if (!target)
                return;

            List<TType> views = new List<TType>();
            target.GetComponents(views);
            for (int i = 0; i < views.Count; i++)
            {
                action(views[i]);
            }
        }

        public static void ApplyToType<TType>(this IEnumerable<Component> targets, Action<TType> action)
        {
            foreach (Component target in targets)
            {
                ApplyToType(target, action);
            }
        }

        /// <summary>
        /// Sets the value of every IValueView of TType on the object.
        /// </summary>
        public static void SetViewValue<TType>(this Component target, TType value)
        {
            ApplyToType<IValueView<TType>>(target, v => v.value = value);
        }

        public static void SetViewValue<TType>(this IEnumerable<Component> targets, TType value)
        {
            ApplyToType<IValueView<TType>>(targets, v => v.value = value);
        }

        /// <summary>
        /// Sets the value of every IValueView of the given type on the object, for values whose
        /// type is known only at run time.
        /// </summary>
        public static void SetViewValue(Type type, Component target, object value)
        {
            if (!target)
                return;

            Type viewType = typeof(IValueView<>).MakeGenericType(type);
            PropertyInfo valueProperty = viewType.GetProperty("value");
            foreach (Component view in target.GetComponents(viewType))
            {
                valueProperty.SetValue(view, value, null);
            }
        }

        /// <summary>
        /// The value of the first IValueView of TType on the object, or @default without one.
        /// </summary>
        public static TType GetViewValue<TType>(this Component target, TType @default = default(TType))
        {
            IValueView<TType> view = target ? target.GetComponent<IValueView<TType>>() : null;
            return view != null ? view.value : @default;
        }

        /// <summary>
        /// Gives the object a canvas (added if missing, with a GraphicRaycaster so it still takes
        /// taps) drawn at sortOrder in the sorting layer when applyOverride is set.
        /// </summary>
        public static void SetCanvasSortOrder<T>(this T transform, int sortOrder, bool applyOverride = true, int sortingLayerID = 0) where T : Component
        {
            if (!transform)
                return;

            Canvas canvas = transform.GetComponent<Canvas>();
            if (canvas == null)
                canvas = transform.gameObject.AddComponent<Canvas>();
            if (transform.GetComponent<GraphicRaycaster>() == null)
                transform.gameObject.AddComponent<GraphicRaycaster>();

            canvas.overrideSorting = applyOverride;
            canvas.sortingOrder = sortOrder;
            canvas.sortingLayerID = sortingLayerID;
        }

        public static void SetCanvasSortOrder(this GameObject gameObject, int sortOrder, bool applyOverride = true, int sortingLayerID = 0)
        {
            if (gameObject)
                SetCanvasSortOrder(gameObject.transform, sortOrder, applyOverride, sortingLayerID);
        }

        /// <summary>
        /// Undoes SetCanvasSortOrder: destroys the canvas and its raycaster, or with destroy false
        /// keeps them and only turns the sorting override off.
        /// </summary>
        public static void RemoveCanvas<T>(this T mono, bool destroy = true) where T : Component
        {
            if (!mono)
                return;

            Canvas canvas = mono.GetComponent<Canvas>();
            if (canvas == null)
                return;

            if (destroy)
            {
                UnityEngine.Object.Destroy(mono.GetComponent<GraphicRaycaster>());
                UnityEngine.Object.Destroy(canvas);
            }
            else
            {
                canvas.overrideSorting = false;
            }
        }
    }
}
