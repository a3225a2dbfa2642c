/*
 * Holds application-wide state in static fields: the current project, the loaded objects, their
 * translations and two integer search filters, all created when the class is first used. It also
 * declares delegate signatures for notifications such as status changes, repaints, template
 * refreshes and coordinate updates.
 */
using System.Xml.Serialization;
using WorldTools.BE;
using WorldTools.BL;
using WorldTools.Common;

namespace WorldTools {
    /// <summary>
    /// Global project data.
    /// </summary>
    public static class ProjectInformations {
        /// <summary>
        /// These fields are not readonly, so assigning a new instance replaces it for every reader.
        /// </summary>
        public static ArmaProject Project = new ArmaProject();
        public static ArmaObjects LoadedObjects = new ArmaObjects();
        public static ObjectTranslations LoadedObjectTranslations = new ObjectTranslations();

        public static int SearchFilter = 0;
        public static int SearchGameFilter = 0;

        public delegate void AddSegmentHandler();
        public delegate void ProgramStatusHandler(ConstantsEnums.ProgramStatus programStatus);
        public delegate void UpdateSizeHandler(string size);
        public delegate void RepaintImageHandler();
        public delegate void RepaintOutputHandler();
        public delegate void RefreshRemapTemplate();
        public delegate void RefreshForestTemplate();
        public delegate void ActualCoordinateHandler(double x, double y);
    }
}
