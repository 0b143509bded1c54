/*
 * A scene node keeps its properties as a JSON string in _Properties. The public Properties
 * dictionary is a view over that string: it deserializes on every get and serializes on every set.
 */
using Ixdalin.Map.Domain.Common;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Ixdalin.Map.Domain.AggregatesModel.SceneAggregate
{
    public class SceneNode : Entity
    {
        public string ModuleNodeId { get; set; }

        public string ModuleId { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        internal string _Properties { get; set; }

        /// <summary>
        /// Each get returns a new dictionary, so Properties["k"] = "v" leaves the stored JSON
        /// unchanged; the whole dictionary has to be assigned again.
        /// </summary>
        public IDictionary<string, string> Properties
        {
            get
            {
                if(this._Properties == null)
                    return new Dictionary<string, string>();

                return JsonConvert.DeserializeObject<Dictionary<string,string>>(this._Properties);
            }
            set
            {
                // A null value is stored as the JSON of an empty dictionary.
                value = value ?? new Dictionary<string, string>();

                this._Properties = JsonConvert.SerializeObject(value);
            }
        }

        public int SceneId { get; set; }

        public Scene Scene { get; set; }
    }
}
