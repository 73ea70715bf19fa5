using System;

namespace ATI.ACE.NEWAEM.Foundation
{
    /// <summary>
    /// This class is passed in case some bindings were affected form the removal of an event or a sink.
    /// </summary>
    [Serializable]
    public class BindingDataChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Copied in, since BindingDescriptor is a struct.
        /// </summary>
        private BindingDescriptor Binding_;
        private ChangeRootCause RootCause_;

        public BindingDescriptor Binding
        {
            get { return Binding_; }
        }

        public ChangeRootCause RootCause
        {
            get { return RootCause_; }
        }

        /// <summary>
        /// Stores the affected binding together with the cause of its change.
        /// </summary>
        public BindingDataChangedEventArgs(BindingDescriptor binding, ChangeRootCause rootCause)
        {
            Binding_ = binding;
            RootCause_ = rootCause;
        }

    }
}
