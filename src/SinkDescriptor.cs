using System;
using ATI.ACE.NEWAEM.Foundation;

namespace ATI.ACE.NEWAEM.Foundation
{
    /// <summary>
    /// An identifier for a group of actions within the AEM framework.
    /// For adapting the Observable design pattern, this could be an Observer representative.
    /// </summary>
    [Serializable]
    public class SinkDescriptor : AbstractDescriptor
    {
        /// <summary>
        /// A sink is identified by name alone.
        /// </summary>
        public SinkDescriptor(string name)
            : base(name)
        {
        }
    }
}
