/*
 * Checks that each Scene operation changes the aggregate and queues the matching domain event, and
 * that refused or missed operations queue none. AssertQueued compares the exact event types in
 * order. It then checks that each event carries the expected object and the very context
 * dictionary the test passed. Nodes get their Ids by hand after adding, since update and remove
 * find them by Id. A final test makes each event type refuse a null context.
 */
using Ixdalin.Map.Domain.AggregatesModel.SceneAggregate;
using Ixdalin.Map.Domain.Events;
using Ixdalin.Map.Domain.Exceptions;
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Ixdalin.Map.Domain.Tests
{
    public class SceneTests
    {
        /// <summary>
        /// There is one dictionary per test instance. AssertQueued checks that events hold this
        /// same instance, not a copy.
        /// </summary>
        private readonly IDictionary<string, string> context = new Dictionary<string, string> { { "user", "ana" } };

        private static Dictionary<string, string> Props(string value)
        {
            return new Dictionary<string, string> { { "color", value } };
        }

        /// <summary>
        /// carriedBy pulls the scene, node or image out of an event, so one helper serves all three
        /// event families. The event types must match in count and order.
        /// </summary>
        private void AssertQueued(Scene scene, object carried, Func<MapDomainEvent, object> carriedBy, params Type[] types)
        {
            Assert.Equal(types, scene.DomainEvents.Select(e => e.GetType()));
            Assert.All(scene.DomainEvents.Cast<MapDomainEvent>(), e =>
            {
                Assert.Same(carried, carriedBy(e));
                Assert.Same(this.context, e.Context);
            });
        }

        [Fact]
        public void NewUpdateAndRemoveSceneQueueEventsCarryingTheScene()
        {
            var scene = new Scene();

            scene.NewScene(this.context);
            scene.UpdateScene("Hall", "Ground floor", 7, true, "north", this.context);
            scene.RemoveScene(this.context);

            // UpdateScene's arguments map in order onto Name, Description, ParentId, IsHome and
            // DivisionId.
            Assert.Equal(("Hall", "Ground floor", (int?)7, true, "north"), (scene.Name, scene.Description, scene.ParentId, scene.IsHome, scene.DivisionId));
            this.AssertQueued(scene, scene, e => ((SceneDomainEvent)e).Scene,
                typeof(SceneAddedDomainEvent), typeof(SceneModifiedDomainEvent), typeof(SceneRemovedDomainEvent));
        }

        [Fact]
        public void AddChildSceneAddsItAndQueuesEventCarryingTheChild()
        {
            var scene = new Scene();
            var child = new Scene { Name = "Room" };

            Assert.Same(child, scene.AddChildScene(child, this.context));

            Assert.Same(child, Assert.Single(scene.Scenes));
            // AddChildScene returns the child it was given, and the queued event carries the
            // child, not the parent.
            Assert.Same(child, Assert.IsType<SceneAddedDomainEvent>(Assert.Single(scene.DomainEvents)).Scene);
        }

        [Fact]
        public void SameChildTwiceThrowsAndQueuesNoSecondEvent()
        {
            var scene = new Scene();
            var child = new Scene();
            scene.AddChildScene(child, this.context);

            // The repeat throws before changing anything, leaving one child and one event.
            Assert.Throws<MapDomainException>(() => scene.AddChildScene(child, this.context));

            Assert.Single(scene.Scenes);
            Assert.Single(scene.DomainEvents);
        }

        [Fact]
        public void AddUpdateAndRemoveSceneNodeQueueTheirEvents()
        {
            var scene = new Scene();

            var node = scene.AddSceneNode("mn", "m", "Lamp", "desk", Props("red"), this.context);
            // Update and remove below look the node up by this Id.
            node.Id = 1;
            scene.UpdateSceneNode(1, "Lamp 2", "shelf", Props("blue"), this.context);
            var removed = scene.RemoveSceneNode(1, this.context);

            Assert.Same(node, removed);
            Assert.Empty(scene.SceneNodes);
            // Update replaces the name, description and properties in place but keeps ModuleNodeId
            // and ModuleId.
            Assert.Equal(("mn", "m", "Lamp 2", "shelf", "blue"), (node.ModuleNodeId, node.ModuleId, node.Name, node.Description, node.Properties["color"]));
            this.AssertQueued(scene, node, e => ((SceneNodeDomainEvent)e).SceneNode,
                typeof(SceneNodeAddedDomainEvent), typeof(SceneNodeModifiedDomainEvent), typeof(SceneNodeRemovedDomainEvent));
        }

        [Fact]
        public void SceneNodeOperationsActOnTheNodeWithTheGivenId()
        {
            var scene = new Scene();
            var first = scene.AddSceneNode("a", "m", "First", null, null, this.context);
            var second = scene.AddSceneNode("b", "m", "Second", null, null, this.context);
            first.Id = 1;
            second.Id = 2;

            // With two nodes, Id 2 picks only the second; the first keeps its name.
            Assert.Same(second, scene.UpdateSceneNode(2, "Changed", null, null, this.context));
            Assert.Equal(("First", "Changed"), (first.Name, second.Name));
            Assert.Same(first, scene.RemoveSceneNode(1, this.context));
            Assert.Same(second, Assert.Single(scene.SceneNodes));

            var queued = scene.DomainEvents.Count;
            // "b" is already the second node's ModuleNodeId, so the add is refused. An unknown Id
            // makes update throw but makes remove return null. None of the three queue an event.
            Assert.Throws<MapDomainException>(() => scene.AddSceneNode("b", "m", "Again", null, null, this.context));
            Assert.Throws<InvalidOperationException>(() => scene.UpdateSceneNode(9, "x", null, null, this.context));
            Assert.Null(scene.RemoveSceneNode(9, this.context));
            Assert.Equal(queued, scene.DomainEvents.Count);
        }

        [Fact]
        public void SceneNodePropertiesAreKeptAsJson()
        {
            var node = new SceneNode();
            Assert.Empty(node.Properties);

            node.Properties = Props("red");
            // A change made through the returned dictionary isn't kept: the value read back is
            // still red.
            node.Properties["color"] = "changed";
            Assert.Equal(Props("red"), node.Properties);

            // Null is read back as empty, just as a new node starts with no properties.
            node.Properties = null;
            Assert.Empty(node.Properties);
        }

        [Fact]
        public void AddUpdateAndRemoveSceneImage()
        {
            var scene = new Scene { Id = 5 };

            var image = scene.AddSceneImage("image/png", new byte[] { 1 }, "a.png", this.context);
            // The image takes SceneId from the scene's Id, 5, and links back to the scene object
            // itself.
            Assert.Equal(5, image.SceneId);
            Assert.Same(scene, image.Scene);

            Assert.Same(image, scene.UpdateSceneImage("image/jpeg", new byte[] { 2 }, "b.jpg", this.context));
            // Update changes the same image object in place, so the earlier reference sees the new
            // values.
            Assert.Equal(("image/jpeg", "b.jpg", (byte)2), (image.ContentType, image.FileName, image.Image[0]));

            scene.RemoveSceneImage(this.context);
            Assert.Null(scene.SceneImage);
            this.AssertQueued(scene, image, e => ((SceneImageDomainEvent)e).SceneImage,
                typeof(SceneImageAddedDomainEvent), typeof(SceneImageModifiedDomainEvent), typeof(SceneImageRemovedDomainEvent));
        }

        [Fact]
        public void AddSceneImageReplacesTheCurrentOneWhichRemoveStillCarries()
        {
            var scene = new Scene();
            var first = scene.AddSceneImage("image/png", new byte[] { 1 }, "a.png", this.context);
            // A second add makes a new image and replaces the first rather than failing.
            var second = scene.AddSceneImage("image/png", new byte[] { 2 }, "b.png", this.context);

            Assert.NotSame(first, second);
            Assert.Same(second, scene.SceneImage);

            scene.RemoveSceneImage(this.context);
            Assert.Null(scene.SceneImage);
            // The removed event still carries the image that was removed, though SceneImage is now
            // null.
            Assert.Same(second, Assert.IsType<SceneImageRemovedDomainEvent>(scene.DomainEvents.Last()).SceneImage);
        }

        [Fact]
        public void EveryDomainEventRefusesANullContext()
        {
            var constructors = new Func<MapDomainEvent>[]
            {
                () => new SceneAddedDomainEvent(null),
                () => new SceneModifiedDomainEvent(null),
                () => new SceneRemovedDomainEvent(null),
                () => new SceneNodeAddedDomainEvent(null),
                () => new SceneNodeModifiedDomainEvent(null),
                () => new SceneNodeRemovedDomainEvent(null),
                () => new SceneImageAddedDomainEvent(null),
                () => new SceneImageModifiedDomainEvent(null),
                () => new SceneImageRemovedDomainEvent(null),
            };

            // All nine event types throw ArgumentNullException for a null context.
            Assert.All(constructors, create => Assert.Throws<ArgumentNullException>(() => create()));
        }
    }
}
