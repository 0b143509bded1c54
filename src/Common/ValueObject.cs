/*
 * Base for value objects. Subclasses yield their atomic values in a fixed order, and equality and
 * hashing compare those sequences item by item.
 */
using System.Collections.Generic;
using System.Linq;

namespace Ixdalin.Map.Domain.Common
{
    public abstract class ValueObject
    {
        #region implementation

        protected abstract IEnumerable<object> GetAtomicValues();

        /// <summary>
        /// When exactly one side is null the result is false. When both are null, left == null
        /// returns true.
        /// </summary>
        protected static bool EqualOperator(ValueObject left, ValueObject right)
        {
            if (left is null ^ right is null)
            {
                return false;
            }
            return left == null || left.Equals(right);
        }

        protected static bool NotEqualOperator(ValueObject left, ValueObject right)
        {
            return !(EqualOperator(left, right));
        }

        public override bool Equals(object obj)
        {
            // Objects of different runtime types are never equal, even if their values match.
            if (obj == null || obj.GetType() != GetType())
            {
                return false;
            }

            var other = (ValueObject)obj;

            var thisValues = GetAtomicValues().GetEnumerator();
            var otherValues = other.GetAtomicValues().GetEnumerator();
            var thisHasValue = false;
            // thisHasValue records whether this sequence ran out first. Each pair fails if only
            // one item is null or the items are not Equals.
            while ((thisHasValue = thisValues.MoveNext()) && otherValues.MoveNext())
            {
                if (thisValues.Current is null ^ otherValues.Current is null)
                {
                    return false;
                }

                if (thisValues.Current != null && !thisValues.Current.Equals(otherValues.Current))
                {
                    return false;
                }
            }


            // Equal only when both sequences end together; for example, (1,2) against (1,2,3) is
            // false.
            return !thisHasValue && !otherValues.MoveNext();
        }

        /// <summary>
        /// The hash is the XOR of the item hashes, so Point(1,2) and Point(2,1) both hash to 1^2 =
        /// 3. Aggregate without a seed throws on an empty sequence.
        /// </summary>
        public override int GetHashCode()
        {
            return GetAtomicValues()
                .Select(x => x != null ? x.GetHashCode() : 0)
                .Aggregate((x, y) => x ^ y);
        }

        // Other utilility methods

        public ValueObject GetCopy()
        {
            // MemberwiseClone makes a shallow copy, so reference-typed members are shared with the
            // original.
            return MemberwiseClone() as ValueObject;
        }

        #endregion
    }
}
