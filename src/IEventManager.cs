using System;

namespace ATI.ACE.NEWAEM.Foundation
{
    /// <summary>
    /// Contract for the central manager that clients reach remotely; descriptor overloads and
    /// name-string overloads address the same entities.
    /// </summary>
    public interface IEventManager
    {
        #region Properties

        /// <summary>
        /// Gets or sets the paused status of the Event Manager.
        /// </summary>
        bool Paused
        {
            // Gets the paused state of the whole manager.
            get;
            // Sets the paused state of the whole manager.
            set;
        }
        #endregion Properties

        #region Event Manager Management

        /// <summary>
        /// Registers a new event source in the framework, and allows the owner to start firing the event.
        /// </summary>
        /// <param name="eventDescriptor"></param>
        /// <param name="visibilityLevel"></param>
        void StartFiringEvent(EventDescriptor eventDescriptor, VisibilityLevel visibilityLevel);
        /// <summary>
        /// Removes the event source from the framework's list, and deactivates ability to fire the event.
        /// </summary>
        /// <param name="eventDescriptor"></param>
        void StopFiringEvent(EventDescriptor eventDescriptor);    

        /// <summary>
        /// Binds the specified action in the specified sink to the specified event.
        /// </summary>
        /// <param name="actionDescriptor"></param>
        /// <param name="eventDescriptor"></param>
        void Bind(ActionDescriptor actionDescriptor, EventDescriptor eventDescriptor);
        /// <summary>
        /// Unbinds the specified action in the specified sink from the specified event.
        /// </summary>
        /// <param name="actionDescriptor"></param>
        /// <param name="eventDescriptor"></param>
        void Unbind(ActionDescriptor actionDescriptor, EventDescriptor eventDescriptor);

        /// <summary>
        /// Enables one binding, named by its descriptor's sink, action, source and event.
        /// </summary>
        void EnableBinding(BindingDescriptor bindingDescriptor);
        /// <summary>
        /// Disables one binding, named by its descriptor's sink, action, source and event.
        /// </summary>
        void DisableBinding(BindingDescriptor bindingDescriptor);

        /// <summary>
        /// Gets a set of descriptors that define the registered event sources in the AEM framework. 
        /// </summary>
        /// <returns></returns>
        SourceDescriptor[] GetSources();
        /// <summary>
        /// Gets a set of descriptors that define the events of the specified source.
        /// </summary>
        /// <param name="sourceDescriptor"></param>
        /// <returns></returns>
        EventDescriptor[] GetSourceEvents(SourceDescriptor sourceDescriptor);

        /// <summary>
        /// Gets a set of descriptors that define the registered sinks in the AEM framework.
        /// </summary>
        /// <returns></returns>
        SinkDescriptor[] GetSinks();
        /// <summary>
        /// Gets a set of descriptors that define the actions of the specified sink.
        /// </summary>
        /// <param name="sinkDescriptor"></param>
        /// <returns></returns>
        ActionDescriptor[] GetSinkActions(SinkDescriptor sinkDescriptor);

        /// <summary>
        /// Gets a set of descriptors that define the events bound to the specified action.
        /// </summary>
        /// <param name="actionDescriptor"></param>
        /// <returns></returns>
        BindingDescriptor[] GetBoundEvents(ActionDescriptor actionDescriptor);
        /// <summary>
        /// Gets a set of descriptors that define the bindings of the specified action that are performed by the specified source.
        /// </summary>
        /// <param name="actionDescriptor"></param>
        /// <param name="sourceDescriptor"></param>
        /// <returns></returns>
        BindingDescriptor[] GetBoundEventsBySource(ActionDescriptor actionDescriptor, SourceDescriptor sourceDescriptor);

        /// <summary>
        /// Gets a set of descriptors that define the actions bound to the specified event.
        /// </summary>
        /// <param name="eventDescriptor"></param>
        /// <returns></returns>
        BindingDescriptor[] GetBoundActions(EventDescriptor eventDescriptor);
        /// <summary>
        /// Gets a set of descriptors that define the bindings of the specified event that are performed by the specified sink.
        /// </summary>
        /// <param name="eventDescriptor"></param>
        /// <param name="sinkDescriptor"></param>
        /// <returns></returns>
        BindingDescriptor[] GetBoundActionsBySink(EventDescriptor eventDescriptor, SinkDescriptor sinkDescriptor);

