using System;
using ATI.ACE.NEWAEM.Foundation;

namespace ATI.ACE.NEWAEM.Foundation
{
    /// <defmd>
    /// An identifier for a group of actions within the AEM framework.
    /// For adapting the Observable design pattern, this could be an Observer representative.
    /// </defmd>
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
