/*
 * Base for the map domain events. It is a MediatR notification and always carries a context
 * dictionary that cannot be null.
 */
using MediatR;
using System;
using System.Collections.Generic;

namespace Ixdalin.Map.Domain.Events
{
    public abstract class MapDomainEvent : INotification
    {
        public IDictionary<string, string> Context;

        protected MapDomainEvent(IDictionary<string, string> context)
        {
            Context = context ?? throw new ArgumentNullException(nameof(context));
        }
    }
}
