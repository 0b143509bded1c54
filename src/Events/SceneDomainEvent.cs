/*
 * Events about a whole Scene: added, modified and removed. Each passes its context to
 * MapDomainEvent and carries the affected scene.
 */
using Ixdalin.Map.Domain.AggregatesModel.SceneAggregate;
using System.Collections.Generic;

namespace Ixdalin.Map.Domain.Events
{
    public abstract class SceneDomainEvent : MapDomainEvent
    {
        /// <summary>
        /// The setter is internal, so only this assembly, such as Scene's methods, can set the
        /// scene.
        /// </summary>
        public Scene Scene { get; internal set; }

        protected SceneDomainEvent(IDictionary<string, string> context)
            : base(context)
        { }
    }

    public class SceneAddedDomainEvent : SceneDomainEvent
    {
        public SceneAddedDomainEvent(IDictionary<string, string> context)
            : base(context)
        { }
    }

    public class SceneModifiedDomainEvent : SceneDomainEvent
   {
        public SceneModifiedDomainEvent(IDictionary<string, string> context)
            : base(context)
        { }
    }

    public class SceneRemovedDomainEvent : SceneDomainEvent
    {
        public SceneRemovedDomainEvent(IDictionary<string, string> context)
            : base(context)
        { }
    }
}
