/*
 * Events about a single scene node: added, modified and removed. Each passes its context to
 * MapDomainEvent and carries the affected node.
 */
using Ixdalin.Map.Domain.AggregatesModel.SceneAggregate;
using System.Collections.Generic;

namespace Ixdalin.Map.Domain.Events
{
    public abstract class SceneNodeDomainEvent : MapDomainEvent
    {
        /// <summary>
        /// Scene sets this to the node it added, changed or removed.
        /// </summary>
        public SceneNode SceneNode { get; set; }

        protected SceneNodeDomainEvent(IDictionary<string, string> context)
            : base(context)
        { }
    }

    public class SceneNodeAddedDomainEvent : SceneNodeDomainEvent
    {
        public SceneNodeAddedDomainEvent(IDictionary<string, string> context)
            : base(context)
        { }
    }

    public class SceneNodeModifiedDomainEvent : SceneNodeDomainEvent
    {
        public SceneNodeModifiedDomainEvent(IDictionary<string, string> context)
            : base(context)
        { }
    }

    public class SceneNodeRemovedDomainEvent : SceneNodeDomainEvent
    {
        public SceneNodeRemovedDomainEvent(IDictionary<string, string> context)
            : base(context)
        { }
    }
}
