using System;
using System.Runtime.Serialization;
using WorldTools.Common;

namespace WorldTools.BE
{
    /// <summary>
    /// Per object type counts of placed objects on the map.
    /// </summary>
    [CollectionDataContract(Namespace = "http//WorldTools/BE"), Serializable]
    public class ObjectSummaries : CommonEntityList<ObjectSummary>
    {
        /// <summary>
        /// Gets Summary by ObjectDefinition
        /// </summary>
        public ObjectSummary GetByObjectDefinition(string objdefinition)
        {
            // Linear scan with an exact, case-sensitive match. Returns the first match, or null
            // when none is found.
            foreach (ObjectSummary summary in this)
            {
                if (summary.ObjectType == objdefinition) return summary;
            }
            return null;
        }

        
    }
}
