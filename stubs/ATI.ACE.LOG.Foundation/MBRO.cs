// Stand-in for MBRO of the ATI.ACE.LOG.Foundation library, which is not available here.
using System;

namespace ATI.ACE.LOG.Foundation
{
    /// <summary>
    /// Base class for objects that are handed across a remoting boundary by reference.
    /// </summary>
    public class MBRO : MarshalByRefObject
    {
    }
}
