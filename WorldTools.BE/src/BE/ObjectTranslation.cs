using System;
using System.Runtime.Serialization;
using WorldTools.Common;

namespace WorldTools.BE
{
    /// <summary>
    /// Object name used in mission files with the model file it stands for.
    /// </summary>
    [DataContract(Namespace = "http//WorldTools/BE")]
    [Serializable]
    public class ObjectTranslation : CommonEntity
    {
        private string objectName = string.Empty;
        private string objectContainer = string.Empty;

        [DataMember()]
        public string ObjectName
        {
            get { return objectName; }
            set { objectName = value; }
        }

        [DataMember()]
        public string ObjectContainer
        {
            get { return objectContainer; }
            set { objectContainer = value; }
        }
    }
}
