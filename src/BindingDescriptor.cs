using System;

namespace ATI.ACE.NEWAEM.Foundation
{
    /// <summary>
    /// <para>
    /// An identifier for a binding between an event and an action.</para>
    /// <para>
    /// This class should be accessed only by AEM clients</para>
    /// </summary>
    [Serializable]
    public struct BindingDescriptor : IEquatable<BindingDescriptor>
    {
        /// <summary>
        /// The four names identify the binding; Public and Enabled take no part in equality or
        /// hashing.
        /// </summary>
        private string SinkName_;
        private string ActionName_;
        private string SourceName_;
        private string EventName_;
        private bool Public_;

        private bool Enabled_;

        /// <summary>
        /// Gets a value indicating the name of the sink
        /// </summary>
        public string SinkName { get { return SinkName_; } }

        /// <summary>
        /// Gets or sets the enabled status of the bindings
        /// </summary>
        public bool Enabled
        {
            get { return Enabled_; }
            set { Enabled_ = value; }
        }

        /// <summary>
        /// Gets a value indicating the name of the action
        /// </summary>
        public string ActionName { get { return ActionName_; } }

        /// <summary>
        /// Gets a value indicating the name of the source
        /// </summary>
        public string SourceName { get { return SourceName_; } }
        /// <summary>
        /// Gets a value indicating the name of the event
        /// </summary>
        public string EventName { get { return EventName_; } }

        /// <summary>
        /// Gets a value indicating whether this is a public binding
        /// </summary>
        public bool Public { get { return Public_; } }

        /// <summary>
        /// A new binding always starts enabled, whatever the source of the values.
        /// </summary>
        public BindingDescriptor(string sinkName, string actionName, string sourceName, string eventName, bool isPublic)
        {
            SinkName_ = sinkName;
            ActionName_ = actionName;
            SourceName_ = sourceName;
            EventName_ = eventName;
            Public_ = isPublic;
            Enabled_ = true;
        }

        /// <summary>
        /// Takes the sink and action from the action descriptor and the source and event from the
        /// event descriptor.
        /// </summary>
        public BindingDescriptor(ActionDescriptor actionDescriptor, EventDescriptor eventDescriptor, bool isPublic)
            : this(actionDescriptor.SinkName, actionDescriptor.Name, eventDescriptor.SourceName, eventDescriptor.Name, isPublic)
        {
        }

        /// <summary>
        /// Copies the names and Public flag but not Enabled, so the copy is always enabled.
        /// </summary>
        public BindingDescriptor(BindingDescriptor bindingDescriptor)
            : this(bindingDescriptor.SinkName, bindingDescriptor.ActionName, bindingDescriptor.SourceName, bindingDescriptor.EventName, bindingDescriptor.Public)
        {
        }

        /// <summary>
        /// Throws NullReferenceException if any name is null, which includes a
        /// default(BindingDescriptor).
        /// </summary>
        public override int GetHashCode()
        {
            // Adding the four hashes means swapped names, such as sink and source, produce the
            // same hash.
            return SinkName_.GetHashCode() + SourceName_.GetHashCode() + ActionName_.GetHashCode() + EventName_.GetHashCode();
        }

        /// <summary>
        /// Object.Equals is not overridden, so boxed comparisons take the default struct equality
        /// instead of this method.
        /// </summary>
        public bool Equals(BindingDescriptor descriptor)
        {
            // Compares ordinally and case-sensitively; throws NullReferenceException if this
            // instance has a null name.
            if (SinkName_.Equals(descriptor.SinkName) && SourceName_.Equals(descriptor.SourceName) &&
                ActionName_.Equals(descriptor.ActionName) && EventName_.Equals(descriptor.EventName))
                return true;

            return false;
        }
    }
}
