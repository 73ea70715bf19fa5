using System;
using System.Runtime.Remoting;


namespace ATI.ACE.NEWAEM.Foundation
{
    /// <summary>
    /// A private Action linked to a certain event source, that could be registered through the AEM 
    /// Eaxample:
    /// 1. Create a new event handler
    ///     System.EventHandler handler = new System.EventHandler(HandleEvent);
    /// 2. Create a new private action
    ///     PrivateAction action = new PrivateAction(handler);
    /// 3. Bind the action to an event
    ///     action.Bind(EVENT NAME);
    /// Done!
    /// </summary>
    public sealed class PrivateAction
    {
        /// <summary>
        /// All private actions share this sink name and differ only by their GUID action names.
        /// </summary>
        public static readonly string PRIVATE_SINK_NAME = "PrivateSinkName";

        /// <summary>
        /// Publish key passed to ConnectToObject to reach the Event Manager.
        /// </summary>
        private static readonly string AEM_PUBLISH_KEY = "AEM";

        #region Private members

        /// <summary>
        /// Set once in the constructor and never replaced.
        /// </summary>
        private ActionDescriptor ActionDescriptor_;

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
        /// Exposes the GUID-named descriptor, which PrivateEvent uses to bind.
        /// </summary>
        public ActionDescriptor ActionDescriptor
        {
            get { return ActionDescriptor_; }
        }

        #endregion Public members

        /// <summary>
        /// Registers at once, so construction fails with AEMException when the manager cannot be
        /// reached.
        /// </summary>
        public PrivateAction(EventHandler eventHandler)
        {
            // creates a new action descriptor
            ActionDescriptor_ = new ActionDescriptor(PRIVATE_SINK_NAME, System.Guid.NewGuid().ToString());

            // add the action  
            EventManager.AddAction(ActionDescriptor_, VisibilityLevel.Private, new RemoteActionAdapter(eventHandler));
        }


        /// <summary>
        /// Binds by the private event's Id, not its descriptor name, because that is the name the
        /// manager assigned.
        /// </summary>
        public void Bind(PrivateEvent privateEvent)
        {
            EventManager.Bind(ActionDescriptor_.SinkName, ActionDescriptor_.Name, privateEvent.EventDescriptor.SourceName, privateEvent.Id);
        }
        /// <summary>
        /// Unbinds by the private event's Id, the name used when the binding was made.
        /// </summary>
        public void Unbind(PrivateEvent privateEvent)
        {
            EventManager.Unbind(ActionDescriptor_.SinkName, ActionDescriptor_.Name, privateEvent.EventDescriptor.SourceName, privateEvent.Id);
        }
        /// <summary>
        /// Removes the action from the manager; this object must not be used afterwards.
        /// </summary>
        public void Delete()
        {
            EventManager.RemoveAction(ActionDescriptor_);
        }
    }
}
