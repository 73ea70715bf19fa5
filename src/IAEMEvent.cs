using System;

namespace ATI.ACE.NEWAEM.Foundation
{
    /// <summary>
    /// Interface for the AEM events framwork. All events should inherit from this interface
    /// </summary>
    public interface IAEMEvent
    {
        /// <summary>
        /// Read-only property that indicates when the event occurr.
        /// </summary>
        System.DateTime Time { get; }

        /// <summary>
        /// Read-only property that indicates a string name for the event. Can be used as lookup value.
        /// </summary>
        string Name { get;}
    }
}
