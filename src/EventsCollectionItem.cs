/*
 * Pairs an event's sender with its arguments as one entry of an EventsCollection list.
 */
using System;

namespace ATI.ACE.NEWAEM.Foundation
{
    [Serializable]
    public class EventsCollectionItem
    {
        private object Sender_;
        private EventArgs EventArgs_;

        public object Sender
        {
            get { return Sender_; }
        }

        public EventArgs EventArgs
        {
            get { return EventArgs_; }
        }

        /// <summary>
        /// Neither value is checked; EventsCollection.TryGetEvent skips entries whose arguments
        /// aren't a BaseAEMEvent.
        /// </summary>
        public EventsCollectionItem(object sender, EventArgs eventArgs)
        {
            Sender_ = sender;
            EventArgs_ = eventArgs;
        }
    }
}
