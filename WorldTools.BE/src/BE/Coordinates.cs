using System;
using System.Runtime.Serialization;
using WorldTools.Common;

namespace WorldTools.BE
{
    /// <summary>
    /// List of placed or generated objects.
    /// </summary>
    [CollectionDataContract(Namespace = "http//WorldTools/BE"), Serializable]
    public class Coordinates : CommonEntityList<Coordinate>
    {
    }
}
