using System;
using System.Runtime.Serialization;
using WorldTools.Common;

namespace WorldTools.BE
{
    /// <summary>
    /// Summary of objects on the map
    /// </summary>
    [DataContract(Namespace = "http//WorldTools/BE")]
    [Serializable]
    public class ObjectSummary : CommonEntity
    {
        /// <summary>
        /// Key used by ObjectSummaries.GetByObjectDefinition.
        /// </summary>
        private string objectType = string.Empty;
        /// <summary>
        /// Starts empty rather than null, so callers can add coordinates right away.
        /// </summary>
        private Coordinates summaryCoordinates = new Coordinates();
        /// <summary>
        /// Stored separately from SummaryCoordinates, so nothing here keeps it equal to that list's
        /// count.
        /// </summary>
        private long objectCount;

        /// <summary>
        /// Gets/sets Object Type
        /// </summary>
        [DataMember()]
        public string ObjectType
        {
            get { return objectType; }
            set { objectType = value; }
        }

        /// <summary>
        /// Gets/sets summary coordinates
        /// </summary>
        [DataMember()]
        public Coordinates SummaryCoordinates
        {
            get { return summaryCoordinates; }
            set { summaryCoordinates = value; }
        }

        /// <summary>
        /// Gets/sets object count
        /// </summary>
        [DataMember()]
        public long ObjectCount
        {
            get { return objectCount; }
            set { objectCount = value; }
        }
        
    }
    
}
