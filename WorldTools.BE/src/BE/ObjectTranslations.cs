using System;
using System.Runtime.Serialization;
using WorldTools.Common;

namespace WorldTools.BE
{
    /// <summary>
    /// Table of object name translations.
    /// </summary>
    [CollectionDataContract(Namespace = "http//WorldTools/BE"), Serializable]
    public class ObjectTranslations : CommonEntityList<ObjectTranslation>
    {
        /// <summary>
        /// Model file of the object with that name (exact match), or an empty text when none.
        /// </summary>
        public string ObjectToFile(string objectName)
        {
            foreach (ObjectTranslation translation in this)
            {
                if (translation.ObjectName == objectName) return translation.ObjectContainer;
            }
            return string.Empty;
        }
    }
}
