/*
 * Events about a scene's image: added, modified and removed. Each passes its context to
 * MapDomainEvent and carries the affected image.
 */
using Ixdalin.Map.Domain.AggregatesModel.SceneAggregate;
using System.Collections.Generic;

namespace Ixdalin.Map.Domain.Events
{
    public abstract class SceneImageDomainEvent : MapDomainEvent
    {
        /// <summary>
        /// Unlike SceneDomainEvent.Scene, this setter is public.
        /// </summary>
        public SceneImage SceneImage { get; set; }

        protected SceneImageDomainEvent(IDictionary<string, string> context)
            : base(context)
        { }
    }

    public class SceneImageAddedDomainEvent : SceneImageDomainEvent
    {
        public SceneImageAddedDomainEvent(IDictionary<string, string> context)
            : base(context)
        { }
    }

    public class SceneImageModifiedDomainEvent : SceneImageDomainEvent
    {
        public SceneImageModifiedDomainEvent(IDictionary<string, string> context)
            : base(context)
        { }
    }

    public class SceneImageRemovedDomainEvent : SceneImageDomainEvent
    {
        public SceneImageRemovedDomainEvent(IDictionary<string, string> context)
            : base(context)
        { }
    }
}
