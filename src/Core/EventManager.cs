using System.Collections.Generic;

namespace Core.Src.Manager
{
    public delegate void EventCallback(params object[] args);

    /// <summary>
    /// Channels keyed by a target object and an event name. Dispatch is synchronous; a listener
    /// added twice is called twice, and listeners may be added or removed while a dispatch runs.
    /// </summary>
    public class EventManager
    {
        public static EventManager instance = new EventManager();

        private readonly Dictionary<object, Dictionary<string, List<EventCallback>>> channels =
            new Dictionary<object, Dictionary<string, List<EventCallback>>>(ReferenceEqualityComparer.Instance);

        private List<EventCallback> Listeners(object target, string eventType, bool create)
        {
            Dictionary<string, List<EventCallback>> byName;
            if (!channels.TryGetValue(target, out byName))
            {
                if (!create) return null;
                channels[target] = byName = new Dictionary<string, List<EventCallback>>();
            }
            List<EventCallback> list;
            if (!byName.TryGetValue(eventType, out list) && create)
            {
                byName[eventType] = list = new List<EventCallback>();
            }
            return list;
        }

        public void AddEventListener(object target, string eventType, EventCallback handler)
        {
            Listeners(target, eventType, true).Add(handler);
        }

        public void RemoveEventListener(object target, string eventType, EventCallback handler)
        {
            var list = Listeners(target, eventType, false);
            if (list != null) list.Remove(handler);
        }

        /// <summary>
        /// Calls the listeners registered when the dispatch starts, skipping any that a listener
        /// before it removed.
        /// </summary>
        public void DispatchEvent(object target, string eventType, params object[] args)
        {
            var list = Listeners(target, eventType, false);
            if (list == null) return;
            foreach (var handler in list.ToArray())
            {
                if (list.Contains(handler)) handler(args);
            }
        }
    }
}
