/*
 * Contract for storing and loading Scene aggregates. Update and delete take a rowVersion byte
 * array next to the scene or its id, and the boolean flags choose which related data is loaded.
 */
using Ixdalin.Map.Domain.Common;
using System.Linq;
using System.Threading.Tasks;

namespace Ixdalin.Map.Domain.AggregatesModel.SceneAggregate
{
    public interface ISceneRepository : IRepository<Scene>
    {
        Task<Scene> AddAsync(Scene scene);

        Task UpdateAsync(Scene scene, byte[] rowVersion);

        Task DeleteAsync(int sceneId, byte[] rowVersion);

        Task<Scene> GetAsync(int sceneId, bool includingSceneNodes, bool includingSceneImage);

        IQueryable<Scene> GetAll(bool includingScenes = false, bool includingSceneNodes = false, bool includingSceneImage = false);
    }
}
