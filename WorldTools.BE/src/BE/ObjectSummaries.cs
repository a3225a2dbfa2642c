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

        /// <summary>
        /// Adds the coordinate to the summary of its ObjectType; the first coordinate of a type
        /// creates that summary.
        /// </summary>
        public void AddCoordinate(Coordinate coordinate)
        {
            ObjectSummary summary = GetByObjectDefinition(coordinate.ObjectType);
            if (summary == null)
            {
                summary = new ObjectSummary();
                summary.ObjectType = coordinate.ObjectType;
                Add(summary);
            }
            summary.SummaryCoordinates.Add(coordinate);
        }

        
    }
}
