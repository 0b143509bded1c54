/*
 * Carries the outcome of an operation as an HTTP-style status code and an optional exception, plus
 * a list of entities. Factory members build success and failure results.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Net;

namespace Ixdalin.Map.Domain.Common
{
    /// <summary>
    /// Result of any (Application or Service or Domain) process 
    /// </summary>
    public class OperationResult
    {
        public OperationResult()
        {
            Entities = new List<Entity>() ;
        }

        /// <summary>
        /// Success needs no exception and a code from 200 to 299. For example, 204 with no
        /// exception succeeds, and 200 with an exception fails.
        /// </summary>
        public bool Success=> Exception == null && ErrorCode >= 200 && ErrorCode < 300;

        [Required]
        public int ErrorCode { get; set; }

        public Exception Exception {get; set;}

        public List<Entity> Entities { get; }
        
        /// <summary>
        /// Each access builds a new instance, so callers never share one result.
        /// </summary>
        public static OperationResult SuccessResult => new OperationResult {ErrorCode = (int) HttpStatusCode.OK, Exception = null};

        public static OperationResult FailureResult(HttpStatusCode code, Exception exception)
        {
            // Codes below 400 are rejected; for example, 302 throws ArgumentOutOfRangeException.
            if ((int) code < 400)
            {
                throw new ArgumentOutOfRangeException(nameof(code));
            }
            return new OperationResult{ErrorCode = (int) code, Exception = exception};
        }

        public static OperationResult FailureResult(HttpStatusCode code, string exceptionMessage)
        {
            return FailureResult(code, new Exception(exceptionMessage));
        }
    }
}
