namespace Ixdalin.Map.Domain.Common
{
    /// <summary>
    /// Marker interface for repository implementations
    /// </summary>
    public interface IRepository<T> where T : IAggregateRoot
    {
       /// <summary>
       /// Changes made through this repository are committed by calling SaveEntitiesAsync on this
       /// unit of work.
       /// </summary>
       IUnitOfWork UnitOfWork { get; }
    }
}
