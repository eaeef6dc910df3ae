// Stand-in for the Unity engine, not Unity itself: events, pointer handlers and the UI components
// the scripts use. A click reaches them through Engine.Click.
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> calls = new List<UnityAction>();

        public void AddListener(UnityAction call) => calls.Add(call);

        /// <summary>Calls every listener; one that throws is logged and the rest still run.</summary>
        public void Invoke()
        {
            foreach (var call in calls.ToArray()) Engine.Safe(() => call());
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
    }

    public interface IPointerClickHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }
}

namespace UnityEngine.UI
{
    public class Button : Component, IPointerClickHandler
    {
        public UnityEvent onClick = new UnityEvent();

        public void OnPointerClick(PointerEventData eventData) => onClick.Invoke();
    }

    public class Toggle : Component, IPointerClickHandler
    {
        bool on;
        public UnityEvent onValueChanged = new UnityEvent();

        /// <summary>Setting a new value invokes onValueChanged.</summary>
        public bool isOn
        {
            get => on;
            set
            {
                if (on == value) return;
                on = value;
                onValueChanged.Invoke();
            }
        }

        public void OnPointerClick(PointerEventData eventData) => isOn = !isOn;

        internal override string Show() => "isOn " + isOn;
    }

    public class Image : Component
    {
        public Color color = new Color(1, 1, 1, 1);
        public float fillAmount;

        internal override string Show() => $"colour {color}, fill {fillAmount:0.##}";
    }
}
