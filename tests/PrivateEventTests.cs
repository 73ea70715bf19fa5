/*
 * Integration tests of PrivateEvent and PrivateAction against an in-process EventManager published
 * under "AEM". xUnit creates a new instance of the class for each test, so the constructor gives
 * every test a fresh, empty manager. One test publishes null in its place, and the next test's
 * constructor overwrites it.
 */
using ATI.ACE.LOG.Foundation;
using ATI.ACE.NEWAEM.Foundation;
using Xunit;

namespace ATI.ACE.NEWAEM.Foundation.Tests
{
    /// <summary>
    /// Every test here publishes under "AEM", so they stay in one class and do not run in parallel.
    /// </summary>
    public class PrivateEventTests
    {
        private readonly EventManager Manager_ = new EventManager();

        public PrivateEventTests()
        {
            Communications.PublishObject("AEM", Manager_);
        }

        private bool AreBound(PrivateAction action, PrivateEvent privateEvent)
        {
            // The manager knows a private event by its Id, not by its descriptor's name.
            return Manager_.AreBound(action.ActionDescriptor.SinkName, action.ActionDescriptor.Name, privateEvent.EventDescriptor.SourceName, privateEvent.Id);
        }

        [Fact]
        public void PrivateEventsGetDistinctIds()
        {
            // Both events share source "Src", yet each must get its own non-empty Id.
            PrivateEvent fromDescriptor = new PrivateEvent(new NamedEvent("Src"));
            PrivateEvent created = new PrivateEvent("Src", "Created");

            Assert.Equal("Src.Evt", fromDescriptor.EventDescriptor.ToString());
            Assert.Equal("Src.Created", created.EventDescriptor.ToString());
            Assert.False(string.IsNullOrEmpty(fromDescriptor.Id));
            Assert.NotEqual(fromDescriptor.Id, created.Id);
        }

        [Fact]
        public void BindAndUnbindFromEitherSide()
        {
            PrivateEvent privateEvent = new PrivateEvent("Src", "Evt");
            PrivateAction action = new PrivateAction((s, e) => { });

            // Binding from one side and unbinding from the other, and then the reverse, must both
            // reach the same binding.
            privateEvent.Bind(action);
            Assert.True(AreBound(action, privateEvent));
            action.Unbind(privateEvent);
            Assert.False(AreBound(action, privateEvent));

            action.Bind(privateEvent);
            Assert.True(AreBound(action, privateEvent));
            privateEvent.Unbind(action);
            Assert.False(AreBound(action, privateEvent));
        }

        [Fact]
        public void DeleteDropsBindingsAndRegistration()
        {
            PrivateEvent first = new PrivateEvent("Src", "First");
            PrivateEvent second = new PrivateEvent("Src", "Second");
            PrivateAction action = new PrivateAction((s, e) => { });
            action.Bind(first);
            action.Bind(second);

            // Deleting first drops only its own binding, and second stays bound. A new Bind to
            // first throws because first is no longer registered.
            first.Delete();
            Assert.False(AreBound(action, first));
            Assert.True(AreBound(action, second));
            Assert.Throws<AEMException>(() => action.Bind(first));

            // Deleting the action drops its remaining binding and its registration, so binding
            // from the event side now throws as well.
            action.Delete();
            Assert.False(AreBound(action, second));
            Assert.Throws<AEMException>(() => second.Bind(action));
        }

        [Fact]
        public void NoEventManagerPublished()
        {
            // With null published under the key, both constructors fail with AEMException.
            Communications.PublishObject("AEM", null);
            AEMException e = Assert.Throws<AEMException>(() => new PrivateEvent("Src", "Evt"));
            Assert.Equal("Unable to connect to Event Manager.", e.Message);
            Assert.Throws<AEMException>(() => new PrivateAction((s, ev) => { }));
        }
    }
}
