using System;

namespace ATI.ACE.NEWAEM.Foundation
{
    /// <summary>
    /// This a copy of a data change watcher, that is readable and also writable
    /// </summary>
    [Serializable]
    public sealed class WritableDataChangeWatcher : AEMDataChangeWatcher
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public WritableDataChangeWatcher()
            : base()
        {
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="watcher"></param>
        public WritableDataChangeWatcher(AEMDataChangeWatcher watcher)
        {
            // The copy does not chain to the default constructor, so every field must be copied
            // here.
            IsSynchronized_ = watcher.IsSynchronized;
            Version_ = watcher.Version;
            Policy_ = watcher.Policy;
        }

        /// <summary>
        /// Sets the version of this data
        /// </summary>
        /// <param name="value"></param>
        public void SetVersion(int value)
        {
            // No check on value; any int, including -1, is stored.
            Version_ = value;
        }

        public bool SetSynchronized(bool value)
        {
            // Returns the value it has just stored.
            return IsSynchronized_ = value;
        }
    }
}
