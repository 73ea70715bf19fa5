using System;

namespace ATI.ACE.NEWAEM.Foundation
{
    /// <summary>
    /// A private Event linked to a certain event source, that could be registered through the AEM 
    /// </summary>
    public sealed class PrivateEvent
    {
        /// <summary>
        /// Constant key used to pass the private event in the CallContext
        /// </summary>
        public static readonly string PRIVATE_EVENT_KEY = "privateEventKey";

        /// <summary>
        /// Publish key passed to ConnectToObject to reach the Event Manager.
        /// </summary>
        private static readonly string AEM_PUBLISH_KEY = "AEM";

        /// <summary>
        /// Member class that carries the ID of the event
        /// </summary>
        [Serializable]
        public sealed class PrivateEventIdentifier : System.Runtime.Remoting.Messaging.ILogicalThreadAffinative
        {
            private string Id_;
            /// <summary>
            /// Gets or sets the event ID
            /// </summary>
            public string Id
            {
                get { return Id_; }
                set { Id_ = value; }
            }

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="id"></param>
            public PrivateEventIdentifier(string id)
            {
                Id_ = id;
            }
        }

        #region Private members

        /// <summary>
        /// Id assigned by the manager; binding and stopping use it in place of the descriptor name.
        /// </summary>
        private string Id_;
        private EventDescriptor EventDescriptor_;

        private IEventManager EventManager_;
        /// <summary>
        /// Connects lazily on first use and caches the proxy; throws AEMException when the
        /// connection fails.
        /// </summary>
        private IEventManager EventManager
        {
            get
            {
                // A failed connect leaves the field null, so the next access tries again.
                if (EventManager_ == null)
                {
                    // connect to the event manager
                    EventManager_ = ATI.ACE.LOG.Foundation.Communications.ConnectToObject(AEM_PUBLISH_KEY) as IEventManager;
                    if (EventManager_ == null)
                    {
                        throw new AEMException("Unable to connect to Event Manager.");
                    }
                }
                return EventManager_;
            }
        }

        #endregion Private members

        #region Public members

        /// <summary>
        /// Manager-assigned event name used in Bind, Unbind and Delete.
        /// </summary>
        public string Id
        {
            get { return Id_; }
        }

        /// <summary>
        /// Returns the descriptor passed in or the one created by CreateEvent.
        /// </summary>
        public EventDescriptor EventDescriptor
        {
            get { return EventDescriptor_; }
        }

        #endregion Public members

        /// <summary>
        /// Just registers a private event in AEM
        /// </summary>
        /// <param name="eventDescriptor"></param>
        public PrivateEvent(EventDescriptor eventDescriptor)
        {
            // Gets an ID for the private event
            EventManager.StartFiringEvent(eventDescriptor, VisibilityLevel.Private);
            // Assigned after StartFiringEvent, so a failed registration leaves no descriptor.
            EventDescriptor_ = eventDescriptor;

            // the ID is stored in the call context
            PrivateEventIdentifier pei = System.Runtime.Remoting.Messaging.CallContext.GetData(PRIVATE_EVENT_KEY) as PrivateEventIdentifier;
            // A missing identifier means the manager assigned no Id; the event may already be
            // registered when this throws.
            if (pei == null)
            {
                throw new AEMException("Failed to assign id to private event.");
            }

            // Id comes from the call context, not from the descriptor.
            Id_ = pei.Id;
        }

        /// <summary>
        /// Asks the manager to create the descriptor, then registers it privately and reads the Id
        /// the same way.
        /// </summary>
        public PrivateEvent(string sourceName, string eventDescription)
        {
            // Gets an ID for the private event
            EventDescriptor_ = EventManager.CreateEvent(sourceName, eventDescription);
            // Must come after CreateEvent, since it registers the descriptor returned there.
            EventManager.StartFiringEvent(EventDescriptor_, VisibilityLevel.Private);

            // the ID is stored in the call context
            PrivateEventIdentifier pei = System.Runtime.Remoting.Messaging.CallContext.GetData(PRIVATE_EVENT_KEY) as PrivateEventIdentifier;
            // Without the identifier there is no Id to bind to, so construction fails.
            if (pei == null)
            {
                throw new AEMException("Failed to assign id to private event.");
            }

            Id_ = pei.Id;
        }

        /// <summary>
        /// Binds a PrivateAction to this PrivateAvent
        /// </summary>
        /// <param name="privateAction"></param>
        public void Bind(PrivateAction privateAction)
        {
            // The event side is named by Id, matching PrivateAction.Bind.
            EventManager.Bind(privateAction.ActionDescriptor.SinkName, privateAction.ActionDescriptor.Name, EventDescriptor_.SourceName, Id_);
        }

        /// <summary>
        /// Unbinds the PrivateAction from this PrivateAvent
        /// </summary>
        /// <param name="privateAction"></param>
        public void Unbind(PrivateAction privateAction)
        {
            // Uses the same source and Id pair as Bind, so the two calls address the same binding.
            EventManager.Unbind(privateAction.ActionDescriptor.SinkName, privateAction.ActionDescriptor.Name, EventDescriptor_.SourceName, Id_);
        }

        /// <summary>
        /// Unregisters the private event in AEM
        /// </summary>
        public void Delete()
        {
            // Stops by source and Id, the pair this event registered under.
            EventManager.StopFiringEvent(EventDescriptor_.SourceName, Id_);
        }
    }
}
