/*
 * Value object holding two integer coordinates; ValueObject supplies equality and hashing from X
 * and then Y.
 */
using Ixdalin.Map.Domain.Common;
using System.Collections.Generic;

namespace Ixdalin.Map.Domain.AggregatesModel.SceneAggregate
{
    public class Point : ValueObject
    {
        public int X { get; set; }

        public int Y { get; set; }

        protected override IEnumerable<object> GetAtomicValues()
        {
            yield return X;
            yield return Y;
        }
    }
}
