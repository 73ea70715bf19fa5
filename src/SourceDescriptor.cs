using System;

namespace ATI.ACE.NEWAEM.Foundation
{
    /// <summary>
    /// <para>
    /// An identifier for a group of events within the AEM framework. 
    /// For adapting the Observable design pattern, this could be in Observable representative.</para>
    /// </summary>
    [Serializable]
    public class SourceDescriptor : AbstractDescriptor
    {
        /// <summary>
        /// Fixed at construction.
        /// </summary>
        private bool IsFactory_;
        /// <summary>
        /// Changed after construction only through a SourceStateChanger.
        /// </summary>
        private bool Enabled_;

        /// <summary>
        /// Gets a value indicating whether this is a factory source
        /// </summary>
        public bool IsFactory { get { return IsFactory_; } }

        /// <summary>
        /// Gets a value indicating whether this source is enabled
        /// </summary>
        public bool Enabled { get { return Enabled_; } }

        /// <summary>
        /// Hands out the only changer for this descriptor; the other constructors create none,
        /// leaving Enabled fixed.
        /// </summary>
        public SourceDescriptor(string name, bool isFactry, bool enabled, out SourceStateChanger stateChanger)
            : base(name)
        {
            IsFactory_ = isFactry;
            Enabled_ = enabled;

            // The changer holds a reference to this descriptor, so setting Enabled through it
            // changes this object.
            stateChanger = new SourceStateChanger(this);
        }

        /// <summary>
        /// Defaults to a non-factory source that starts enabled, with no state changer.
        /// </summary>
        public SourceDescriptor(string name)
            : this(name, false, true)
        {
        }

        /// <summary>
        /// Creates no SourceStateChanger, so Enabled cannot change afterwards.
        /// </summary>
        public SourceDescriptor(string name, bool isFactry, bool enabled)
            : base(name)
        {
            IsFactory_ = isFactry;
            Enabled_ = enabled;
        }

        /// <summary>
        /// Non-factory, enabled source that also returns a changer.
        /// </summary>
        public SourceDescriptor(string name, out SourceStateChanger stateChanger)
            : this(name, false, true, out stateChanger)
        {
        }


        /// <summary>
        /// This is an access class, that allows the source object, only when owning this descriptor, to determine its status.
        /// </summary>
        public sealed class SourceStateChanger
        {
            /// <summary>
            /// The descriptor whose Enabled flag this changer sets.
            /// </summary>
            private SourceDescriptor SourceDescriptor_;

            /// <summary>
            /// Internal, so only SourceDescriptor within this assembly can create a changer.
            /// </summary>
            internal SourceStateChanger(SourceDescriptor sourceDescriptor)
            {
                SourceDescriptor_ = sourceDescriptor;
            }

            /// <summary>
            /// Write-only; read the state from SourceDescriptor.Enabled.
            /// </summary>
            public bool Enabled
            {
                set { SourceDescriptor_.Enabled_ = value; }
            }
        }
    }
}
