namespace ATI.ACE.NEWAEM.Foundation
{
    /// <summary>
    /// To be used as sources and actions visibility level
    /// </summary>
    public enum VisibilityLevel
    {
        /// <summary>
        /// Private items are what PrivateEvent and PrivateAction register.
        /// </summary>
        Private,
        /// <summary>
        /// The other level, alongside Private.
        /// </summary>
        Public
    }
}
