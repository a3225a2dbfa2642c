using System;
using System.Runtime.Serialization;

namespace WorldTools.Common
{
    /// <summary>
    /// Base of the business entities.
    /// </summary>
    [DataContract(Namespace = "http//WorldTools/Common")]
    [Serializable]
    public class CommonEntity
    {
    }
}
