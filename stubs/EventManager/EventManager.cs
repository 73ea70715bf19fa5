// Stand-in for the Event Manager server, which is not available here. It keeps the registered
// events, actions and bindings in memory and serves the members that the Foundation library
// calls; every other member throws NotSupportedException.
using System;
using System.Collections.Generic;
using System.Runtime.Remoting.Messaging;
using ATI.ACE.LOG.Foundation;
using ATI.ACE.NEWAEM.Foundation;

namespace ATI.ACE.NEWAEM
{
    /// <summary>
    /// In-memory Event Manager; a host publishes it under "AEM" with Communications.PublishObject.
    /// </summary>
    public class EventManager : MBRO, IEventManager
    {
        /// <summary>
        /// Event descriptor made by CreateEvent; its name is the event description.
        /// </summary>
        [Serializable]
        private sealed class CreatedEventDescriptor : EventDescriptor
        {
            private readonly string Description_;

            public CreatedEventDescriptor(string sourceName, string description)
                : base(sourceName)
            {
                Description_ = description;
            }

            protected override string GetName()
            {
                return Description_;
            }
        }

        /// <summary>
        /// Registered events by source and registered name.
        /// </summary>
        private readonly Dictionary<Tuple<string, string>, EventDescriptor> Events_ = new Dictionary<Tuple<string, string>, EventDescriptor>();
        /// <summary>
        /// Registered actions by sink and action name.
        /// </summary>
        private readonly Dictionary<Tuple<string, string>, RemoteActionAdapter> Actions_ = new Dictionary<Tuple<string, string>, RemoteActionAdapter>();
        /// <summary>
        /// Standing bindings, compared by their four names.
        /// </summary>
        private readonly HashSet<BindingDescriptor> Bindings_ = new HashSet<BindingDescriptor>();

        public void StartFiringEvent(EventDescriptor eventDescriptor, VisibilityLevel visibilityLevel)
        {
            string name = eventDescriptor.Name;
            if (visibilityLevel == VisibilityLevel.Private)
            {
                // A private event is registered under a fresh Id, handed back in the call context.
                name = Guid.NewGuid().ToString();
                CallContext.SetData(PrivateEvent.PRIVATE_EVENT_KEY, new PrivateEvent.PrivateEventIdentifier(name));
            }
            Events_[Tuple.Create(eventDescriptor.SourceName, name)] = eventDescriptor;
        }

        public EventDescriptor CreateEvent(string sourceName, string eventDescription)
        {
            return new CreatedEventDescriptor(sourceName, eventDescription);
        }

        public void StopFiringEvent(string sourceName, string eventName)
        {
            Events_.Remove(Tuple.Create(sourceName, eventName));
            Bindings_.RemoveWhere(b => b.SourceName == sourceName && b.EventName == eventName);
        }

        public void AddAction(ActionDescriptor actionDescriptor, VisibilityLevel visibilityLevel, RemoteActionAdapter eventHandler)
        {
            Actions_[Tuple.Create(actionDescriptor.SinkName, actionDescriptor.Name)] = eventHandler;
        }

        public void RemoveAction(ActionDescriptor actionDescriptor)
        {
            Actions_.Remove(Tuple.Create(actionDescriptor.SinkName, actionDescriptor.Name));
            Bindings_.RemoveWhere(b => b.SinkName == actionDescriptor.SinkName && b.ActionName == actionDescriptor.Name);
        }

        public void Bind(string sinkName, string actionName, string sourceName, string eventName)
        {
            if (!Actions_.ContainsKey(Tuple.Create(sinkName, actionName)))
                throw new AEMException("Action " + sinkName + "." + actionName + " is not registered.");
            if (!Events_.ContainsKey(Tuple.Create(sourceName, eventName)))
                throw new AEMException("Event " + sourceName + "." + eventName + " is not registered.");
            Bindings_.Add(new BindingDescriptor(sinkName, actionName, sourceName, eventName, false));
        }

        public void Unbind(string sinkName, string actionName, string sourceName, string eventName)
        {
            Bindings_.Remove(new BindingDescriptor(sinkName, actionName, sourceName, eventName, false));
        }

        public bool AreBound(string sinkName, string actionName, string sourceName, string eventName)
        {
            return Bindings_.Contains(new BindingDescriptor(sinkName, actionName, sourceName, eventName, false));
        }

        #region Not served by the stand-in

