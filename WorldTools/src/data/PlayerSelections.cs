/*
 * Holds one player's named regions, the name of the active one, and a history list. It reads and
 * writes the named regions as Selections.xml in a folder per player. getActiveSelection creates
 * the active region on first use. Load merges regions parsed from the file into the dictionary,
 * replacing entries that have the same name, and Save rewrites the whole file from the dictionary.
 * Both first make sure the folder exists. The commands fill the history list newest-first, and it
 * is never written to the file.
 */
using System.Collections.Generic;
using System.IO;
using SDTM.data;
using System.Xml;

namespace WorldTools.data
{
    
    public class PlayerSelections
    {
        public EntityPlayer player;
        /// <summary>
        /// One folder a player, named by the player's Steam ID, so each player reads and writes
        /// their own Selections.xml.
        /// </summary>
        public string dataPath
        {
            get
            {
                // This is recomputed on every read from the player's entity id, so it depends on
                // the Steam ID lookup at that moment.
                return SDTM.API.saveDataPath + "/WorldTools/" + SDTM.PlayerUtils.GetSteamID(player.entityId.ToString()) + "/";
            }
        }
        /// <summary>
        /// Keyed by selection name. Save writes each key as the name attribute, and Load reads it
        /// back as the key.
        /// </summary>
        public Dictionary<string, Region> selections = new Dictionary<string, Region>();
        /// <summary>
        /// Nothing in this class assigns this field, so the active selection is always the one
        /// named _default.
        /// </summary>
        private string activeSelectionName = "_default";
        public List<Region> history = new List<Region>();

        public PlayerSelections(EntityPlayer _player)
        {
            player = _player;
        }

        public Region getActiveSelection()
        {
            // When nothing is stored under the active name, an empty region is added, so the first
            // call for a player creates it.
            if (!selections.ContainsKey(activeSelectionName))
            {
                Region sel = new Region(activeSelectionName);
                selections[activeSelectionName] = sel;
            }
            return selections[activeSelectionName];
        }

        public bool Load()
        {
            if (ensureDirectoryExists())
            {
                // A missing file returns false, just as a failed folder or a parse error does.
                if (File.Exists(dataPath + "Selections.xml"))
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    // With no resolver set, DTDs and external entities that the file references
                    // are not fetched.
                    xmlDoc.XmlResolver = null;
                    try
                    {
                        xmlDoc.Load(dataPath + "Selections.xml");
                    }
                    catch (XmlException e)
                    {
                        // The format string uses only {1}, so the logged text carries the parser
                        // message and not the path.
                        Log.Error(string.Format("[WorldTool Selections] Could not Load User Selections Data: {1}",
                        dataPath + "Selections.xml",
                        e.Message));
                        return false;
                    }
                    
                    XmlNode rootNode = xmlDoc.DocumentElement;
                    foreach (XmlNode selectionNode in rootNode.ChildNodes)
                    {                    
                        // Only child elements named selection, in any letter case, are read. Other
                        // elements are skipped.
                        if (selectionNode.Name.ToLower() == "selection")
                        {
                            string selectionName = string.Empty;
                            foreach (XmlNode node in selectionNode.Attributes)
                            {
                                if (node.Name.ToLower() == "name")
                                {
                                    selectionName = node.Value;
                                }
                            }
                            // A selection with no name attribute stops the load with false.
                            // Regions already read before it stay in the dictionary.
                            if (selectionName == string.Empty)
                            {
                                return false;
                            }
                            Region newSelection = new Region(selectionName);
                            foreach (XmlNode node in selectionNode.ChildNodes)
                            {
                                // The coordinates are reset for each child, and TryParse leaves 0
                                // on failure, so a missing or unparsable x, y or z becomes 0.
                                int x = 0;
                                int y = 0;
                                int z = 0;

                                // Non-element nodes such as text or comments have null Attributes
                                // and are skipped here.
                                if (node.Attributes == null)
                                {
                                    continue;
                                }
                                
                                foreach (XmlNode subNode in node.Attributes)
                                {
                                    if (subNode.Name.ToLower() == "x")
                                    {
                                        int.TryParse(subNode.Value, out x);
                                    }
                                    if (subNode.Name.ToLower() == "y")
                                    {
                                        int.TryParse(subNode.Value, out y);
                                    }
                                    if (subNode.Name.ToLower() == "z")
                                    {
                                        int.TryParse(subNode.Value, out z);
                                    }
                                }

                                // For example, <start x="10" y="5"/> gives Start (10, 5, 0).
                                // Children other than start and end are ignored.
                                if (node.Name.ToLower() == "start")
                                {
                                    newSelection.Start = new Vector3i(x, y, z);
                                }
                                else if (node.Name.ToLower() == "end")
                                {
                                    newSelection.End = new Vector3i(x, y, z);
                                }
                                
                            }
                            // This replaces any region of the same name already in memory,
                            // including one read earlier from this same file.
                            selections[selectionName] = newSelection;
                        }
                    }
                    return true;
                }
                return false;
            }
            return false;
        }


        public bool Save()
        {
            if (ensureDirectoryExists())
            {
                Log.Error(string.Format("[WorldTool Selections] Saving {0}",
                dataPath + "Selections.xml"));

                // This constructor overwrites any existing file rather than appending to it.
                StreamWriter wr = new StreamWriter(dataPath + "Selections.xml");
                wr.WriteLine("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
                wr.WriteLine("<WorldTools>");
                foreach (KeyValuePair<string, Region> pair in selections)
                {
                    Region sel = pair.Value;
                    if (sel == null)
                    {
                        Log.Out("NO Selection");
                    }
                    
                    wr.WriteLine(string.Format("\t<selection name=\"{0}\">", pair.Key));
                    // A corner equal to Vector3i.zero is not written, so a region whose corner
                    // really is at the origin has no start or end element for Load to read.
                    if (sel.Start != Vector3i.zero)
                    {
                        wr.WriteLine(string.Format("\t\t<start x=\"{0}\" y=\"{1}\" z=\"{2}\"/>", sel.Start.x, sel.Start.y,
                            sel.Start.z));
                    }
                    if (sel.End != Vector3i.zero)
                    {
                        wr.WriteLine(string.Format("\t\t<end x=\"{0}\" y=\"{1}\" z=\"{2}\"/>", sel.End.x, sel.End.y,
                            sel.End.z));
                    }
                    wr.WriteLine("\t</selection>");
                }
                wr.WriteLine("</WorldTools>");
                // Flushing and closing complete the file on disk before true is returned.
                wr.Flush();
                wr.Close();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true when the folder already exists or was just created. If creation throws, it
        /// logs the message and the exception and returns false.
        /// </summary>
        bool ensureDirectoryExists()
        {
            if (!Directory.Exists(dataPath))
            {
                try
                {
                    Directory.CreateDirectory(dataPath);
                }
                catch (System.Exception e)
                {
                    Log.Error(string.Format("[WorldTool Selections] Could not Create Directory {0}: {1}",
                        dataPath,
                        e.Message
                        )
                    );
                    Log.Exception(e);
                    return false;
                }
            }
            return true;
        }
    }

    
}
