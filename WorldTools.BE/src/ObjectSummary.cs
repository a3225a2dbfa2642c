/*
 * Serializable entity that pairs an object type string with summary coordinates; ObjectSummaries
 * looks entries up by exact, case-sensitive equality on ObjectType.
 */
using System;
using WorldTools.Common;

namespace WorldTools
{
    [Serializable]
    public class ObjectSummary : WorldTools.Common.CommonEntity
    {
        private string objectType = string.Empty;

        public string ObjectType
        {
            get { return objectType; }
            set { objectType = value; }
        }
        /// <summary>
        /// Starts as a fresh instance so reads work before any assignment.
        /// </summary>
        private WorldTools.BE.Coordinates summaryCoordinates = new WorldTools.BE.Coordinates();

        public WorldTools.BE.Coordinates SummaryCoordinates
        {
            get { return summaryCoordinates; }
            set { summaryCoordinates = value; }
        }
    }
}
