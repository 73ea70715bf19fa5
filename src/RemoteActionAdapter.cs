using System;
using ATI.ACE.LOG.Foundation;


namespace ATI.ACE.NEWAEM.Foundation
{
    /// <summary>
    /// <para>
    /// Class that wraps an EventHandler as an MBRO so that it can remote called by the Event Manager during event dispatch.</para>
    /// <para>
    /// This class should be accessed only by AEM clients</para>
    /// </summary>
    public sealed class RemoteActionAdapter : MBRO
    {
        /// <summary>
        /// Wrapped delegate; it stays in this process and is invoked when the manager calls back.
        /// </summary>
        private EventHandler Action_;

        /// <summary>
        /// Returns a delegate to InvokeAction, so remote callers invoke the adapter and not the
        /// wrapped delegate.
        /// </summary>
        public EventHandler Action
        {
            get { return new EventHandler(InvokeAction); }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="action"></param>
        public RemoteActionAdapter(EventHandler action)
        {
            Action_ = action;
        }

        /// <summary>
        /// Throws NullReferenceException when the adapter was built with a null handler; handler
        /// exceptions reach the caller.
        /// </summary>
        public void InvokeAction(object sender, EventArgs eventArgs)
        {
            Action_.Invoke(sender, eventArgs);
        }
    }
}
