using System;
using System.Runtime.Serialization;

namespace ATI.ACE.NEWAEM.Foundation
{
    /// <summary>
    /// Indicates a AEM excpetion
    /// </summary>
    [Serializable]
    public class AEMException : Exception, ISerializable
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public AEMException()
        {
        }

        /// <summary>
        /// Constructor with message specified
        /// </summary>
        /// <param name="message"></param>
        public AEMException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Constructor with message and InnerException specified
        /// </summary>
        /// <param name="message"></param>
        /// <param name="innerException"></param>
        public AEMException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Deserialization constructor
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public AEMException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Adds no fields of its own; delegating keeps the base exception state when the exception
        /// is serialized across a remote call.
        /// </summary>
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Needed so remoting clients receive the message and inner exception intact.
            base.GetObjectData(info, context);
        }
    }
}
