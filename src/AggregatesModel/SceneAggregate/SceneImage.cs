/*
 * Holds image bytes with their content type and file name, linked to the owning Scene by both
 * SceneId and Scene.
 */
using Ixdalin.Map.Domain.Common;

namespace Ixdalin.Map.Domain.AggregatesModel.SceneAggregate
{
    public class SceneImage : Entity
    {
        public string ContentType { get; set; }

        public string FileName { get; set; }

        public byte[] Image { get; set; }

        public int SceneId { get; set; }

        public Scene Scene { get; set; }
    }
}
