namespace Ixdalin.Map.Domain.Common
{
    /// <summary>
    /// Marks the entity that a repository loads and saves as a whole.
    /// </summary>
    public interface IAggregateRoot
    {
    }
}
