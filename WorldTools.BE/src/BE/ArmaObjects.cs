using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using WorldTools.Common;

namespace WorldTools.BE
{
    /// <summary>
    /// Object library, or the objects of a forest definition.
    /// </summary>
    [CollectionDataContract(Namespace = "http//WorldTools/BE"), Serializable]
    public class ArmaObjects : CommonEntityList<ArmaObject>, ICloneable
    {
        private bool hasChanged;

        /// <summary>
        /// Gets/sets whether the list was changed since it was loaded
        /// </summary>
        [XmlIgnore()]
        public bool HasChanged
        {
            get { return hasChanged; }
            set { hasChanged = value; }
        }

        /// <summary>
        /// Gives the object with that identifier the function key (112 to 119 for F1 to F8), taking
        /// it from any other object; a key of 0 clears the object's key.
        /// </summary>
        public void AssignKey(Guid itemUniqueIdentifier, int key)
        {
            foreach (ArmaObject obj in this)
            {
                if (obj.ItemUniqueIdentifier == itemUniqueIdentifier)
                    obj.FunctionKey = key;
                else if (key != 0 && obj.FunctionKey == key)
                    obj.FunctionKey = 0;
            }
            hasChanged = true;
        }

        /// <summary>
        /// The object that holds the function key, or null (always null for 0).
        /// </summary>
        public ArmaObject GetByKey(int key)
        {
            if (key == 0) return null;
            return Find(o => o.FunctionKey == key);
        }

        /// <summary>
        /// The object with that identifier, or null.
        /// </summary>
        public ArmaObject GetByIdentifier(Guid itemUniqueIdentifier)
        {
            return Find(o => o.ItemUniqueIdentifier == itemUniqueIdentifier);
        }

        /// <summary>
        /// Orders the list as the object forms show it: by description, then by type name.
        /// </summary>
        public new void Sort()
        {
            Sort((a, b) =>
            {
                int result = string.Compare(a.Description, b.Description, StringComparison.OrdinalIgnoreCase);
                return result != 0 ? result : string.Compare(a.ItemTypeName, b.ItemTypeName, StringComparison.OrdinalIgnoreCase);
            });
        }

        /// <summary>
        /// Copy of the list and of each object in it.
        /// </summary>
        public object Clone()
        {
            ArmaObjects copy = new ArmaObjects();
            foreach (ArmaObject obj in this)
                copy.Add((ArmaObject)obj.Clone());
            copy.hasChanged = hasChanged;
            return copy;
        }
    }
}
