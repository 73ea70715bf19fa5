// Stand-in for Communications of the ATI.ACE.LOG.Foundation library, which is not available
// here: objects are published and looked up within this process only.
using System.Collections.Generic;

namespace ATI.ACE.LOG.Foundation
{
    /// <summary>
    /// Publishes objects under a key and connects to them by that key.
    /// </summary>
    public static class Communications
    {
        private static readonly Dictionary<string, object> Published_ = new Dictionary<string, object>();

        /// <summary>
        /// Publishes an object under the given key, replacing any object published there before.
        /// </summary>
        public static void PublishObject(string publishKey, object obj)
        {
            Published_[publishKey] = obj;
        }

        /// <summary>
        /// Returns the object published under the given key, or null where none is.
        /// </summary>
        public static object ConnectToObject(string publishKey)
        {
            object obj;
            Published_.TryGetValue(publishKey, out obj);
            return obj;
        }
    }
}
