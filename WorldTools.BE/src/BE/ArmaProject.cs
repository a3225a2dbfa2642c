using System;
using System.Runtime.Serialization;
using WorldTools.Common;

namespace WorldTools.BE
{
    /// <summary>
    /// A map project: the world and its image, the placed fences, the forest mask with its colour
    /// definitions and generated objects, and the object library. Saved with BinaryFormatter; old
    /// projects were written with XmlSerializer.
    /// </summary>
    [DataContract(Namespace = "http//WorldTools/BE")]
    [Serializable]
    public class ArmaProject : CommonEntity
    {
        private string fileName = string.Empty;
        private WorldImage projectImage = new WorldImage();
        private WorldImage forestImage = new WorldImage();
        private ForestDefinitions forestDefinitions = new ForestDefinitions();
        private Coordinates forestCoordinates = new Coordinates();
        private Coordinates fenceCoordinates = new Coordinates();
        /// <summary>
        /// Where the next placement starts, in world metres.
        /// </summary>
        private Coordinate fenceActualCoordinate = new Coordinate(0, 0);
        /// <summary>
        /// Compass direction of the last placement.
        /// </summary>
        private double fenceActualDirection;
        /// <summary>
        /// True after a ghost placement moved the start without placing anything.
        /// </summary>
        private bool relocated;
        private ArmaObjects armaObjects = new ArmaObjects();

        /// <summary>
        /// True once the world size is set (File -> new project).
        /// </summary>
        public bool ValidProject
        {
            get { return projectImage != null && projectImage.WorldSize > 0; }
        }

        [DataMember()]
        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        [DataMember()]
        public WorldImage ProjectImage
        {
            get { return projectImage; }
            set { projectImage = value; }
        }

        [DataMember()]
        public WorldImage ForestImage
        {
            get { return forestImage; }
            set { forestImage = value; }
        }

        [DataMember()]
        public ForestDefinitions ForestDefinitions
        {
            get { return forestDefinitions; }
            set { forestDefinitions = value; }
        }

        [DataMember()]
        public Coordinates ForestCoordinates
        {
            get { return forestCoordinates; }
            set { forestCoordinates = value; }
        }

        [DataMember()]
        public Coordinates FenceCoordinates
        {
            get { return fenceCoordinates; }
            set { fenceCoordinates = value; }
        }

        [DataMember()]
        public Coordinate FenceActualCoordinate
        {
            get { return fenceActualCoordinate; }
            set { fenceActualCoordinate = value; }
        }

        [DataMember()]
        public double FenceActualDirection
        {
            get { return fenceActualDirection; }
            set { fenceActualDirection = value; }
        }

        [DataMember()]
        public bool Relocated
        {
            get { return relocated; }
            set { relocated = value; }
        }

        [DataMember()]
        public ArmaObjects ArmaObjects
        {
            get { return armaObjects; }
            set { armaObjects = value; }
        }
    }
}
