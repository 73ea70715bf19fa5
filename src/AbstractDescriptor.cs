using System;
using ATI.ACE.NEWAEM.Foundation;

namespace ATI.ACE.NEWAEM.Foundation
{
    /// <summary>
    /// Describes an entity in the AEM framework.
    /// </summary>
    [Serializable]
    public abstract class AbstractDescriptor
    {
        /// <summary>
        /// Holds the entity name; derived descriptors may override Name and ignore this field.
        /// </summary>
        protected string Name_;

        /// <summary>
        /// Gets the name of the entity.
        /// </summary>
        public virtual string Name { get { return Name_; }}

        /// <summary>
        /// The name is stored as given; null and empty names are not rejected here.
        /// </summary>
        public AbstractDescriptor(string name)
        {
            Name_ = name;
        }
    }
}
