using System;
using System.Threading;
using System.Threading.Tasks;

namespace Ixdalin.Map.Domain.Common
{
    // Using Unit Of Work marker interface
    public interface IUnitOfWork : IDisposable
    {
        /// <summary>
        /// Commits pending changes and reports the outcome as an OperationResult.
        /// </summary>
        Task<OperationResult> SaveEntitiesAsync(CancellationToken cancellationToken = default);
    }
}
