/*
 * Loads the named IdMappingData asset from Resources under platformIdMappings and forwards MapId
 * to it. When the asset is missing, Resources.Load returns null and MapId then throws.
 */
using UnityEngine;

namespace SYMETRO.Social
{
    public class PlatformIdMapping : IPlatformIdMapping
    {
        public PlatformIdMapping(string idMappingDataName)
        {
            idMapping = Resources.Load<IdMappingData>("platformIdMappings/" + idMappingDataName);
        }

        readonly IPlatformIdMapping idMapping;

        #region IPlatformIdMapping implementation

        public string MapId(string id)
        {
            return idMapping.MapId(id);
        }

        #endregion
    }
}
