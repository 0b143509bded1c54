/*
 * Scene is an aggregate root holding its own fields, child scenes, scene nodes and at most one
 * image. Each mutating method changes that state first and then passes a matching event, built
 * with the caller's context dictionary, to AddDomainEvent. The context must not be null, because
 * the MapDomainEvent constructor throws ArgumentNullException. NewScene and RemoveScene change no
 * state and only raise their event. Child scenes and scene nodes are checked for duplicates before
 * they are added, so a rejected add throws before any event is created.
 */
using Ixdalin.Map.Domain.Common;
using Ixdalin.Map.Domain.Events;
using Ixdalin.Map.Domain.Exceptions;
using System.Collections.Generic;
using System.Linq;

namespace Ixdalin.Map.Domain.AggregatesModel.SceneAggregate
{
    public class Scene : Entity, IAggregateRoot
    {
        /// <summary>
        /// Both collections start empty, so Contains, Any and Add work on a newly built Scene
        /// without a null check.
        /// </summary>
        public Scene()
        {
            SceneNodes = new List<SceneNode>();
            Scenes = new List<Scene>();
        }

        public string Name { get; set; }

        public string Description { get; set; }

        public string DivisionId { get; set; }

        public SceneImage SceneImage { get; set; }

        public bool IsHome { get; set; }

        public ICollection<SceneNode> SceneNodes { get; set; }

        /// <summary>
        /// UpdateScene sets only ParentId and leaves Parent as it is.
        /// </summary>
        public int? ParentId { get; set; }
        
        public Scene Parent { get; set; }

        public ICollection<Scene> Scenes { get; set; }

        public void NewScene(IDictionary<string, string> context)
        {
            this.AddDomainEvent(new SceneAddedDomainEvent(context){Scene = this});
        }

        /// <summary>
        /// The duplicate test uses Contains on Scenes. The event carries the child scene, not this
        /// one, and the child's ParentId is not set here.
        /// </summary>
        public Scene AddChildScene(Scene scene, IDictionary<string, string> context)
        {
            if (Scenes.Contains(scene))
                throw new MapDomainException($"Scene is already a child of this scene");

            Scenes.Add(scene);
            this.AddDomainEvent(new SceneAddedDomainEvent(context) { Scene = scene });

            return scene;
        }

        /// <summary>
        /// All five fields are overwritten, null values included, and then one modified event is
        /// raised.
        /// </summary>
        public void UpdateScene(string name, string description, int? parentId, bool isHome, string divisionId, IDictionary<string, string> context)
        {
            this.Name = name;
            this.Description = description;
            this.ParentId = parentId;
            this.IsHome = isHome;
            this.DivisionId = divisionId;

            this.AddDomainEvent(new SceneModifiedDomainEvent(context){Scene = this});
        }

        public void RemoveScene(IDictionary<string, string> context)
        {
            this.AddDomainEvent(new SceneRemovedDomainEvent(context){Scene = this});
        }

        /// <summary>
        /// A new node is built from the arguments and checked against the existing nodes before it
        /// is added. A node with the same ModuleNodeId and ModuleId is a duplicate: it throws and
        /// queues no event.
        /// </summary>
        public SceneNode AddSceneNode(string moduleNodeId, string moduleId, string name, string description, IDictionary<string, string> properties, IDictionary<string, string> context)
        {
            var sceneNode = new SceneNode { ModuleNodeId = moduleNodeId, ModuleId = moduleId, Name = name, Description = description, Properties = properties };
            if (this.SceneNodes.Any(x => x.ModuleNodeId == sceneNode.ModuleNodeId && x.ModuleId == sceneNode.ModuleId))
                throw new MapDomainException($"SceneNode is already a child of this scene");

            this.SceneNodes.Add(sceneNode);

            this.AddDomainEvent(new SceneNodeAddedDomainEvent(context) { SceneNode = sceneNode });

            return sceneNode;
        }

        /// <summary>
        /// First throws InvalidOperationException when no node has this Id, while RemoveSceneNode
        /// returns null in that case. Properties goes through the node's setter, which serializes
        /// it, so null is stored as an empty dictionary.
        /// </summary>
        public SceneNode UpdateSceneNode(int sceneNodeId, string name, string description, IDictionary<string, string> properties, IDictionary<string, string> context)
        {
            var sceneNode = this.SceneNodes.First(x => x.Id == sceneNodeId);
            sceneNode.Name = name;
            sceneNode.Description = description;
            sceneNode.Properties = properties;

            this.AddDomainEvent(new SceneNodeModifiedDomainEvent(context) { SceneNode = sceneNode });

            return sceneNode;
        }

        /// <summary>
        /// A missing Id returns null and raises no event.
        /// </summary>
        public SceneNode RemoveSceneNode(int sceneNodeId, IDictionary<string, string> context)
        {
            var sceneNode = this.SceneNodes.FirstOrDefault(x => x.Id == sceneNodeId);

            if (sceneNode == null)
                return null;

            this.SceneNodes.Remove(sceneNode);

            this.AddDomainEvent(new SceneNodeRemovedDomainEvent(context) { SceneNode = sceneNode });

            return sceneNode;
        }

        /// <summary>
        /// Any existing image is replaced without a removed event. SceneId is copied from this.Id
        /// when the method runs.
        /// </summary>
        public SceneImage AddSceneImage(string contentType, byte[] imageContent, string fileName, IDictionary<string, string> context)
        {
            var sceneImage = new SceneImage { ContentType = contentType, Image = imageContent, Scene = this, SceneId = this.Id, FileName = fileName };
            this.SceneImage = sceneImage;

            this.AddDomainEvent(new SceneImageAddedDomainEvent(context) { SceneImage = sceneImage });

            return sceneImage;
        }

        /// <summary>
        /// Needs an existing SceneImage; if there is none, the first assignment throws
        /// NullReferenceException.
        /// </summary>
        public SceneImage UpdateSceneImage(string contentType, byte[] imageContent, string fileName, IDictionary<string, string> context)
        {
            this.SceneImage.ContentType = contentType;
            this.SceneImage.Image = imageContent;
            this.SceneImage.FileName = fileName;

            this.AddDomainEvent(new SceneImageModifiedDomainEvent(context) { SceneImage = this.SceneImage });

            return this.SceneImage;
        }

        /// <summary>
        /// The event is built before the field is cleared so that it carries the removed image; in
        /// the reverse order it would carry null.
        /// </summary>
        public void RemoveSceneImage(IDictionary<string, string> context)
        {
            this.AddDomainEvent(new SceneImageRemovedDomainEvent(context) { SceneImage = this.SceneImage });
            this.SceneImage = null;
        }
    }
}
