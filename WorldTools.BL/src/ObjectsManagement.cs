/*
 * Loads, saves and merges templates of ArmaObjects. A template is the list serialized by
 * XmlSerializer, stored either as plain XML or passed through CommonFunctions.Compress. The caller
 * must say which form a file holds so that Decompress runs first when needed. ImportTemplate
 * merges a loaded template into the working list.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using WorldTools.BE;
using WorldTools.Common;
using System.Collections.Generic;

namespace WorldTools.BL
{
    public class ObjectsManagement
    {
        public ArmaObjects LoadArmaObjectsFromFile(string fileName, bool loadFromXml)
        {
            try
            {
                StreamReader reader = File.OpenText(fileName);
                // The whole template is expected on the first line; anything after it is not read.
                String objectsFromFile = reader.ReadLine();

                reader.Close();

                if (!loadFromXml)
                {
                    objectsFromFile = CommonFunctions.Decompress(objectsFromFile);
                }

                return (ArmaObjects)DeserializeArmaObjects(objectsFromFile);
            }
            catch (Exception ex)
            {
                ConstantsEnums.Nlogger.ErrorException("Error in LoadArmaObjectsFromFile function", ex);
                throw;
            }
        }

        /// <summary>
        /// exportAsXml chooses plain XML over the compressed form. The folder is created if needed,
        /// and an existing file is overwritten.
        /// </summary>
        public void SaveTemplateObjects(String fileName,ArmaObjects armaObjects,bool exportAsXml)
        {
            try
            {
                string serializedItems = SerializeArmaObjects(armaObjects);

                if (!exportAsXml)
                {
                    serializedItems = CommonFunctions.Compress(serializedItems);
                }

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
                ConstantsEnums.Nlogger.ErrorException("Error in SaveTemplateObjects function", ex);
                throw;
            }
        }

        /// <summary>
        /// Adds imported objects to actualObjects in place and returns it, setting HasChanged only
        /// when something was added. With overwriteObjects, an existing object with the same
        /// ItemUniqueIdentifier is replaced. Without it, an imported object is skipped when it
        /// matches an existing one by identifier, or by both Description and ItemTypeName. Imported
        /// objects are not checked against each other.
        /// </summary>
        public ArmaObjects ImportTemplate(ArmaObjects importedObjects, ArmaObjects actualObjects, bool overwriteObjects)
        {
            // This is the same reference as actualObjects, so after an error the caller gets the
            // list with any removals or additions already made.
            ArmaObjects originalObjects = actualObjects;
            try
            {
                ArmaObjects objectsToImport = new ArmaObjects();
                if (importedObjects.Count > 0)
                {
                    if (overwriteObjects)
                    {
                        foreach (ArmaObject item in importedObjects)
                        {
                            foreach (ArmaObject actualItem in actualObjects)
                            {
                                if (actualItem.ItemUniqueIdentifier == item.ItemUniqueIdentifier)
                                {
                                    // Only the first match is removed, and the break leaves the
                                    // loop before the changed list is enumerated again.
                                    actualObjects.Remove(actualItem);
                                    break;
                                }
                            }
                            objectsToImport.Add(item);
                        }
                    }
                    else
                    {
                        foreach (ArmaObject item in importedObjects)
                        {
                            bool foundDuplicate = false;
                            foreach (ArmaObject actualItem in actualObjects)
                            {
                                if(actualItem.ItemUniqueIdentifier == item.ItemUniqueIdentifier || (item.Description == actualItem.Description && item.ItemTypeName == actualItem.ItemTypeName))
                                {
                                    foundDuplicate = true;
                                    break;
                                }
                            }

                            if (!foundDuplicate)
                            {
                                objectsToImport.Add(item);
                            }
                        }
                    }
                    if (objectsToImport.Count > 0)
                    {
                        foreach (ArmaObject item in objectsToImport)
                        {
                            // Every imported object enters the list with FunctionKey 0.
                            item.FunctionKey = 0;
                            actualObjects.Add(item);
                        }

                        actualObjects.HasChanged = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ConstantsEnums.Nlogger.ErrorException("Error in ImportTemplate function", ex);
                return originalObjects;
            }

            return actualObjects;
        }

        public string SerializeArmaObjects(object pObject)
        {
            try
            {
                MemoryStream memoryStream = new MemoryStream();
                XmlSerializer xs = new XmlSerializer(typeof(WorldTools.BE.ArmaObjects));
                XmlTextWriter xmlTextWriter = new XmlTextWriter(memoryStream, Encoding.UTF8);

                xs.Serialize(xmlTextWriter, pObject);
                memoryStream = ((MemoryStream)xmlTextWriter.BaseStream);
                return CommonFunctions.UTF8ByteArrayToString(memoryStream.ToArray());
            }
            catch (Exception ex)
            {
                ConstantsEnums.Nlogger.ErrorException("Error in SerializeArmaObjects function", ex);
                throw;
            }
        }

        public object DeserializeArmaObjects(string pXmlizedString)
        {
            try
            {
                XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(typeof(WorldTools.BE.ArmaObjects));
                MemoryStream memoryStream = new MemoryStream(CommonFunctions.StringToUTF8ByteArray(pXmlizedString));
                XmlReaderSettings readerSettings = new XmlReaderSettings();
                // A DTD in the input makes the reader throw, and no external resources are
                // resolved.
                readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                readerSettings.XmlResolver = null;
                return xs.Deserialize(XmlReader.Create(memoryStream, readerSettings));
            }
            catch (Exception ex)
            {
                ConstantsEnums.Nlogger.ErrorException("Error in DeserializeArmaObjects function", ex);
                throw;
            }
        }
    }
}
