using System;
using System.Collections.Generic;

namespace WorldTools.Common
{
    /// <summary>
    /// Base of the entity lists. A plain list, so XmlSerializer and BinaryFormatter write its items.
    /// </summary>
    [Serializable]
    public class CommonEntityList<T> : List<T>
    {
    }
}
