/*
 * Saves and loads ArmaProject files. Projects are written with BinaryFormatter and read back
 * through ProjectBinder, which limits the types the file may create. Projects in the older format,
 * a single line of XML, are read by LoadOldProject. Both SaveProject overloads clear the generated
 * forest coordinates before writing, so the coordinates are never stored and are gone from the
 * caller's project as well.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Serialization;
using WorldTools.BE;
using WorldTools.Common;

namespace WorldTools.BL
{
    public class ProjectManagement
    {
        /// <summary>
        /// Stores fileName on the project, so the other overload can later save to the same path.
        /// </summary>
        public void SaveProject(ArmaProject project, string fileName)
        {
            try
            {
                project.ForestCoordinates = new Coordinates();
                project.FileName = fileName;
                
                SerializeProject(project, project.FileName);
            }
            catch (Exception ex)
            {
                ConstantsEnums.Nlogger.ErrorException("Error in SaveProject function", ex);
                throw;
            }
        }

        /// <summary>
        /// Writes to project.FileName, which the other overload and LoadOldProject set.
        /// </summary>
        public void SaveProject(ArmaProject project)
        {
            try
            {
                project.ForestCoordinates = new Coordinates();
                SerializeProject(project, project.FileName);
            }
            catch (Exception ex)
            {
                ConstantsEnums.Nlogger.ErrorException("Error in SaveProject function", ex);
                throw;
            }
        }

        public ArmaProject LoadProject(string fileName)
        {
            try
            {
                return DeserializeProject(fileName);
            }
            catch (Exception ex)
            {
                ConstantsEnums.Nlogger.ErrorException("Error in LoadProject function", ex);
                throw;
            }
        }

        public void SerializeProject(object pObject, string fileName)
        {
            try
            {
                // FileMode.Create replaces any existing file.
                using (Stream stream = File.Open(fileName, System.IO.FileMode.Create))
                {
                    System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    bFormatter.Serialize(stream, pObject);
                    stream.Close();
                }
            }
            catch (Exception ex)
            {
                ConstantsEnums.Nlogger.ErrorException("Error in SerializeProject function", ex);
                throw;
            }
        }

        public ArmaProject DeserializeProject(string fileName)
        {
            try
            {
                using (Stream stream = File.Open(fileName, System.IO.FileMode.Open))
                {
                    System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    // Every type named in the stream passes through ProjectBinder, which throws
                    // for any type it does not accept.
                    bFormatter.Binder = new ProjectBinder();
                    ArmaProject project = (ArmaProject)bFormatter.Deserialize(stream);
                    stream.Close();
                    return project;
                }
            }
            catch (Exception ex)
            {
                ConstantsEnums.Nlogger.ErrorException("Error in DeserializeProject function", ex);
                throw;
            }
        }

        /// <summary>
        /// Reads the whole XML document from the first line. It sets FileName to the path it was
        /// read from, so a later SaveProject(project) writes the binary format to that same path.
        /// </summary>
        public ArmaProject LoadOldProject(String fileName)
        {
            try
            {
                StreamReader reader = File.OpenText(fileName);
                String projectFromFile = reader.ReadLine();

                reader.Close();

                ArmaProject project = (ArmaProject)DeserializeOldProject(projectFromFile);
                project.FileName =  fileName;
                return project;
            }
            catch (Exception ex)
            {
                ConstantsEnums.Nlogger.ErrorException("Error in LoadProject function", ex);
                throw;
            }
        }

        public object DeserializeOldProject(string pXmlizedString)
        {
            try
            {
                XmlSerializer xs = new XmlSerializer(typeof(WorldTools.BE.ArmaProject));
                MemoryStream memoryStream = new MemoryStream(CommonFunctions.StringToUTF8ByteArray(pXmlizedString));
                XmlReaderSettings readerSettings = new XmlReaderSettings();
                // A DTD makes the reader throw, and no external resources are resolved.
                readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                readerSettings.XmlResolver = null;
                return xs.Deserialize(XmlReader.Create(memoryStream, readerSettings));
            }
            catch (Exception ex)
            {
                ConstantsEnums.Nlogger.ErrorException("Error in DeserializeProject function", ex);
                throw;
            }
        }

        /// <summary>
        /// Lets a project file make only the types that a project holds: the entities of
        /// WorldTools.BE and the bitmaps, colours, sizes and identifiers in them.
        /// </summary>
        private class ProjectBinder : SerializationBinder
        {
            /// <summary>
            /// The only types from outside ArmaProject's assembly that may be created, matched by
            /// exact type.
            /// </summary>
            private static readonly Type[] allowedTypes = { typeof(Bitmap), typeof(Color), typeof(Size), typeof(Guid) };

            public override Type BindToType(string assemblyName, string typeName)
            {
                // A name that cannot be resolved gives null and is refused, the same way as a type
                // that is not allowed.
                Type type = Type.GetType(typeName + ", " + assemblyName);
                if (type == null || (type.Assembly != typeof(ArmaProject).Assembly && Array.IndexOf(allowedTypes, type) < 0))
                {
                    throw new SerializationException("A project cannot hold " + typeName);
                }
                return type;
            }
        }
    }
}
