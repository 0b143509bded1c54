using MediatR;
using System.Collections.Generic;

namespace Ixdalin.Map.Domain.Common
{
    /// <summary>
    /// Base of the domain entities. The caller's repository sets Id; its unit of work publishes
    /// DomainEvents.
    /// </summary>
    public abstract class Entity
    {
        private readonly List<INotification> _domainEvents = new List<INotification>();

        public int Id { get; set; }

        /// <summary>
        /// The queued events, in the order they were added.
        /// </summary>
        public IReadOnlyCollection<INotification> DomainEvents => this._domainEvents.AsReadOnly();

        public void AddDomainEvent(INotification eventItem)
        {
            this._domainEvents.Add(eventItem);
        }
    }
}
