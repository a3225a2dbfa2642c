/*
 * Reads, writes and imports the list of object translations. Translations are stored as one
 * XmlSerializer document, and loading reads only the file's first line, because XmlTextWriter
 * writes without line breaks by default. The web import downloads a semicolon-separated text list
 * to a temporary file and turns each line into an ObjectTranslation. It then saves the result as
 * the translations file before returning it.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using WorldTools.BE;
using WorldTools.Common;
using System.Net;

namespace WorldTools.BL
{
    public class ObjTranslationManagement
    {
        public ObjectTranslations LoadObjectTranslations(string fileName)
        {
            try
            {
                StreamReader reader = File.OpenText(fileName);
                String objectsFromFile = reader.ReadLine();

                reader.Close();

                return (ObjectTranslations)DeserializeTranslatedObjects(objectsFromFile);
            }
            catch (Exception ex)
            {
                ConstantsEnums.Nlogger.ErrorException("Error in LoadArmaObjectsFromFile function", ex);
                throw;
            }
        }

        /// <summary>
        /// Each line needs an object name and a container path separated by a semicolon. Lines
        /// without one are skipped, and further fields are ignored. Both values are lowercased.
        /// </summary>
        public ObjectTranslations ImportObjectTranslationsFromWeb(string url)
        {
            try
            {
                using (WebClient wc = new WebClient())
                    wc.DownloadFile(url, ConstantsEnums.WorldToolsFolder + ConstantsEnums.WorldToolsTempTranslations);
            }
            catch (Exception)
            {
                throw;
            }

            ObjectTranslations translatedObjects = new ObjectTranslations();

            using (StreamReader sr = new StreamReader(ConstantsEnums.WorldToolsFolder + ConstantsEnums.WorldToolsTempTranslations))
            {
                String line;
                String[] arrLine;

                while ((line = sr.ReadLine()) != null)
                {
                    arrLine = line.Split(';');
                    if (arrLine.Length > 1)
                    {

                        ObjectTranslation trObj = new ObjectTranslation();

                        trObj.ObjectName = arrLine[0].ToLower();
                        trObj.ObjectContainer = arrLine[1].ToLower();

                        // Drops one leading backslash and the .p3d extension, so
                        // \ca\plants\tree.p3d becomes ca\plants\tree.
                        if (trObj.ObjectContainer.StartsWith("\\"))
                            trObj.ObjectContainer = trObj.ObjectContainer.Substring(1);

                        if (trObj.ObjectContainer.Contains("p3d"))
                            trObj.ObjectContainer = trObj.ObjectContainer.ToLower().Replace(".p3d","");

                        translatedObjects.Add(trObj);
                    }
                }
            }

            SaveObjectTranslations(ConstantsEnums.WorldToolsFolder + ConstantsEnums.WorldToolsTranslations, translatedObjects);

            return translatedObjects;
        }

        public void SaveObjectTranslations(String fileName, ObjectTranslations objectTranslations)
        {
            try
            {
                string serializedItems = SerializeTranslatedObjects(objectTranslations);

                // The folder is created if missing, and StreamWriter then overwrites any existing
                // file.
                if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                }
                TextWriter tw = new StreamWriter(fileName);

                tw.Write(serializedItems);

                tw.Close();
            }
            catch (Exception ex)
            {
                ConstantsEnums.Nlogger.ErrorException("Error in SaveTemplateTranslationsObjects function", ex);
                throw;
            }
        }

        public string SerializeTranslatedObjects(object pObject)
        {
            try
            {
                MemoryStream memoryStream = new MemoryStream();
                XmlSerializer xs = new XmlSerializer(typeof(WorldTools.BE.ObjectTranslations));
                // The writer writes into memoryStream, and BaseStream is that same stream, whose
                // bytes become the returned string.
                XmlTextWriter xmlTextWriter = new XmlTextWriter(memoryStream, Encoding.UTF8);
                xs.Serialize(xmlTextWriter, pObject);
                memoryStream = ((MemoryStream)xmlTextWriter.BaseStream);
                return CommonFunctions.UTF8ByteArrayToString(memoryStream.ToArray());
            }
            catch (Exception ex)
            {
                ConstantsEnums.Nlogger.ErrorException("Error in SerializeTranslatedObjects function", ex);
                throw;
            }
        }

        public object DeserializeTranslatedObjects(string pXmlizedString)
        {
            try
            {
                XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(typeof(WorldTools.BE.ObjectTranslations));
                MemoryStream memoryStream = new MemoryStream(CommonFunctions.StringToUTF8ByteArray(pXmlizedString));
                XmlReaderSettings readerSettings = new XmlReaderSettings();
                // A DTD in the input makes the reader throw, and with no resolver no external
                // resources are fetched.
                readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                readerSettings.XmlResolver = null;
                return xs.Deserialize(XmlReader.Create(memoryStream, readerSettings));
            }
            catch (Exception ex)
            {
                ConstantsEnums.Nlogger.ErrorException("Error in DeserializeTranslatedObjects function", ex);
                throw;
            }
        }
    }
}
