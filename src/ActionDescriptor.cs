using System;
using ATI.ACE.NEWAEM.Foundation;

namespace ATI.ACE.NEWAEM.Foundation
{
    /// <summary>
    /// <para>
    /// An identifier for an action taken towards an event.</para>
    /// <para>
    /// This class should be accessed only by AEM clients</para>
    /// </summary>
    [Serializable]
    public class ActionDescriptor : AbstractDescriptor
    {
        /// <summary>
        /// Sink name, combined with the action name to identify the action.
        /// </summary>
        private string SinkName_;
        /// <summary>
        /// Gets the name of the sink.
        /// </summary>
        public string SinkName
        {
            get { return SinkName_; }
        }
        
        /// <summary>
        /// Neither name is checked for null, so ToString and bindings built from this descriptor
        /// carry whatever is passed.
        /// </summary>
        public ActionDescriptor(string sinkName, string name)
            : base(name)
        {
            SinkName_ = sinkName;
        }

        /// <summary>
        /// Renders as sink-dot-action, for example sink "S" and action "A" give "S.A".
        /// </summary>
        public override string ToString()
        {
            return SinkName_ + "." + Name_;
        }
    }
}
