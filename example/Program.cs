/*
 * Walks a host through private events and actions against an in-process Event Manager. It first
 * shows that creating a private event throws AEMException while nothing is published under "AEM".
 * It then publishes a manager, registers two events and one action, binds them from each side,
 * unbinds one binding, and deletes the event and the action, printing the manager's AreBound
 * answer after each change.
 */
using System;
using ATI.ACE.LOG.Foundation;
using ATI.ACE.NEWAEM;
using ATI.ACE.NEWAEM.Foundation;

namespace Example
{
    /// <summary>
    /// Does the host's part: publishes the Event Manager, then registers, binds and deletes
    /// private events and a private action.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Gets its name from the GetName override rather than from the constructor, so it renders
        /// as "Door.Opened".
        /// </summary>
        [Serializable]
        private sealed class DoorOpened : EventDescriptor
        {
            public DoorOpened() : base("Door") { }
            protected override string GetName() { return "Opened"; }
        }

        private static void Main()
        {
            // No manager is published yet, so this constructor is expected to throw AEMException;
            // the message is printed and Main carries on.
            try
            {
                new PrivateEvent("Door", "Closed");
            }
            catch (AEMException e)
            {
                Console.WriteLine("Before publishing: " + e.Message);
            }

            EventManager manager = new EventManager();
            // Must come before every PrivateEvent and PrivateAction below, because they find the
            // manager under this key.
            Communications.PublishObject("AEM", manager);
            Console.WriteLine("Published the Event Manager under \"AEM\"");

            PrivateEvent opened = new PrivateEvent(new DoorOpened());
            Console.WriteLine("Event " + opened.EventDescriptor + " registered with Id " + opened.Id);
            PrivateEvent closed = new PrivateEvent("Door", "Closed");
            Console.WriteLine("Event " + closed.EventDescriptor + " registered with Id " + closed.Id);
            PrivateAction action = new PrivateAction((sender, args) => { });
            Console.WriteLine("Action " + action.ActionDescriptor + " registered");

            action.Bind(opened);
            closed.Bind(action);
            PrintBound(manager, action, opened);
            PrintBound(manager, action, closed);

            // Only the opened binding is removed and the closed one stays, so the next two prints
            // show False, then True.
            action.Unbind(opened);
            Console.WriteLine("Unbound from " + opened.EventDescriptor);
            PrintBound(manager, action, opened);
            PrintBound(manager, action, closed);

            // Deleting the event drops its registration, so the Bind below is expected to throw
            // AEMException.
            closed.Delete();
            Console.WriteLine("Deleted " + closed.EventDescriptor);
            try
            {
                action.Bind(closed);
            }
            catch (AEMException e)
            {
                Console.WriteLine("Binding to it again: " + e.Message);
            }

            action.Delete();
            Console.WriteLine("Deleted " + action.ActionDescriptor);
        }

        private static void PrintBound(EventManager manager, PrivateAction action, PrivateEvent privateEvent)
        {
            // The event is identified by its private Id rather than by its descriptor's name.
            bool bound = manager.AreBound(action.ActionDescriptor.SinkName, action.ActionDescriptor.Name, privateEvent.EventDescriptor.SourceName, privateEvent.Id);
            Console.WriteLine("AreBound(" + privateEvent.EventDescriptor + "): " + bound);
        }
    }
}
