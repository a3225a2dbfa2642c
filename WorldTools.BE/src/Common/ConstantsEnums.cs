using System;
using System.IO;
using NLog;

namespace WorldTools.Common
{
    /// <summary>
    /// Logger, enums and the names of the files the program reads and writes.
    /// </summary>
    public class ConstantsEnums
    {
        public static readonly Logger Nlogger = LogManager.GetLogger("WorldTools");

        /// <summary>
        /// The program's own folder, ending with a separator: file names are appended to it.
        /// </summary>
        public static readonly string WorldToolsFolder =
            AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/') + Path.DirectorySeparatorChar;

        public const string WorldToolsScriptSyntax = "ScriptSyntax.txt";
        public const string WorldToolsScriptBase = "ScriptBase.txt";
        /// <summary>
        /// File holding the address of the object translation list; it takes the place of SixConfigURL.
        /// </summary>
        public const string WorldToolsTemplateUrl = "TemplateUrl.txt";
        public const string WorldToolsTranslations = "ObjectTranslations.xml";
        public const string WorldToolsTempTranslations = "ObjectTranslations.tmp";
        /// <summary>
        /// Built-in address of the object translation list, used when WorldToolsTemplateUrl cannot be read.
        /// </summary>
        public const string SixConfigURL = "http://localhost/WorldTools/ObjectTranslations.txt";

        /// <summary>
        /// Most colours a forest mask may have.
        /// </summary>
        public const int MaximumColorsAllowed = 256;

        public enum ObjectCategory
        {
            Undefined,
            Fence,
            Wall,
            Tree,
            Bush,
            Rock,
            Building,
            Road,
            Other
        }

        public enum TargetGame
        {
            Undefined,
            ArmA,
            ArmA2,
            ArmA3
        }

        public enum ProgramStatus
        {
            Ready,
            FenceExtended
        }
    }
}
