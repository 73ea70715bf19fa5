using System;

namespace ATI.ACE.NEWAEM.Foundation
{
    /// <summary>
    /// An identifier for an event occurrence.
    /// </summary>
    [Serializable]
    public abstract class EventDescriptor : AbstractDescriptor
    {
        /// <summary>
        /// Fixed at construction; the event name itself comes from GetName.
        /// </summary>
        private readonly string SourceName_;
        /// <summary>
        /// Gets the name of the event.
        /// </summary>
        protected abstract string GetName();

        /// <summary>
        /// Gets the name of the source.
        /// </summary>
        public string SourceName
        {
            get { return SourceName_; }
        }
        
        /// <summary>
        /// Passes null to the base, so Name_ is unused and Name always comes from GetName.
        /// </summary>
        public EventDescriptor(string sourceName)
            : base(null)
        {
            SourceName_ = sourceName;
        }

        /// <summary>
        /// Overrides the base property so each derived event supplies its own name.
        /// </summary>
        public override string Name
        {
            get { return GetName(); }
        }

        /// <summary>
        /// Renders as source-dot-event, for example "Src.Evt".
        /// </summary>
        public override string ToString()
        {
            return SourceName + "." + Name;
        }
    }
}