        public bool Paused { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public void StopFiringEvent(EventDescriptor eventDescriptor) { throw new NotSupportedException(); }
        public void Bind(ActionDescriptor actionDescriptor, EventDescriptor eventDescriptor) { throw new NotSupportedException(); }
        public void Unbind(ActionDescriptor actionDescriptor, EventDescriptor eventDescriptor) { throw new NotSupportedException(); }
        public void EnableBinding(BindingDescriptor bindingDescriptor) { throw new NotSupportedException(); }
        public void DisableBinding(BindingDescriptor bindingDescriptor) { throw new NotSupportedException(); }
        public SourceDescriptor[] GetSources() { throw new NotSupportedException(); }
        public EventDescriptor[] GetSourceEvents(SourceDescriptor sourceDescriptor) { throw new NotSupportedException(); }
        public SinkDescriptor[] GetSinks() { throw new NotSupportedException(); }
        public ActionDescriptor[] GetSinkActions(SinkDescriptor sinkDescriptor) { throw new NotSupportedException(); }
        public BindingDescriptor[] GetBoundEvents(ActionDescriptor actionDescriptor) { throw new NotSupportedException(); }
        public BindingDescriptor[] GetBoundEventsBySource(ActionDescriptor actionDescriptor, SourceDescriptor sourceDescriptor) { throw new NotSupportedException(); }
        public BindingDescriptor[] GetBoundActions(EventDescriptor eventDescriptor) { throw new NotSupportedException(); }
        public BindingDescriptor[] GetBoundActionsBySink(EventDescriptor eventDescriptor, SinkDescriptor sinkDescriptor) { throw new NotSupportedException(); }
        public void RegisterSink(SinkDescriptor sinkDescriptor) { throw new NotSupportedException(); }
        public void UnregisterSink(SinkDescriptor sinkDescriptor) { throw new NotSupportedException(); }
        public void UnregisterSink(string sinkName) { throw new NotSupportedException(); }
        public void AddAction(string sinkName, string actionName, VisibilityLevel visibilityLevel, RemoteActionAdapter eventHandler) { throw new NotSupportedException(); }
        public void RemoveAction(string sinkName, string actionName) { throw new NotSupportedException(); }
        public void Bind(BindingDescriptor bindingDescriptor) { throw new NotSupportedException(); }
        public void Unbind(BindingDescriptor bindingDescriptor) { throw new NotSupportedException(); }
        public void EnableBinding(ActionDescriptor actionDescriptor, EventDescriptor eventDescriptor) { throw new NotSupportedException(); }
        public void EnableBinding(string sinkName, string actionName, string sourceName, string eventName) { throw new NotSupportedException(); }
        public void DisableBinding(ActionDescriptor actionDescriptor, EventDescriptor eventDescriptor) { throw new NotSupportedException(); }
        public void DisableBinding(string sinkName, string actionName, string sourceName, string eventName) { throw new NotSupportedException(); }
        public EventDescriptor[] GetSourceEvents(string sourceName) { throw new NotSupportedException(); }
        public ActionDescriptor[] GetSinkActions(string sinkName) { throw new NotSupportedException(); }
        public BindingDescriptor[] GetBoundEvents(string sinkName, string actionName) { throw new NotSupportedException(); }
        public BindingDescriptor[] GetBoundEventsBySource(string sinkName, string actionName, string sourceName) { throw new NotSupportedException(); }
        public BindingDescriptor[] GetBoundActions(string sourceName, string eventName) { throw new NotSupportedException(); }
        public BindingDescriptor[] GetBoundActionsBySink(string sourceName, string eventName, string sinkName) { throw new NotSupportedException(); }
        public ActionDescriptor UpdateAction(ActionDescriptor newActionDescriptor) { throw new NotSupportedException(); }
        public void EnableSource(SourceDescriptor sourceDescriptor) { throw new NotSupportedException(); }
        public void DisableSource(SourceDescriptor sourceDescriptor) { throw new NotSupportedException(); }
        public void EnableSource(string sourceName) { throw new NotSupportedException(); }
        public void DisableSource(string sourceName) { throw new NotSupportedException(); }
        public EventDescriptor TryGetEvent(EventDescriptor eventDescriptor) { throw new NotSupportedException(); }
        public EventDescriptor TryGetEvent(string sourceName, string eventName) { throw new NotSupportedException(); }
        public ActionDescriptor TryGetAction(ActionDescriptor actionDescriptor) { throw new NotSupportedException(); }
        public ActionDescriptor TryGetAction(string sinkName, string actionName) { throw new NotSupportedException(); }
        public bool AreBound(ActionDescriptor actionDescriptor, EventDescriptor eventDescriptor) { throw new NotSupportedException(); }
        public event EventHandler OnBindingCreated { add { throw new NotSupportedException(); } remove { throw new NotSupportedException(); } }
        public event EventHandler OnBindingRemoved { add { throw new NotSupportedException(); } remove { throw new NotSupportedException(); } }
        public event EventHandler OnBindingStatusChanged { add { throw new NotSupportedException(); } remove { throw new NotSupportedException(); } }

        #endregion Not served by the stand-in
    }
}