        /// <summary>
        /// Registers a new sink in the AEM framework.
        /// </summary>
        /// <param name="sinkDescriptor"></param>
        void RegisterSink(SinkDescriptor sinkDescriptor);
        /// <summary>
        /// Removes the specified sink from the sinks list.
        /// </summary>
        /// <param name="sinkDescriptor"></param>
        void UnregisterSink(SinkDescriptor sinkDescriptor);
        /// <summary>
        /// Removes the specified sink from the sinks list.
        /// </summary>
        /// <param name="sinkName"></param>
        void UnregisterSink(string sinkName);

        #endregion Event Manager Management

        #region Action Interface

        /// <summary>
        /// Adds an action to a specified sink. 
        /// This action from now on will be considered by the Event Manager during an Event dispatch.
        /// </summary>
        /// <param name="actionDescriptor"></param>
        /// <param name="visibilityLevel"></param>
        /// <param name="eventHandler"></param>
        void AddAction(ActionDescriptor actionDescriptor, VisibilityLevel visibilityLevel, RemoteActionAdapter eventHandler);
        /// <summary>
        /// Adds an action to a specified sink. 
        /// This action from now on will be considered by the Event Manager during an Event dispatch.
        /// </summary>
        /// <param name="sinkName"></param>
        /// <param name="actionName"></param>
        /// <param name="visibilityLevel"></param>
        /// <param name="eventHandler"></param>
        void AddAction(string sinkName, string actionName, VisibilityLevel visibilityLevel, RemoteActionAdapter eventHandler);

        /// <summary>
        /// Removes an action from its sink. This action will no longer be considered by the Event Manager during its event dispatch.
        /// </summary>
        /// <param name="actionDescriptor"></param>
        void RemoveAction(ActionDescriptor actionDescriptor);
        /// <summary>
        /// Removes an action from its sink. This action will no longer be considered by the Event Manager during its event dispatch.
        /// </summary>
        /// <param name="sinkName"></param>
        /// <param name="actionName"></param>
        void RemoveAction(string sinkName, string actionName);

        #endregion Action Interface

        #region Event Interface

        /// <summary>
        /// Creates a new event type under the specified source. To be used for private events
        /// </summary>
        /// <param name="sourceName"></param>
        /// <param name="eventDescription"></param>
        /// <returns>An event descriptor</returns>
        EventDescriptor CreateEvent(string sourceName, string eventDescription);

        /// <summary>
        ///  Removes the specified event source from the framework's list, and deactivates ability to fire the event.
        /// </summary>
        /// <param name="sourceName"></param>
        /// <param name="eventName"></param>
        void StopFiringEvent(string sourceName, string eventName);

        #endregion Event Interface

        #region Binding Interface

        /// <summary>
        /// Binds the specified action in the specified sink to the specified event.
        /// </summary>
        /// <param name="sinkName"></param>
        /// <param name="actionName"></param>
        /// <param name="sourceName"></param>
        /// <param name="eventName"></param>
        void Bind(string sinkName, string actionName, string sourceName, string eventName);
        /// <summary>
        /// Binds the specified action in the specified sink to the specified event.
        /// </summary>
        /// <param name="bindingDescriptor"></param>
        void Bind(BindingDescriptor bindingDescriptor);
        /// <summary>
        /// Unbinds the specified action in the specified sink from the specified event.
        /// </summary>
        /// <param name="sinkName"></param>
        /// <param name="actionName"></param>
        /// <param name="sourceName"></param>
        /// <param name="eventName"></param>
        void Unbind(string sinkName, string actionName, string sourceName, string eventName);
        /// <summary>
        /// Unbinds the specified action in the specified sink from the specified event.
        /// </summary>
        /// <param name="bindingDescriptor"></param>
        void Unbind(BindingDescriptor bindingDescriptor);
        /// <summary>
        /// Enables the binding between the given action and event.
        /// </summary>
        void EnableBinding(ActionDescriptor actionDescriptor, EventDescriptor eventDescriptor);
        /// <summary>
        /// Enables the binding named by sink, action, source and event.
        /// </summary>
        void EnableBinding(string sinkName, string actionName, string sourceName, string eventName);
        /// <summary>
        /// Disables the binding between the given action and event.
        /// </summary>
        void DisableBinding(ActionDescriptor actionDescriptor, EventDescriptor eventDescriptor);
        /// <summary>
        /// Disables the binding named by sink, action, source and event.
        /// </summary>
        void DisableBinding(string sinkName, string actionName, string sourceName, string eventName);

