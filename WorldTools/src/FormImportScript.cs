/*
 * Turns a mission script file into a list of placed objects, each with type, X, Y, optional height
 * and an angle. Import only records a path. Elaborate reads that file line by line, using the
 * biedi parser if the path contains "biedi" and the sqm parser otherwise. Each parser builds a new
 * Coordinates set in the shared field and then renames object types through
 * ProjectInformations.LoadedObjectTranslations. Export hands that set to the object summary. The
 * update button replaces the translation table, so it only affects names when run before
 * Elaborate.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WorldTools.BE;
using WorldTools.BL;
using WorldTools.Common;


namespace WorldTools
{
    public partial class FormImportScript : Form
    {
        #region globals

        /// <summary>
        /// Path chosen by Import, where empty means no file. Elaborate reads this path and also
        /// uses it to pick the parser.
        /// </summary>
        string fileName = string.Empty;
        /// <summary>
        /// Result of the latest elaboration, passed to the object summary by Export. It starts
        /// empty, so an Export before any elaboration shows an empty set.
        /// </summary>
        Coordinates coordinates = new Coordinates();

        #endregion

        #region constructors

        public FormImportScript()
        {
            InitializeComponent();
        }

        #endregion

        #region Events & methods

        /// <summary>
        /// Only records the chosen path and clears the old count; nothing is read until Elaborate.
        /// Cancelling the dialog, or any exception while showing it, clears the path so a later
        /// Elaborate does nothing.
        /// </summary>
        private void btImport_Click(object sender, EventArgs e)
        {
            try
            {
                // Create an instance of the OpenFileDialog class.
                OpenFileDialog openFileDialog1 = new OpenFileDialog();
                // Set filter options and filter index.
                openFileDialog1.Filter = "sqm|*.sqm|biedi|*.biedi|All files|*.*";

                // Call the ShowDialog method to show the dialog box.
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    fileName = openFileDialog1.FileName;
                    tbLoadedFile.Text = openFileDialog1.FileName;
                    // Clears the count from an earlier run so it is not taken for this file's
                    // result.
                    lblObjectCount.Text = string.Empty;
                }
                else
                {
                    fileName = string.Empty;
                    tbLoadedFile.Text = string.Empty;
                    lblObjectCount.Text = string.Empty;
                }
            }
            catch (Exception)
            {
                fileName = string.Empty;
                tbLoadedFile.Text = string.Empty;
                lblObjectCount.Text = string.Empty;
            }
        }
        /// <summary>
        /// Reads an sqm file as a small line-by-line state machine. A "class Item" line opens an
        /// object, and position, vehicle, azimut and side lines fill its fields. The next line that
        /// trims to "};" closes it and adds a Coordinate if enough was found. Each value must sit
        /// on one line; a value split across lines is not matched.
        /// </summary>
        private void ElaborateSqm()
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                // Seed is the sum of the current time parts; e.g. 14:05:30.250 on day 3 of month 7
                // gives 250+5+14+30+3+7 = 309. It only drives the random orientation of objects
                // that have no azimut.
                Random randomGenerator = new Random(DateTime.Now.Millisecond + DateTime.Now.Minute + DateTime.Now.Hour + DateTime.Now.Second + DateTime.Now.Day + DateTime.Now.Month);
                

                // With no file chosen nothing is read and no message box appears.
                if (fileName == string.Empty)
                    return;

                // Replaced before the file is opened, so a failed open or read leaves an empty set
                // for Export rather than the previous result.
                coordinates = new Coordinates ();
                long rowCounter=0;
                long objectsFoundCounter = 0;
                long objectsNoAngleFoundCounter = 0;
                double xValue = 0;
                double yValue = 0;
                // Height stays 0 unless the absolute-height box is ticked, because only then is
                // the middle position value read.
                double zValue = 0;
                double objectDirection = 0;
                string fileRow;
                string objectName = string.Empty;
                bool isItem = false;
                bool isValidSide = false;
                

                List<string> names = new List<string>();

                // Any error from opening or reading the file goes to the outer catch and is shown
                // in a message box.
                System.IO.StreamReader file = new System.IO.StreamReader(fileName);
                while ((fileRow = file.ReadLine()) != null)
                {
                    // Counts every line, matched or not, for the final summary.
                    rowCounter++;
                    // A failure on one line, such as a number Double.Parse rejects, is dropped and
                    // reading goes on with the fields gathered so far.
                    try
                    {
                        //new class identified
                        if (fileRow.Contains("class Item"))
                        {
                            // -1 for X and Y and -1000 for the angle mean "not seen yet". The
                            // close check needs X and Y of at least 0, and -1000 selects the
                            // random-orientation branch.
                            xValue = -1;
                            yValue = -1;
                            zValue = 0;
                            objectDirection = -1000;
                            objectName = string.Empty;
                            // Contains also matches a line such as "class Items", which opens a
                            // block the same way.
                            isItem = true;
                            continue;
                        }

                        // read position
                        Regex positionRegex = new Regex(@"(position)(\[\])(=)(\{)(?<X>([+-]?[\d,]*\.?\d{0,10}))(,)(?<X>([+-]?[\d,]*\.?\d{0,10}))(,)(?<X>([+-]?[\d,]*\.?\d{0,10}))(\})(;)", RegexOptions.Singleline | RegexOptions.IgnoreCase);
                        // Unnamed groups are numbered before the named X groups, so the three
                        // numbers land on Groups[5], [7] and [9]. E.g.
                        // position[]={1234.5,12.3,5678.9}; gives X 1234.5, height 12.3 and Y
                        // 5678.9, so the middle value is the height. No spaces are allowed inside
                        // the match.
                        Match positionMatch = positionRegex.Match(fileRow);
                        if (positionMatch.Success)
                        {
                            // A position line outside an item is not used and falls through to the
                            // other checks.
                            if (isItem)
                            {
                                // The number is rewritten to the current culture's decimal
                                // separator before parsing, so 1234.5 parses the same under a "."
                                // or "," culture. Under any other separator neither branch runs
                                // and the values keep what they held.
                                if (System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator == ".")
                                {
                                    xValue = Double.Parse(positionMatch.Groups[5].ToString().Replace(',', '.'));
                                    // Height is read only when "Export data with absolute height"
                                    // is ticked; otherwise it stays 0 from the item start.
                                    if (cbExportAbs.Checked)
                                    {
                                        zValue = Double.Parse(positionMatch.Groups[7].ToString().Replace(',', '.'));
                                    }
                                    yValue = Double.Parse(positionMatch.Groups[9].ToString().Replace(',', '.'));
                                }

                                if (System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator == ",")
                                {
                                    xValue = Double.Parse(positionMatch.Groups[5].ToString().Replace('.', ','));
                                    if (cbExportAbs.Checked)
                                    {
                                        zValue = Double.Parse(positionMatch.Groups[7].ToString().Replace('.', ','));
                                    }
                                    yValue = Double.Parse(positionMatch.Groups[9].ToString().Replace('.', ','));
                                }
                              
                                // A position line holds nothing else, so the remaining checks are
                                // skipped.
                                continue;
                            }
                        }

                        // read item
                        Regex itemRegex = new Regex("(vehicle)(=)(\")((?:[a-z][a-z0-9_]*))(\")(;)", RegexOptions.Singleline | RegexOptions.IgnoreCase);
                        // Group 4 is the quoted class name, which must start with a letter and
                        // hold only letters, digits and underscores, in any case. E.g.
                        // vehicle="Wall_01"; gives Wall_01.
                        Match itemMatch = itemRegex.Match(fileRow);
                        if (itemMatch.Success)
                        {
                            if (isItem)
                            {
                                // The name is kept only inside an item, and a later vehicle line
                                // in the same block overwrites it.
                                objectName = itemMatch.Groups[4].ToString ();
                            }
                        }

                        ////read rotation
                        Regex angleRegex = new Regex(@"(azimut)(=)(\""?)(([+-]?[\d,]*\.?\d{0,10}))(\""?)(;)", RegexOptions.Singleline | RegexOptions.IgnoreCase);
                        // Group 4 is the angle with or without quotes, so azimut=45.5; and
                        // azimut="45.5"; both give 45.5. Unlike position and vehicle, it is taken
                        // even outside an item, but the next "class Item" resets it to -1000.
                        Match angleMatch = angleRegex.Match(fileRow);
                        if (angleMatch.Success)
                        {
                            if (System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator == ".")
                            {
                                objectDirection = Double.Parse(angleMatch.Groups[4].ToString().Replace(',', '.'));
                            }

                            if (System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator == ",")
                            {
                                objectDirection = Double.Parse(angleMatch.Groups[4].ToString().Replace('.', ','));
                            }
                        }


                        // Any line in the block containing side="EMPTY"; marks it. The flag only
                        // matters while "Import only EMPTY side objects" is ticked.
                        if (fileRow.Trim().Contains(@"side=""EMPTY"";"))
                        {
                            isValidSide = true;
                        }

                        // While an item is open, the first line that trims to "};" ends it, even
                        // when that line closes a class nested inside the item.
                        if (fileRow.Trim() == "};")
                        {
                            if (isItem)
                            {
                                // Passes when the box is unticked, or when it is ticked and the
                                // block had the EMPTY side.
                                if ((isValidSide && cbEmptySide.Checked) || (!cbEmptySide.Checked))
                                {
                                    // Negative coordinates are rejected along with the -1
                                    // sentinel, and so is a block with no vehicle name. E.g. a
                                    // block whose position line never parsed keeps X = -1 and adds
                                    // nothing. Dropped blocks are not counted.
                                    if ((xValue >= 0) && (yValue >= 0) && (objectName.Length > 0))
                                    {
                                        if (!names.Contains(objectName))
                                        {
                                            names.Add(objectName);
                                        }


                                        // -1000 means no azimut line was read since the item
                                        // began. Exact equality holds because the sentinel is
                                        // assigned, not computed.
                                        if (objectDirection == -1000)
                                        {
                                            //object without orientation, add random orientation
                                            Coordinate tempCoordinate = new Coordinate(Guid.Empty);
                                            tempCoordinate.ObjectType = objectName;
                                            tempCoordinate.X = xValue;
                                            tempCoordinate.Y = yValue;
                                            tempCoordinate.RelativeHeight = zValue;
                                            // Random.Next excludes its upper bound, so the angle
                                            // is a whole number from -180 to 180. This branch sets
                                            // Orientation, while the other sets Direction.
                                            tempCoordinate.Orientation = randomGenerator.Next(-180, 181);
                                            coordinates.Add(tempCoordinate);
                                            objectsFoundCounter++;
                                            objectsNoAngleFoundCounter++;

                                        }
                                        else
                                        {
                                            Coordinate tempCoordinate = new Coordinate(Guid.Empty);
                                            tempCoordinate.ObjectType = objectName;
                                            tempCoordinate.X = xValue;
                                            tempCoordinate.Y = yValue;
                                            tempCoordinate.RelativeHeight = zValue;
                                            // The file's azimut is stored unchanged as Direction.
                                            tempCoordinate.Direction = objectDirection;

                                            coordinates.Add(tempCoordinate);
                                            objectsFoundCounter++;
                                        }
                                    }

                                }

                                // Both flags reset after every closed block, even a dropped one,
                                // so position and vehicle lines are not used until the next "class
                                // Item".
                                isItem = false;
                                isValidSide = false;
                            }
                        }
                    }
                    catch (Exception)
                    {

                    }
                }

                file.Close();
                // Names are translated only after every block is read, against the table in
                // ProjectInformations.LoadedObjectTranslations at that moment.
                ConvertObjectNames(coordinates);

                // Objects without orientation are included in objects found. E.g. "5000 rows read,
                // 120 objects found, 7 objects without orientation found" means 113 had an azimut.
                lblObjectCount.Text = rowCounter + " rows read, " + objectsFoundCounter + " objects found, " + objectsNoAngleFoundCounter + " objects without orientation found";
                MessageBox.Show("Ok", "I've finished!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            finally
            {
                // Restores the cursor on every path, including the early return when no file is
                // chosen.
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The cast assumes this form is an MDI child of MainForm.
        /// </summary>
        private void btExport_Click(object sender, EventArgs e)
        {
            // show object summary
            MainForm mdiParent = (MainForm)this.MdiParent;
            // An existing Summary form is only shown again. This code does not pass it the current
            // coordinates, so it keeps what it was opened with.
            Form ownedForm = mdiParent.GetInstanceByName("Summary");
            if (ownedForm == null)
            {
                mdiParent.OpenObjectSummary(coordinates);
            }
            else
            {
                ownedForm.Show();
            }
        }
        /// <summary>
        /// The check is case-sensitive and looks anywhere in the path, folder names included.
        /// Everything else, including .sqm, other extensions and an empty path, goes to the sqm
        /// parser, which returns at once when the path is empty.
        /// </summary>
        private void btElaborate_Click(object sender, EventArgs e)
        {
            if (fileName.Contains("biedi"))
            {
                ElaborateBiedi();
            }
            else
            {
                ElaborateSqm();
            }          
        }

        /// <summary>
        /// Uses the same state machine as ElaborateSqm, for biedi files. "class Arguments" opens a
        /// block, POSITION, TYPE and AZIMUT lines fill it, and "};" closes it. Only X and Y are
        /// read, with no height and no side filter.
        /// </summary>
        private void ElaborateBiedi()
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                Random randomGenerator = new Random(DateTime.Now.Millisecond + DateTime.Now.Minute + DateTime.Now.Hour + DateTime.Now.Second + DateTime.Now.Day + DateTime.Now.Month);
                
                if (fileName == string.Empty)
                    return;

                // Emptied before reading, as in the sqm parser.
                coordinates = new Coordinates();
                long rowCounter = 0;
                long objectsFoundCounter = 0;
                long objectsNoAngleFoundCounter = 0;
                double xValue = 0;
                double yValue = 0;
                double objectDirection = 0;
                string fileRow;
                string objectName = string.Empty;              
                bool isArgument = false;

                List<string> names = new List<string>();

                System.IO.StreamReader file = new System.IO.StreamReader(fileName);
                while ((fileRow = file.ReadLine()) != null)
                {
                    rowCounter++;
                    try
                    {
                        //new class identified
                        if (fileRow.Contains("class Arguments"))
                        {
                            // Same sentinels as the sqm parser. There is no height here, so
                            // RelativeHeight is never set.
                            xValue = -1;
                            yValue = -1;
                            objectDirection = -1000;
                            objectName = string.Empty;
                            isArgument = true;
                            continue;
                        }

                        // read position
                        // begin
                        string s1 = "(POSITION)";           //position group
                        string s2 = "(=)";                  //equal
                        string s3 = "(\")";                 //apice
                        string s4 = "(\\[)";                 //square parethesis
                        string s5 = "(?<X>([+-]?[\\d,]*\\.?\\d{0,10}))"; //X (first value)
                        string s6 = "(,)";                  //virgola
                        string s7 = "( )";                  //space
                        string s8 = "(?<X>([+-]?[\\d,]*\\.?\\d{0,10}))"; //Y (second value)
                        // The pieces number groups 1 to 8 in order, with the named X groups after
                        // them, so Groups[5] is the first number and Groups[8] the second. E.g.
                        // POSITION="[1234.5, 5678.9 gives X 1234.5 and Y 5678.9. Exactly one space
                        // must follow the comma, and anything after the second number is not
                        // checked.
                        Regex positionRegex = new Regex(s1 + s2 + s3 + s4 + s5 + s6 + s7 + s8, RegexOptions.Singleline | RegexOptions.IgnoreCase);
                        // end
                        Match positionMatch = positionRegex.Match(fileRow);
                        if (positionMatch.Success)
                        {
                            // As in the sqm parser, a position outside a block is not used.
                            if (isArgument)
                            {
                                if (System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator == ".")
                                {
                                    xValue = Double.Parse(positionMatch.Groups[5].ToString().Replace(',', '.'));
                                    yValue = Double.Parse(positionMatch.Groups[8].ToString().Replace(',', '.'));
                                }

                                if (System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator == ",")
                                {
                                    xValue = Double.Parse(positionMatch.Groups[5].ToString().Replace('.', ','));
                                    yValue = Double.Parse(positionMatch.Groups[8].ToString().Replace('.', ','));
                                }

                                continue;
                            }
                        }

                        // read item
                        Regex itemRegex = new Regex(@"(TYPE)(=)(\"")((?:[a-z][a-z0-9_]*))(\"")(;)", RegexOptions.Singleline | RegexOptions.IgnoreCase);
                        // TYPE="name"; puts the name in group 4, under the same naming rule as
                        // vehicle.
                        Match itemMatch = itemRegex.Match(fileRow);
                        if (itemMatch.Success)
                        {
                            if (isArgument)
                            {
                                objectName = itemMatch.Groups[4].ToString();
                            }
                        }

                        ////read rotation
                        Regex angleRegex = new Regex(@"(AZIMUT)(=)(\""?)(([+-]?[\d,]*\.?\d{0,10}))(\""?)(;)", RegexOptions.Singleline | RegexOptions.IgnoreCase);
                        // AZIMUT is read as in the sqm parser, quoted or not and even outside a
                        // block.
                        Match angleMatch = angleRegex.Match(fileRow);
                        if (angleMatch.Success)
                        {
                            if (System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator == ".")
                            {
                                objectDirection = Double.Parse(angleMatch.Groups[4].ToString().Replace(',', '.'));
                            }

                            if (System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator == ",")
                            {
                                objectDirection = Double.Parse(angleMatch.Groups[4].ToString().Replace('.', ','));
                            }
                        }

                        // The first line that trims to "};" while a block is open closes it.
                        if (fileRow.Trim() == "};")
                        {
                            if (isArgument)
                            {
                                // Same acceptance rule as the sqm parser: X and Y of at least 0
                                // and a non-empty type.
                                if ((xValue >= 0) && (yValue >= 0) && (objectName.Length > 0))
                                {
                                    if (!names.Contains(objectName))
                                    {
                                        names.Add(objectName);
                                    }
                                    if (objectDirection == -1000)
                                    {
                                        //object without orientation, add random orientation
                                        Coordinate tempCoordinate = new Coordinate(Guid.Empty);
                                        tempCoordinate.ObjectType = objectName;
                                        tempCoordinate.X = xValue;
                                        tempCoordinate.Y = yValue;
                                        // A whole number from -180 to 180, since the upper bound
                                        // is exclusive.
                                        tempCoordinate.Orientation = randomGenerator.Next(-180, 181);
                                        coordinates.Add(tempCoordinate);
                                        objectsFoundCounter++;
                                        objectsNoAngleFoundCounter++;

                                    }
                                    else
                                    {
                                        Coordinate tempCoordinate = new Coordinate(Guid.Empty);
                                        tempCoordinate.ObjectType = objectName;
                                        tempCoordinate.X = xValue;
                                        tempCoordinate.Y = yValue;
                                        tempCoordinate.Direction = objectDirection;

                                        coordinates.Add(tempCoordinate);
                                        objectsFoundCounter++;
                                    }

                                }

                                // Reset even for a dropped block, so later position and type lines
                                // wait for the next "class Arguments".
                                isArgument = false;
                            }
                        }

                    }
                    catch (Exception)
                    {

                    }
                }

                file.Close();
                // Same translation step as the sqm parser, using the currently loaded table.
                ConvertObjectNames(coordinates);

                lblObjectCount.Text = rowCounter + " rows read, " + objectsFoundCounter + " objects found, " + objectsNoAngleFoundCounter + " objects without orientation found";
                MessageBox.Show("Ok", "I've finished!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Looks up each coordinate's lower-case type in the loaded table. A non-empty answer
        /// replaces the type; otherwise the type is only lowered, e.g. "Wall_01" with no entry
        /// becomes "wall_01". Coordinates are changed in place, so the caller's set holds the new
        /// names.
        /// </summary>
        private void ConvertObjectNames(Coordinates inputCoordinates)
        {
            //bizzarea: convert is needed also for sqm import
            string objectClassname;
            foreach (Coordinate c in inputCoordinates)
            {
                // Any exception from the lookup is swallowed for that coordinate, leaving its type
                // unchanged, and the loop moves on.
                try
                {
                    objectClassname = ProjectInformations.LoadedObjectTranslations.ObjectToFile(c.ObjectType.ToLower());
                    if (string.IsNullOrEmpty(objectClassname))
                    {
                        c.ObjectType = c.ObjectType.ToLower();
                    }
                    else
                    {
                        c.ObjectType = objectClassname;
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Does nothing on No. On Yes it picks a URL and replaces the translation table with the
        /// one imported from it.
        /// </summary>
        private void BtUpdateFromWeb_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Did you confirm download of the newer file from DevHeaven.net?", "Confirm download", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
            {
                // Built-in URL, used unless the template file holds a valid one.
                string configImportSixPath = ConstantsEnums.SixConfigURL;
                try
                {
                    Cursor = Cursors.WaitCursor;
                    // Repaints so the wait cursor and the closed dialog show before the download
                    // blocks.
                    Refresh();

                    System.IO.StreamReader file;
                    string template;

                    try
                    {
                        // A URL stored in the local template file (surrounding blanks and line ends
                        // dropped) overrides the built-in one. If that file cannot be read or holds
                        // no URL, the built-in URL is used.
                        file = new System.IO.StreamReader(ConstantsEnums.WorldToolsFolder + ConstantsEnums.WorldToolsTemplateUrl);
                        template = file.ReadToEnd().Trim();
                        file.Close();
                        // The URL must be a scheme, then "://", then only the listed characters,
                        // with an optional "#" fragment. Whitespace inside it, or a host with no
                        // scheme, fails the match and the built-in URL stays.
                        Regex urlRegex = new Regex(@"^(([a-zA-Z][0-9a-zA-Z+\-\.]*:)//[0-9a-zA-Z;/?:@&=+$\.\-_!~*'()%]+)(#[0-9a-zA-Z;/?:@&=+$\.\-_!~*'()%]+)?$");
                        if (urlRegex.IsMatch(template))
                        {
                            configImportSixPath = template;
                        }
                    }
                    catch (Exception)
                    {
                        configImportSixPath = ConstantsEnums.SixConfigURL;
                    }

                    ObjTranslationManagement objTranslation = new ObjTranslationManagement();
                    // The table is replaced only if the import returns; on an exception the
                    // message box shows it and the previous table stays. Coordinates already
                    // elaborated keep their names until Elaborate runs again.
                    ProjectInformations.LoadedObjectTranslations = objTranslation.ImportObjectTranslationsFromWeb(configImportSixPath);
                
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                finally
                {
                    Cursor = Cursors.Default;
                }
            }

        }

        /// <summary>
        /// Opens ImportObjectsAbsHeight.vis from the WorldTools folder with the system's handler,
        /// offered next to the absolute-height option.
        /// </summary>
        private void btGetScript_Click(object sender, EventArgs e)
        {
            // On Unix the path is wrapped in quotes so a folder with spaces reaches xdg-open as
            // one argument.
            try
            {
                // The file is opened through its shell association, and any failure to start it is
                // ignored. Mono does not follow the association (it throws), so there xdg-open opens it.
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                    System.Diagnostics.Process.Start("xdg-open", "\"" + ConstantsEnums.WorldToolsFolder + "ImportObjectsAbsHeight.vis\"");
                else
                    System.Diagnostics.Process.Start(ConstantsEnums.WorldToolsFolder + "ImportObjectsAbsHeight.vis");

            }
            catch (Exception)
            {
            }
        }

        #endregion


    }
}
