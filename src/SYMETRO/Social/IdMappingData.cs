/*
 * Stores an editable table of ID pairs as an asset and maps an ID to its target, returning the ID
 * unchanged when no entry matches.
 */
using System;
using UnityEngine;
using System.Linq;

namespace SYMETRO.Social
{
    [Serializable]
    public class MappingData
    {
        public string original;
        public string target;
    }

    [CreateAssetMenu(fileName = "Mapping Data", menuName = "Social Platform ID Mapping")]
    public class IdMappingData : ScriptableObject, IPlatformIdMapping
    {
        [SerializeField]
        MappingData[] mappings;

        public string MapId(string id)
        {
            // The first match wins, so later entries with the same original are ignored.
            var entry = mappings.FirstOrDefault(m => m.original == id);

            return (entry == null) ? id : entry.target;
        }
    }
}
