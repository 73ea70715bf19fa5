using System;

namespace ATI.ACE.NEWAEM.Foundation
{
    /// <summary>
    /// Event object used in the AEM framework. Parent for all AEM events
    /// </summary>
    [Serializable]
    public abstract class BaseAEMEvent : EventArgs, IAEMEvent
    {
        /// <summary>
        /// Captured from local time at construction and never changed afterwards.
        /// </summary>
        private DateTime Time_;

        /// <summary>
        /// Gets the time that this event occurred
        /// </summary>
        public DateTime Time
        {
            get { return Time_; }
        }

        /// <summary>
        /// Set only by the constructor here; derived events may also set it.
        /// </summary>
        protected string Name_;

        /// <summary>
        /// Gets the name of the event
        /// </summary>
        public string Name
        {
            get { return Name_; }
        }

        /// <summary>
        /// False by default, so a new event is not ignored while paused.
        /// </summary>
        private bool IgnorePaused_;

        /// <summary>
        /// Gets or sets a a paused event will be ignored.
        /// </summary>
        public bool IgnorePaused
        {
            get { return IgnorePaused_; }
            set { IgnorePaused_ = value; }
        }


        /// <summary>
        /// AEMEvent class constructor
        /// </summary>
        /// <param name="name"></param>
        public BaseAEMEvent(string name)
        {
            // Uses local clock time, so events built on different machines may not compare
            // reliably.
            Time_ = System.DateTime.Now;
            Name_ = name;
            IgnorePaused_ = false;
        }
    }
}
