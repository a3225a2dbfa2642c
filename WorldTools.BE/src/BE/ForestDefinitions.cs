using System;
using System.Runtime.Serialization;
using WorldTools.Common;

namespace WorldTools.BE
{
    /// <summary>
    /// The colour definitions of a forest mask.
    /// </summary>
    [CollectionDataContract(Namespace = "http//WorldTools/BE"), Serializable]
    public class ForestDefinitions : CommonEntityList<ForestDefinition>
    {
        /// <summary>
        /// The definition with that identifier, or null.
        /// </summary>
        public ForestDefinition GetByIdentifier(Guid forestDefinitionId)
        {
            return Find(d => d.ForestDefinitionId == forestDefinitionId);
        }
    }
}
