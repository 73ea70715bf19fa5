/*
 * Unit tests for Foundation value types and helpers that need no published Event Manager. They
 * cover binding identity and copying, descriptor rendering, the source state changer, event lookup
 * in EventsCollection, the writable data change watcher, the AEMException serialization round trip
 * and RemoteActionAdapter dispatch. Each test builds its own objects, so none depends on another
 * test.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using ATI.ACE.NEWAEM.Foundation;
using Xunit;

namespace ATI.ACE.NEWAEM.Foundation.Tests
{
    /// <summary>
    /// Event descriptor with the fixed name "Evt", so it renders as "&lt;source&gt;.Evt".
    /// PrivateEventTests uses it too.
    /// </summary>
    [Serializable]
    internal sealed class NamedEvent : EventDescriptor
    {
        public NamedEvent(string sourceName) : base(sourceName) { }
        protected override string GetName() { return "Evt"; }
    }

    public class FoundationTests
    {
        /// <summary>
        /// Minimal BaseAEMEvent subclass that only passes its name through, so EventsCollection has
        /// named events for TryGetEvent to match.
        /// </summary>
        private sealed class TestEvent : BaseAEMEvent
        {
            public TestEvent(string name) : base(name) { }
        }

        [Fact]
        public void BindingIdentityGoesByTheFourNames()
        {
            // The four name properties must come back in sink, action, source, event order from
            // the two descriptors.
            BindingDescriptor binding = new BindingDescriptor(new ActionDescriptor("Sink", "Act"), new NamedEvent("Src"), true);
            Assert.Equal(new[] { "Sink", "Act", "Src", "Evt" }, new[] { binding.SinkName, binding.ActionName, binding.SourceName, binding.EventName });

            // Enabled is changed here and other is built with a different flag argument, so
            // passing Equals and GetHashCode shows that neither flag takes part in identity.
            binding.Enabled = false;
            BindingDescriptor other = new BindingDescriptor("Sink", "Act", "Src", "Evt", false);
            Assert.True(binding.Equals(other));
            Assert.Equal(binding.GetHashCode(), other.GetHashCode());
            // A difference in the event name alone is enough to break equality.
            Assert.False(binding.Equals(new BindingDescriptor("Sink", "Act", "Src", "Other", true)));

            BindingDescriptor copy = new BindingDescriptor(binding);
            Assert.True(copy.Enabled);
            Assert.True(copy.Public);
            Assert.True(copy.Equals(binding));
        }

        [Fact]
        public void DescriptorsRenderAsOwnerDotName()
        {
            Assert.Equal("Sink.Act", new ActionDescriptor("Sink", "Act").ToString());
            NamedEvent evt = new NamedEvent("Src");
            Assert.Equal("Evt", evt.Name);
            Assert.Equal("Src.Evt", evt.ToString());
        }

        [Fact]
        public void SourceStateChangerSetsEnabled()
        {
            SourceDescriptor.SourceStateChanger changer;
            // A new source starts enabled, and the changer handed out by the constructor is how
            // its Enabled value is changed afterwards.
            SourceDescriptor source = new SourceDescriptor("Src", out changer);
            Assert.True(source.Enabled);
            changer.Enabled = false;
            Assert.False(source.Enabled);
        }

        [Fact]
        public void EventsCollectionFindsEventByName()
        {
            EventsCollection events = new EventsCollection();
            // This item's args are not an AEM event, so TryGetEvent must pass over it while
            // searching.
            events.Events.Add(new EventsCollectionItem(this, EventArgs.Empty));
            events.Events.Add(new EventsCollectionItem(this, new TestEvent("A")));
            TestEvent b = new TestEvent("B");
            events.Events.Add(new EventsCollectionItem(this, b));

            IAEMEvent found = events.TryGetEvent("B");
            Assert.Same(b, found);
            Assert.Equal("B", found.Name);
            Assert.Equal(b.Time, found.Time);
            // A name with no match gives null rather than an exception.
            Assert.Null(events.TryGetEvent("C"));
        }

        [Fact]
        public void WritableWatcherCopiesAndChanges()
        {
            // A fresh watcher starts at Version -1 and synchronized, and it reports the policy of
            // the AEMDataChangeWatcher it wraps.
            WritableDataChangeWatcher watcher = new WritableDataChangeWatcher(new AEMDataChangeWatcher(SynchronizationPolicy.AllowsOnlyReadCalls));
            Assert.Equal(-1, watcher.Version);
            Assert.True(watcher.IsSynchronized);
            Assert.Equal(SynchronizationPolicy.AllowsOnlyReadCalls, watcher.Policy);

            watcher.SetVersion(5);
            // The assert pins this return value of false as well as the new unsynchronized state
            // checked below.
            Assert.False(watcher.SetSynchronized(false));
            Assert.Equal(5, watcher.Version);
            Assert.False(watcher.IsSynchronized);
        }

        [Fact]
        public void AEMExceptionSurvivesSerialization()
        {
            BinaryFormatter formatter = new BinaryFormatter();
            MemoryStream stream = new MemoryStream();
            formatter.Serialize(stream, new AEMException("outer", new InvalidOperationException("inner")));
            // The stream must be rewound, or Deserialize would start reading at its end.
            stream.Position = 0;

            // The round trip checks that the deserialized copy keeps both the outer message and
            // the inner exception's type and message.
            AEMException copy = (AEMException)formatter.Deserialize(stream);
            Assert.Equal("outer", copy.Message);
            Assert.IsType<InvalidOperationException>(copy.InnerException);
            Assert.Equal("inner", copy.InnerException.Message);
        }

        [Fact]
        public void RemoteActionAdapterRunsTheWrappedHandler()
        {
            object seenSender = null;
            EventArgs seenArgs = null;
            // The handler records its arguments, so the test can check that Action passes the same
            // sender and args instances through.
            RemoteActionAdapter adapter = new RemoteActionAdapter((s, e) => { seenSender = s; seenArgs = e; });
            EventArgs args = new EventArgs();

            adapter.Action(this, args);
            Assert.Same(this, seenSender);
            Assert.Same(args, seenArgs);
        }
    }
}
