namespace ATI.ACE.NEWAEM.Foundation
{
    /// <summary>
    /// Reason for a binding Change
    /// </summary>
    public enum ChangeRootCause
    {
        /// <summary>
        /// Based on the user's request
        /// </summary>
        User,

        /// <summary>
        /// Based on the removal of a source
        /// </summary>
        ActionRemoval,

        /// <summary>
        /// Based on the removal of an event
        /// </summary>
        EventRemoval
    }
}
