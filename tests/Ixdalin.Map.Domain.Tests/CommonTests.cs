/*
 * Checks OperationResult's success and failure rules and the value equality of Point and
 * ValueObject. Each test builds its values inline and shares no state. The nested Path type gives
 * ValueObject a variable number of atomic values.
 */
using Ixdalin.Map.Domain.AggregatesModel.SceneAggregate;
using Ixdalin.Map.Domain.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Xunit;

namespace Ixdalin.Map.Domain.Tests
{
    public class CommonTests
    {
        [Fact]
        public void OperationResultReportsSuccessAndFailure()
        {
            var success = OperationResult.SuccessResult;
            Assert.True(success.Success);
            // SuccessResult hands out a new instance on each access, so changing one result can't
            // affect another.
            Assert.NotSame(success, OperationResult.SuccessResult);

            var exception = new Exception("gone");
            var failure = OperationResult.FailureResult(HttpStatusCode.NotFound, exception);
            Assert.False(failure.Success);
            Assert.Equal(404, failure.ErrorCode);
            Assert.Same(exception, failure.Exception);

            var message = OperationResult.FailureResult(HttpStatusCode.InternalServerError, "broken");
            Assert.False(message.Success);
            // The message overload wraps the text in an Exception, and ErrorCode holds the
            // status's number.
            Assert.Equal(("broken", 500), (message.Exception.Message, message.ErrorCode));
        }

        [Fact]
        public void OperationResultRefusesCodesBelow400AndNeedsA2xxCodeWithoutException()
        {
            // Found is 302, which is below 400, so FailureResult refuses it.
            Assert.Throws<ArgumentOutOfRangeException>(() => OperationResult.FailureResult(HttpStatusCode.Found, "moved"));
            // Success needs both a 2xx code and no exception: 204 with an exception fails, 301
            // alone fails, and 204 alone passes.
            Assert.False(new OperationResult { ErrorCode = 204, Exception = new Exception() }.Success);
            Assert.False(new OperationResult { ErrorCode = 301 }.Success);
            Assert.True(new OperationResult { ErrorCode = 204 }.Success);
        }

        [Fact]
        public void PointComparesByValue()
        {
            var point = new Point { X = 1, Y = 2 };
            var same = new Point { X = 1, Y = 2 };

            Assert.Equal(point, same);
            Assert.Equal(point.GetHashCode(), same.GetHashCode());
            Assert.Equal(point, point.GetCopy());
        }

        [Fact]
        public void PointDiffersInEitherValueHashesByXorAndCopiesSeparately()
        {
            var point = new Point { X = 1, Y = 2 };

            Assert.NotEqual(point, new Point { X = 9, Y = 2 });
            Assert.NotEqual(point, new Point { X = 1, Y = 9 });
            // X = 1 and Y = 2 hash to 1 XOR 2 = 3.
            Assert.Equal(3, point.GetHashCode());

            // Changing the copy's X leaves the source at 1, so GetCopy returns a separate object.
            var copy = (Point)point.GetCopy();
            copy.X = 5;
            Assert.Equal(1, point.X);
        }

        private class Path : ValueObject
        {
            public int[] Steps { get; set; }

            protected override IEnumerable<object> GetAtomicValues()
            {
                return this.Steps.Cast<object>();
            }
        }

        [Fact]
        public void ValueObjectWithOneMoreValueIsNotEqual()
        {
            var longer = new Path { Steps = new[] { 1, 2, 3 } };
            var shorter = new Path { Steps = new[] { 1, 2 } };

            // Three values against two must differ in both directions, so the comparison can't
            // stop at the end of the shorter sequence.
            Assert.False(longer.Equals(shorter));
            Assert.False(shorter.Equals(longer));
        }
    }
}