        /// <summary>
        /// Gets a set of descriptors that define the events of the specified source.
        /// </summary>
        /// <param name="sourceName"></param>
        /// <returns></returns>
        EventDescriptor[] GetSourceEvents(string sourceName);

        /// <summary>
        /// Gets a set of descriptors that define the actions of the specified sink.
        /// </summary>
        /// <param name="sinkName"></param>
        /// <returns></returns>
        ActionDescriptor[] GetSinkActions(string sinkName);

        /// <summary>
        /// Gets a set of descriptors that define the events bound to the specified action.
        /// </summary>
        /// <param name="sinkName"></param>
        /// <param name="actionName"></param>
        /// <returns></returns>
        BindingDescriptor[] GetBoundEvents(string sinkName, string actionName);
        /// <summary>
        /// Gets a set of descriptors that define the bindings of the specified action that are performed by the specified source.
        /// </summary>
        /// <param name="sinkName"></param>
        /// <param name="actionName"></param>
        /// <param name="sourceName"></param>
        /// <returns></returns>
        BindingDescriptor[] GetBoundEventsBySource(string sinkName, string actionName, string sourceName);

        /// <summary>
        /// Gets a set of descriptors that define the actions bound to the specified event.
        /// </summary>
        /// <param name="sourceName"></param>
        /// <param name="eventName"></param>
        /// <returns></returns>
        BindingDescriptor[] GetBoundActions(string sourceName, string eventName);
        /// <summary>
        /// Gets a set of descriptors that define the bindings of the specified event that are performed by the specified sink.
        /// </summary>
        /// <param name="sourceName"></param>
        /// <param name="eventName"></param>
        /// <param name="sinkName"></param>
        /// <returns></returns>
        BindingDescriptor[] GetBoundActionsBySink(string sourceName, string eventName, string sinkName);

        /// <summary>
        /// Updates the action descriptor associated to the action with the given action's sink name and name.
        /// </summary>
        /// <param name="newActionDescriptor"></param>
        /// <returns></returns>
        ActionDescriptor UpdateAction(ActionDescriptor newActionDescriptor);

        #endregion Binding Interface

        #region Sink Interface

        /// <summary>
        /// Enables the source named by the descriptor.
        /// </summary>
        void EnableSource(SourceDescriptor sourceDescriptor);
        /// <summary>
        /// Disables the source named by the descriptor.
        /// </summary>
        void DisableSource(SourceDescriptor sourceDescriptor);
        /// <summary>
        /// Enables the source with the given name.
        /// </summary>
        void EnableSource(string sourceName);
        /// <summary>
        /// Disables the source with the given name.
        /// </summary>
        void DisableSource(string sourceName);
        #endregion Sink Interface

        #region Access Interface

        /// <summary>
        /// Looks up a registered event by descriptor; the name suggests a miss returns null rather
        /// than throwing.
        /// </summary>
        EventDescriptor TryGetEvent(EventDescriptor eventDescriptor);
        /// <summary>
        /// Looks up a registered event by source and event name.
        /// </summary>
        EventDescriptor TryGetEvent(string sourceName, string eventName);

        /// <summary>
        /// Looks up a registered action by descriptor; the name suggests a miss returns null rather
        /// than throwing.
        /// </summary>
        ActionDescriptor TryGetAction(ActionDescriptor actionDescriptor);
        /// <summary>
        /// Looks up a registered action by sink and action name.
        /// </summary>
        ActionDescriptor TryGetAction(string sinkName, string actionName);

        /// <summary>
        /// Reports whether the action and the event are bound.
        /// </summary>
        bool AreBound(ActionDescriptor actionDescriptor, EventDescriptor eventDescriptor);
        /// <summary>
        /// Reports whether the named action and event are bound.
        /// </summary>
        bool AreBound(string sinkName, string actionName, string sourceName, string eventName);
        #endregion Access Interface

        #region Events

        /// <summary>
        /// Event that occurs after a certain binding was made.
        /// </summary>
        event EventHandler OnBindingCreated;
        /// <summary>
        /// Event that occurs after a certain binding was removed.
        /// </summary>        
        event EventHandler OnBindingRemoved;
        /// <summary>
        /// Event that occurs after a certain binding status was changed.
        /// </summary>        
        event EventHandler OnBindingStatusChanged;

        #endregion Events
    }
}
