using System;

namespace WorldTools
{
    [Serializable]
    public class ObjectSummaries : WorldTools.Common.CommonEntityList<ObjectSummary>
    {
        public ObjectSummaries()
        {
        }

        /// <summary>
        /// Returns the actual object with the specified object definition
        /// </summary>
        public ObjectSummary GetByObjectDefinition(string objdefinition)
        {
            // Scans in list order, so when several summaries share a type the earliest one wins;
            // the comparison is ordinal and case-sensitive.
            foreach (ObjectSummary os in this)
            {
                if (os.ObjectType == objdefinition)
                    return os;

            }
            // Null when no type matches, including on an empty list.
            return null;
        }


    }
}
