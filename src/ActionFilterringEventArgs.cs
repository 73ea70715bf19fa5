using System;

namespace ATI.ACE.NEWAEM.Foundation
{
    /// <summary>
    /// Used to provide customized filtering for actions when receiving an event
    /// </summary>
    public class ActionFilterringEventArgs : EventArgs
    {
        /// <summary>
        /// Defaults to false, so an action is not filtered unless a handler sets this.
        /// </summary>
        private bool Ignored_;
        /// <summary>
        /// Gets or sets the ignored status of a BaseEvent
        /// </summary>
        public bool Ignored
        {
            get { return Ignored_; }
            set { Ignored_ = value; }
        }
    }
}
