using System;

namespace ATI.ACE.NEWAEM.Foundation
{
    /// <summary>
    /// <para>
    /// This object is passed between AEM client, its role is to let the client enough information to detect data change.</para>
    /// <para>
    /// Separate this implementation from the interface should help on avoiding concurrency problem.
    /// For example, a client sets value to the interface, succeed, and read back to find it changed by other clients.</para>
    /// </summary>
    [Serializable]
    public class AEMDataChangeWatcher : System.Runtime.Remoting.Messaging.ILogicalThreadAffinative
    {
        /// <summary>
        /// Constant key to be used in setting and retrieving the AEM DataChange watcher in the ManagedData instance
        /// </summary>
        public static readonly string DATA_CHANGE_WATCHER_KEY = "DataChangeWatcher";
        
        /// <summary>
        /// Starts at -1 for a fresh watcher; only WritableDataChangeWatcher can change it
        /// afterwards.
        /// </summary>
        protected int Version_;
        /// <summary>
        /// Gets an integer value that is changed whenever one fires an AEM event that triggers data updates
        /// </summary>
        public int Version
        {
            get { return Version_; }
        }


        /// <summary>
        /// Only WritableDataChangeWatcher writes this after construction.
        /// </summary>
        protected bool IsSynchronized_;
        /// <summary>
        /// Indicates whether this data is the same as the one in the AEM data cache
        /// </summary>
        public bool IsSynchronized
        {
            get { return IsSynchronized_; }
        }


        /// <summary>
        /// Set once at construction or copied by WritableDataChangeWatcher.
        /// </summary>
        protected SynchronizationPolicy Policy_;
        /// <summary>
        /// Gets the AEM data syncing policy
        /// </summary>
        public SynchronizationPolicy Policy
        {
            get { return Policy_; }
        }


        /// <summary>
        /// Default constructor. 
        /// This is necessary to make sure that every ManagedData has a non-null watcher attached on it to avoid NullPointerExceptions
        /// </summary>
        public AEMDataChangeWatcher()
        {
            // -1 marks a watcher that has not yet received a version.
            Version_ = -1;
            // A fresh watcher counts as synchronized and places no restrictions on calls.
            IsSynchronized_ = true;
            Policy_ = SynchronizationPolicy.AllowsAllCalls;
        }

        /// <summary>
        /// To create a watcher with an a specified policy
        /// </summary>
        /// <param name="synchronizationPolicy"></param>
        public AEMDataChangeWatcher(SynchronizationPolicy synchronizationPolicy)
            : this()
        {
            // Runs after the default constructor, so Version is -1 and IsSynchronized is true here
            // too.
            Policy_ = synchronizationPolicy;
        }
    }
}
