/*
 * Domain exception that Scene throws for a child scene or scene node added twice, with the three
 * usual Exception constructors.
 */
using System;

namespace Ixdalin.Map.Domain.Exceptions
{
    public class MapDomainException : Exception
    {
        public MapDomainException()
        { }

        public MapDomainException(string message)
            : base(message)
        { }

        public MapDomainException(string message, Exception innerException)
            : base(message, innerException)
        { }
    }
}
