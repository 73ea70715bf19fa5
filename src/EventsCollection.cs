using ATI.ACE.NEWAEM.Foundation;
using System;
using System.Collections.Generic;

namespace ATI.ACE.NEWAEM.Foundation
{
    /// <summary>
    /// This class is used as an argument to transfter events between clients.
    /// </summary>
    [Serializable]
    public class EventsCollection : EventArgs
    {
        /// <summary>
        /// Starts empty and is returned by reference, so callers add and remove items directly.
        /// </summary>
        private List<EventsCollectionItem> Events_;
        public List<EventsCollectionItem> Events
        {
            get { return Events_; }
        }

        public EventsCollection()
        {
            Events_ = new List<EventsCollectionItem>();
        }

        /// <summary>
        /// Tries to get an event. This is useful when trying to get events that could be exist, but not necessary.
        /// </summary>
        /// <param name="name"></param>
        public BaseAEMEvent TryGetEvent(string name)
        {
            BaseAEMEvent theEvent = null;
            foreach (EventsCollectionItem eci in Events_)
            {
                // Items whose args are not a BaseAEMEvent are skipped instead of raising an error.
                BaseAEMEvent Ev = eci.EventArgs as BaseAEMEvent;
                // Name matching is ordinal and case-sensitive.
                if (Ev != null && Ev.Name == name)
                {
                    theEvent = Ev;
                    break;
                }
            }
            return theEvent;
        }
    }
}
