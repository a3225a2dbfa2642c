/*
 * Shows a tool window for extending a fence from the project's current end point, using compass
 * buttons, a custom angle or the F1 to F8 keys. Each button click marks that button red, then
 * passes its fixed angle to InsertObject, jittered by RandomizeOrientation, along with whether
 * Shift is held. InsertObject either places the selected object through FencePlacement or runs the
 * loaded script. It stores the returned project back into ProjectInformations.Project and raises
 * the repaint, coordinate and status events. The selected object and the accepted script live in
 * actualObject and actualScript, which the public Set and Remove methods change; the Relocated
 * flag on the shared project carries ghost moves from one click to the next. InsertObject invokes
 * the four events directly, so callers attach handlers to them before any placement starts.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WorldTools.BE;
using WorldTools.BL;
using WorldTools.Common;


namespace WorldTools
{
    /// <summary>
    ///     Winodow di input degli oggetti da inserire in base alla estremita it
    /// </summary>
    public class Directions : Form
    {
        /// <summary>
        /// Holds the script text only after it passes VerifyScript. Any failed or removed script
        /// leaves this empty, and RBScript is then disabled.
        /// </summary>
        private string actualScript = string.Empty;
        // BL
        private readonly FencePlacement fencePlacement = new FencePlacement();

        /// <summary>
        /// Null until an object is chosen. InsertObject refuses to place anything while it is null.
        /// </summary>
        private ArmaObject actualObject;

        /// <summary>
        /// Builds all controls and wires the click, key-hook, angle-selector and load handlers; no
        /// object or script is selected at this point.
        /// </summary>
        public Directions()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Preselects the first loaded object, if there is one. With an empty list the form opens
        /// with no object, and placing is refused until one is picked.
        /// </summary>
        private void Directions_Load(object sender, EventArgs e)
        {
            if (ProjectInformations.LoadedObjects.Count > 0)
            {
                // SetActualObject also copies the object's height, length and colour into the
                // controls, so the form opens showing the first object's settings.
                SetActualObject(ProjectInformations.LoadedObjects[0]);
            }
        }

        /// <summary>
        ///     Eseguo il codice di inserimento oggetto aggiungendo l'angolo di spostamento
        /// </summary>
        /// <param name="direction"></param>
        /// <param name="ghostObject"></param>
        private void InsertObject(double direction, bool ghostObject)
        {           
            // The project check runs before the object check, so an invalid project is reported
            // even when no object is selected.
            if (!ProjectInformations.Project.ValidProject)
            {
                // Nothing is placed and no event is raised on this path; the user is only told
                // where to define the project.
                MessageBox.Show("Define project properties (File -> new project) before start", "Configuration needed",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // This check also applies in script mode, so a script cannot run until some object is
            // selected, even though the script overload never receives actualObject.
            if (actualObject == null)
            {
                MessageBox.Show("You must select an object to start placing items", "Error", MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
                return;
            }

            // Object mode applies the deviation check and updates Relocated. Script mode does
            // neither.
            if (RBObject.Checked)
            {
                // ask deviation
                try
                {
                    // The check runs only if all of these hold: the box is ticked, the previous
                    // placement was not a ghost relocation, and the object has a positive
                    // MaximumAngle. A MaximumAngle of 0 or less turns the check off. The turn is
                    // measured as the absolute difference from FenceActualDirection. For example,
                    // with a current direction of 350, a new direction of 20 and a maximum of 15,
                    // the check fires if that difference comes out as 30.
                    if (CBMaxDeviation.Checked && !ProjectInformations.Project.Relocated && actualObject.MaximumAngle > 0 &&
                    Math.Abs(CommonFunctions.CalculateDifferenceBetweenAngles(ProjectInformations.Project.FenceActualDirection,
                        direction)) > actualObject.MaximumAngle)
                    {
                        // Cancel is the default button, so pressing Enter skips the placement.
                        // Only an explicit OK goes ahead.
                        if (
                       MessageBox.Show(
                           "Object placements deviation from previous point is more than the maximum allowed (" +
                            actualObject.MaximumAngle + ")", "Maximum angle exceeded",
                           MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk,
                           MessageBoxDefaultButton.Button2) != DialogResult.OK)
                        {
                            // Returning here also skips the coordinate and status events at the
                            // end of the method.
                            return;
                        }
                    }

                    // PlaceObject returns the project that becomes current, so the result must be
                    // assigned back.
                    ProjectInformations.Project = fencePlacement.PlaceObject(direction, (double) NUDLength.Value,
                        (double) NUDHeight.Value, actualObject, ProjectInformations.Project, PanelColor.BackColor,
                        ghostObject);

                    // A ghost placement (Shift held) only moves the starting point. It clears the
                    // red button marker and sets Relocated, so the next real placement is not
                    // checked against the old direction.
                    if (ghostObject)
                    {
                        // This clears the red marker that ChangeButtonBackground set just before
                        // InsertObject was called, so after a ghost move no direction looks used.
                        ResetButtonBackground();
                        ProjectInformations.Project.Relocated = true;
                    }
                    else
                    {
                        // A real placement clears Relocated, so the angle check applies again on
                        // the next one.
                        ProjectInformations.Project.Relocated = false;
                    }
                    // Both repaint events run only after PlaceObject returns; if it throws they
                    // are skipped.
                    RepaintImageEvent();
                    RepaintOutputEvent();
                }
                catch (Exception ex)
                {
                    // Errors are shown and logged but not rethrown. Execution continues to the
                    // coordinate and status events below.
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // The log keeps the full exception, while the dialog shows only its message.
                    ConstantsEnums.Nlogger.ErrorException("Error in insert object", ex);
                }
            }
            else
            {
                // Script mode never changes Relocated, so a ghost relocation followed by a script
                // run still suppresses the angle check on the next object placement.
                try
                {
                    // The script overload takes all loaded objects, since a script may refer to
                    // objects other than the selected one.
                    ProjectInformations.Project = fencePlacement.PlaceObject(direction, actualScript,
                        ProjectInformations.Project, ProjectInformations.LoadedObjects);

                    // Unlike object mode, the marker is cleared after every successful script run;
                    // ghostObject is not passed to the script overload, so Shift has no effect
                    // here.
                    ResetButtonBackground();
                    RepaintImageEvent();
                    RepaintOutputEvent();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ConstantsEnums.Nlogger.ErrorException("Error in insert object", ex);
                }
            }
            // Runs after success and after a caught exception alike. It is skipped only by the
            // early returns above.
            ActualCoordinateEvent(ProjectInformations.Project.FenceActualCoordinate.X,
                ProjectInformations.Project.FenceActualCoordinate.Y);
            // FenceExtended is raised even after a caught failure. In that case Project was never
            // reassigned, so the coordinate reported just before is the unchanged end point.
            ProgramStatusEvent(ConstantsEnums.ProgramStatus.FenceExtended);
        }

        /// <summary>
        ///     Determina se è stato premuto il tast shift
        /// </summary>
        /// <returns></returns>
        private static bool ShiftPressed()
        {
            // ModifierKeys reads the keyboard state when the click is handled, so Shift must be
            // held while clicking.
            if ((ModifierKeys & Keys.Shift) == Keys.Shift)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        ///     Gestisce il casao di pressione del tasto funzione ed esegue la chiamata di inserimento oggetto
        /// </summary>
        private void HookManager_KeyDown(object sender, KeyEventArgs e)
        {
            // Only F1 to F8 are handled. The key's KeyValue is the lookup key for the loaded
            // objects. Keys with no matching object change nothing.
            if (e.KeyCode >= Keys.F1 && e.KeyCode <= Keys.F8)
            {
                // The handler is attached to a global keyboard hook, so it can fire even when this
                // window has no focus.
                ArmaObject newArmaObject = ProjectInformations.LoadedObjects.GetByKey(e.KeyValue);
                // In WinForms the KeyValue of F1 is 112 and that of F8 is 119, so a loaded object
                // must be stored under one of these numbers to answer a key.
                if (newArmaObject != null)
                {
                    // Choosing an object by key also switches the mode back to object placement.
                    SetActualObject(newArmaObject);
                    // Setting Checked on RBObject unchecks RBScript, because both radio buttons
                    // sit directly on the form and so form a single group.
                    RBObject.Checked = true;
                }
            }
        }

        /// <summary>
        ///     Setta l'oggetto attuale
        /// </summary>
        /// <param name="armaObject"></param>
        public void SetActualObject(ArmaObject armaObject)
        {
            // armaObject must not be null, because Description is read from it straight away.
            // Height must lie within 0 to 3000 and length within 0 to 300. Otherwise NumericUpDown
            // rejects the value with an exception.
            actualObject = armaObject;
            // The description appears in a disabled text box, so it cannot be edited here.
            tbActualObject.Text = actualObject.Description;
            NUDHeight.Value = (decimal) actualObject.ItemHeight;
            NUDLength.Value = (decimal) actualObject.ItemLength;
            // PanelColor's BackColor is the colour later passed to PlaceObject, so setting an
            // object replaces any colour the user picked by hand.
            PanelColor.BackColor = actualObject.ItemColor;
            // The fields are enabled again because RemoveActualObject disables them. The user may
            // then edit length and height, and InsertObject reads the edited values rather than
            // the object's own.
            NUDHeight.Enabled = true;
            NUDLength.Enabled = true;
        }

        /// <summary>
        ///     Reset actual object
        /// </summary>
        public void RemoveActualObject()
        {
            // The numeric fields are zeroed and disabled. Any later attempt to place an object is
            // refused by the null check in InsertObject.
            actualObject = null;
            tbActualObject.Text = string.Empty;
            // Zero is the default minimum of both fields, so these assignments stay in range
            // before the fields are disabled.
            NUDHeight.Value = 0;
            NUDLength.Value = 0;
            NUDHeight.Enabled = false;
            NUDLength.Enabled = false;
        }

        /// <summary>
        ///     Setta lo script utilizzato
        /// </summary>
        /// <param name="armaScript"></param>
        public void SetActualScript(string armaScript)
        {
            var verifyScript = new WorldToolsScript();
            int lineIndex = 0;
            // An empty error description means the script is valid. The reported line index is not
            // used here.
            var errorDescription = verifyScript.VerifyScript(armaScript, out lineIndex);

            // Any non-empty description, whatever it says, counts as failure, and the script is
            // rejected as a whole.
            if (errorDescription.Length == 0)
            {
                actualScript = armaScript;
                toolStripStatusLabel1.Text = @"Script loaded";
                // RBScript must be enabled before it can be checked.
                RBScript.Enabled = true;
                // Checking RBScript unchecks RBObject through the shared group, so the next
                // InsertObject runs in script mode straight after a successful load.
                RBScript.Checked = true;
            }
            else
            {
                // A failed load also discards any script accepted earlier, so the form never keeps
                // a script that differs from the last one offered.
                actualScript = string.Empty;
                toolStripStatusLabel1.Text = @"Script not loaded";
                // The radio buttons are unchecked, and object mode is forced, before RBScript is
                // disabled. This keeps a disabled radio button from staying selected.
                RBScript.Checked = false;
                RBObject.Checked = true;
                RBScript.Enabled = false;
            }
        }

        /// <summary>
        ///     remove script
        /// </summary>
        public void RemoveActualScript()
        {
            // Does the same reset as a failed SetActualScript.
            actualScript = string.Empty;
            toolStripStatusLabel1.Text = @"Script not loaded";
            RBScript.Checked = false;
            RBObject.Checked = true;
            RBScript.Enabled = false;
        }

        #region Button Management

        /// <summary>
        ///     Change the background of buttons to indicate where ho stoped the fence
        /// </summary>
        /// <param name="myButton"></param>
        private void ChangeButtonBackground(Button myButton)
        {
            // Only buttons placed directly in groupBoxDirections are touched. The custom button is
            // included. The chosen one turns red to mark the last direction used.
            Control.ControlCollection myControls = groupBoxDirections.Controls;
            Button currentButton;
            // Controls inside nested containers are not visited; every direction button is added
            // directly to this group box in InitializeComponent.
            foreach (Control item in myControls)
            {
                // Labels, panels, numeric fields and the angle selector yield null here and are
                // left untouched.
                currentButton = item as Button;
                if (currentButton != null)
                {
                    if (currentButton == myButton)
                    {
                        // The red marker stays until another direction is clicked or
                        // ResetButtonBackground runs.
                        currentButton.BackColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        // Every other button, including one that was red before, goes back to the
                        // default system colour.
                        currentButton.BackColor = System.Drawing.SystemColors.Control;
                    }
                }
            }
        }

        /// <summary>
        ///     reset initial backgroudn color to buttons
        /// </summary>
        private void ResetButtonBackground()
        {
            // Runs after a ghost placement or a script run, so no direction stays marked.
            Control.ControlCollection myControls = groupBoxDirections.Controls;
            Button currentButton;
            foreach (Control item in myControls)
            {
                currentButton = item as Button;
                if (currentButton != null)
                {
                    // Uses the same default colour that ChangeButtonBackground gives to unselected
                    // buttons.
                    currentButton.BackColor = System.Drawing.SystemColors.Control;
                }
            }
        }

        /// <summary>
        /// Every direction button passes its fixed compass angle through RandomizeOrientation,
        /// together with the current randomization amount. North is 0, and angles increase
        /// clockwise: E is 90, S is 180, W is 270.
        /// </summary>
        private void BtN_Click(object sender, EventArgs e)
        {
            // The marker is set before InsertObject runs, so it shows even when the placement is
            // refused or fails.
            ChangeButtonBackground((Button) sender);
            // NUDSmallRandom is read at click time, so a change to the randomization affects the
            // very next click.
            InsertObject(RandomizeOrientation(
                  0, NUDSmallRandom.Value), ShiftPressed());
        }

        /// <summary>
        ///     create NE object
        /// </summary>
        private void BtNE_Click(object sender, EventArgs e)
        {
            ChangeButtonBackground((Button)sender);
            InsertObject(RandomizeOrientation(
                  45, NUDSmallRandom.Value), ShiftPressed());
        }

        /// <summary>
        ///     create E object
        /// </summary>
        private void BtE_Click(object sender, EventArgs e)
        {
            ChangeButtonBackground((Button) sender);
            InsertObject(RandomizeOrientation(
                 90, NUDSmallRandom.Value), ShiftPressed());
        }

        /// <summary>
        ///     create SE object
        /// </summary>
        private void BtSE_Click(object sender, EventArgs e)
        {
            ChangeButtonBackground((Button) sender);
           // SE at 135 lies midway between the 130 and 140 buttons; a randomization of 5 or more
           // lets its range reach either of their bearings.
           InsertObject(RandomizeOrientation(
                135, NUDSmallRandom.Value), ShiftPressed());
        }

        /// <summary>
        ///     create S object
        /// </summary>
        private void BtS_Click(object sender, EventArgs e)
        {
            ChangeButtonBackground((Button) sender);
           InsertObject(RandomizeOrientation(
                180, NUDSmallRandom.Value), ShiftPressed());

        }

        /// <summary>
        ///     create SW object
        /// </summary>
        private void BtSW_Click(object sender, EventArgs e)
        {
            ChangeButtonBackground((Button) sender);
           InsertObject(RandomizeOrientation(
                225, NUDSmallRandom.Value), ShiftPressed());

        }

        /// <summary>
        ///     create w object
        /// </summary>
        private void BtW_Click(object sender, EventArgs e)
        {
            ChangeButtonBackground((Button) sender);
           InsertObject(RandomizeOrientation(
                270, NUDSmallRandom.Value), ShiftPressed());

        }

        /// <summary>
        /// Same pattern as the other direction buttons, for a bearing of 315.
        /// </summary>
        private void BtNW_Click(object sender, EventArgs e)
        {
            ChangeButtonBackground((Button) sender);
           InsertObject(RandomizeOrientation(
                315, NUDSmallRandom.Value), ShiftPressed());

        }
        /// <summary>
        /// With a randomization of 2.0, the draw runs from -200 to 200 hundredths, so an offset
        /// between -2.00 and 2.00 degrees is merged with 10.
        /// </summary>
        private void BT10_Click(object sender, EventArgs e)
        {
            ChangeButtonBackground((Button)sender);
            InsertObject(RandomizeOrientation(
                  10, NUDSmallRandom.Value), ShiftPressed());
        }

        private void BT20_Click(object sender, EventArgs e)
        {
            ChangeButtonBackground((Button)sender);
            InsertObject(RandomizeOrientation(
                  20, NUDSmallRandom.Value), ShiftPressed());
        }

        private void BT30_Click(object sender, EventArgs e)
        {
            ChangeButtonBackground((Button)sender);
            InsertObject(RandomizeOrientation(
                  30, NUDSmallRandom.Value), ShiftPressed());
        }

        private void BT40_Click(object sender, EventArgs e)
        {
            ChangeButtonBackground((Button)sender);
            InsertObject(RandomizeOrientation(
                 40, NUDSmallRandom.Value), ShiftPressed());
        }

        private void BT50_Click(object sender, EventArgs e)
        {
            ChangeButtonBackground((Button)sender);
            InsertObject(RandomizeOrientation(
                  50, NUDSmallRandom.Value), ShiftPressed());

        }

        private void BT60_Click(object sender, EventArgs e)
        {
            ChangeButtonBackground((Button)sender);
            InsertObject(RandomizeOrientation(
                  60, NUDSmallRandom.Value), ShiftPressed());

        }

        private void BT70_Click(object sender, EventArgs e)
        {
            ChangeButtonBackground((Button)sender);
            InsertObject(RandomizeOrientation(
                  70, NUDSmallRandom.Value), ShiftPressed());

        }

        /// <summary>
        /// There is no 90 button in this series; that bearing comes from BtE.
        /// </summary>
        private void BT80_Click(object sender, EventArgs e)
        {
            ChangeButtonBackground((Button)sender);
            InsertObject(RandomizeOrientation(
                  80, NUDSmallRandom.Value), ShiftPressed());

        }

        /// <summary>
        /// Tab indices follow the buttons clockwise: BtE has 11, so this button gets 12, after
        /// BT80's 10.
        /// </summary>
        private void BT100_Click(object sender, EventArgs e)
        {
            ChangeButtonBackground((Button)sender);
            InsertObject(RandomizeOrientation(
                100, NUDSmallRandom.Value), ShiftPressed());

        }

        private void BT110_Click(object sender, EventArgs e)
        {
            ChangeButtonBackground((Button)sender);
            InsertObject(RandomizeOrientation(
                 110, NUDSmallRandom.Value), ShiftPressed());

        }

        private void BT120_Click(object sender, EventArgs e)
        {
            ChangeButtonBackground((Button)sender);
            InsertObject(RandomizeOrientation(
                  120, NUDSmallRandom.Value), ShiftPressed());

        }

        private void BT130_Click(object sender, EventArgs e)
        {
            ChangeButtonBackground((Button)sender);
            InsertObject(RandomizeOrientation(
                  130, NUDSmallRandom.Value), ShiftPressed());
 
        }

        private void BT140_Click(object sender, EventArgs e)
        {
            ChangeButtonBackground((Button)sender);
            InsertObject(RandomizeOrientation(
                  140, NUDSmallRandom.Value), ShiftPressed());

        }

        private void BT150_Click(object sender, EventArgs e)
        {
            ChangeButtonBackground((Button)sender);
            InsertObject(RandomizeOrientation(
                 150, NUDSmallRandom.Value), ShiftPressed());

        }

        private void BT160_Click(object sender, EventArgs e)
        {
            ChangeButtonBackground((Button)sender);
            InsertObject(RandomizeOrientation(
                  160, NUDSmallRandom.Value), ShiftPressed());

        }

        private void BT170_Click(object sender, EventArgs e)
        {
            ChangeButtonBackground((Button)sender);
            InsertObject(RandomizeOrientation(
                  170, NUDSmallRandom.Value), ShiftPressed());

        }

        /// <summary>
        /// There is no 180 button in this series; that bearing comes from BtS.
        /// </summary>
        private void BT190_Click(object sender, EventArgs e)
        {
            ChangeButtonBackground((Button)sender);
            InsertObject(RandomizeOrientation(
                   190, NUDSmallRandom.Value), ShiftPressed());

        }

        private void BT200_Click(object sender, EventArgs e)
        {
            ChangeButtonBackground((Button)sender);
            InsertObject(RandomizeOrientation(
                  200, NUDSmallRandom.Value), ShiftPressed());

        }

        private void BT210_Click(object sender, EventArgs e)
        {
            ChangeButtonBackground((Button)sender);
            InsertObject(RandomizeOrientation(
                  210, NUDSmallRandom.Value), ShiftPressed());

        }
        private void BT220_Click(object sender, EventArgs e)
        {
            ChangeButtonBackground((Button)sender);
            InsertObject(RandomizeOrientation(
                  220, NUDSmallRandom.Value), ShiftPressed());

        }

        private void BT230_Click(object sender, EventArgs e)
        {
            ChangeButtonBackground((Button)sender);
            InsertObject(RandomizeOrientation(
                230, NUDSmallRandom.Value), ShiftPressed());

        }

        private void BT240_Click(object sender, EventArgs e)
        {
            ChangeButtonBackground((Button)sender);
            InsertObject(RandomizeOrientation(
                240, NUDSmallRandom.Value), ShiftPressed());

        }

        private void BT250_Click(object sender, EventArgs e)
        {
            ChangeButtonBackground((Button)sender);
            InsertObject(RandomizeOrientation(
                  250, NUDSmallRandom.Value), ShiftPressed());

        }

        private void BT260_Click(object sender, EventArgs e)
        {
            ChangeButtonBackground((Button)sender);
            InsertObject(RandomizeOrientation(
                 260, NUDSmallRandom.Value), ShiftPressed());

        }

        /// <summary>
        /// There is no 270 button in this series; that bearing comes from BtW.
        /// </summary>
        private void BT280_Click(object sender, EventArgs e)
        {
            ChangeButtonBackground((Button)sender);
            InsertObject(RandomizeOrientation(
                 280, NUDSmallRandom.Value), ShiftPressed());

        }

        private void BT290_Click(object sender, EventArgs e)
        {
            ChangeButtonBackground((Button)sender);
            InsertObject(RandomizeOrientation(
                  290, NUDSmallRandom.Value), ShiftPressed());

        }

        private void BT300_Click(object sender, EventArgs e)
        {
            ChangeButtonBackground((Button)sender);
            InsertObject(RandomizeOrientation(
                 300, NUDSmallRandom.Value), ShiftPressed());

        }

        private void BT310_Click(object sender, EventArgs e)
        {
            ChangeButtonBackground((Button)sender);
            InsertObject(RandomizeOrientation(
                  310, NUDSmallRandom.Value), ShiftPressed());

        }

        private void BT320_Click(object sender, EventArgs e)
        {
            ChangeButtonBackground((Button)sender);
            InsertObject(RandomizeOrientation(
                  320, NUDSmallRandom.Value), ShiftPressed());

        }

        private void BT330_Click(object sender, EventArgs e)
        {
            ChangeButtonBackground((Button)sender);
            InsertObject(RandomizeOrientation(
                  330, NUDSmallRandom.Value), ShiftPressed());

        }

        private void BT340_Click(object sender, EventArgs e)
        {
            ChangeButtonBackground((Button)sender);
            InsertObject(RandomizeOrientation(
                 340, NUDSmallRandom.Value), ShiftPressed());

        }
        /// <summary>
        /// The signed offset can move the requested bearing to either side of 350, toward 340 or
        /// toward 360.
        /// </summary>
        private void BT350_Click(object sender, EventArgs e)
        {
            ChangeButtonBackground((Button)sender);
            InsertObject(RandomizeOrientation(
                  350, NUDSmallRandom.Value), ShiftPressed());
        }

        /// <summary>
        /// NUDCustomDirection is written both by typing and by the angle selector, so whichever
        /// changed it last decides the bearing.
        /// </summary>
        private void BTCustomDirection_Click(object sender, EventArgs e)
        {
            ChangeButtonBackground((Button)sender);
            // The custom direction is used exactly as entered, with no randomization.
            InsertObject((double) NUDCustomDirection.Value, ShiftPressed());
        }

        #endregion

        /// <summary>
        /// Only the randomization field is reset; the custom direction and the deviation check keep
        /// their values.
        /// </summary>
        private void BTReset_Click(object sender, EventArgs e)
        {
            // A value of 0 makes RandomizeOrientation return the angle unchanged.
            NUDSmallRandom.Value = 0;
        }

        /// <summary>
        /// Runs on each AngleChanged event from the selector. It only writes NUDCustomDirection and
        /// places nothing, so BTCustomDirection must still be clicked.
        /// </summary>
        private void angleSelector1_AngleChanged()
        {
            // Converts the selector's angle to a compass bearing. In effect the result equals (450
            // - ang) mod 360. The first four branches handle the axis values, which then fall
            // through to the final assignment unchanged. Examples: 0 gives 90, 90 gives 0, 180
            // gives 270, and 270 gives 180.
            int ang = angleSelector1.Angle;
            // A value of 360 is handled the same as 0, so both map to 90.
            if (ang == 0 || ang == 360)
                ang = 90;
            else if (ang == 90)
                ang = 0;
            else if (ang == 180)
                ang = 270;
            else if (ang == 270)
                ang = 180;

            // Each range block returns after writing, so at most one of them runs for any value.
            if (ang > 0 && ang < 90)
            {
                // For example, a selector value of 30 gives 60.
                ang = 90 - ang;
                // Results here lie between 1 and 89, inside the control's range of 0 to 360, so
                // the implicit conversion to decimal is accepted.
                NUDCustomDirection.Value = ang;
                return;
            }
            if (ang > 90 && ang < 180)
            {
                // For example, a selector value of 135 gives 315.
                ang = 360 - ang + 90;
                // Inputs from 91 to 179 give results from 359 down to 271.
                NUDCustomDirection.Value = ang;
                return;
            }
            if (ang > 180 && ang < 270)
            {
                // For example, a selector value of 200 gives 250.
                ang = 360 - ang + 90;
                // Inputs from 181 to 269 give results from 269 down to 181, the same span in
                // reverse.
                NUDCustomDirection.Value = ang;
                return;
            }
            if (ang > 270 && ang < 360)
            {
                // For example, a selector value of 300 gives 150.
                ang = 360 - ang + 90;
                // Inputs from 271 to 359 give results from 179 down to 91.
                NUDCustomDirection.Value = ang;
                return;
            }

            // Reached only for the four axis values that were remapped above.
            NUDCustomDirection.Value = ang;
        }

        /// <summary>
        /// Lets the user change the fence colour for the following placements without changing the
        /// selected object.
        /// </summary>
        private void PanelColor_Click(object sender, EventArgs e)
        {
            // The dialog opens on the current panel colour, with the custom-colour section already
            // expanded.
            var colorDialog = new ColorDialog
            {
                Color = PanelColor.BackColor,
                AllowFullOpen = true,
                FullOpen = true,
            };

            // The colour is changed only when the user confirms. Cancel keeps the current colour.
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                PanelColor.BackColor = colorDialog.Color;
            }
            // The dialog is disposed after it closes, whichever button the user pressed.
            colorDialog.Dispose();

        }

        /// <summary>
        /// randomization is the maximum deviation in degrees. The control limits it to 0 to 10,
        /// with one decimal place.
        /// </summary>
        private static double RandomizeOrientation(double inputAngle, decimal randomization)
        {
            // With zero deviation no generator is created and the angle is returned exactly.
            if (randomization == 0)
            {
                // The early return also skips MergeDirections, so with zero deviation the angle
                // reaches InsertObject exactly as the button gave it.
                return inputAngle;
            }
            // Each call creates a new generator, seeded from the sum of the current millisecond,
            // second, minute, hour, day and month.
            var rand = new Random((DateTime.Now.Millisecond + DateTime.Now.Minute + DateTime.Now.Hour + DateTime.Now.Second + DateTime.Now.Day + DateTime.Now.Month));
            // Draws a whole number in hundredths of a degree, with both ends included, because
            // Next's upper bound is exclusive and one is added to it. For example, a deviation of
            // 1.5 gives a draw from -150 to 150. A draw of -37 is formatted as "-37.00", parsed
            // back, and divided to give -0.37 degrees.
            double value = double.Parse((string.Format("{0:0.00}",rand.Next((int) (randomization*-100), (int) (randomization*100)+1))))/100;
            // MergeDirections combines the base angle with the signed offset.
            return CommonFunctions.MergeDirections(inputAngle, value);
        }

        #region " events "

        /// <summary>
        /// RepaintImageEvent and RepaintOutputEvent are raised together, only after a placement or
        /// script run that returns without an exception.
        /// </summary>
        public event ProjectInformations.RepaintImageHandler RepaintImageEvent;

        /// <summary>
        /// Raised with FenceExtended at the end of every InsertObject call that gets past both
        /// early checks.
        /// </summary>
        public event ProjectInformations.ProgramStatusHandler ProgramStatusEvent;

        /// <summary>
        /// Receives the X and Y of the project's current fence end after each attempt.
        /// </summary>
        public event ProjectInformations.ActualCoordinateHandler ActualCoordinateEvent;

        public event ProjectInformations.RepaintOutputHandler RepaintOutputEvent;

        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Global keyboard hook whose KeyDown feeds HookManager_KeyDown; Dispose releases it
        /// explicitly.
        /// </summary>
        private Gma.UserActivityMonitor.GlobalEventProvider globalEventProvider;
        /// <summary>
        /// Holds the direction buttons together with the object fields and the custom-angle
        /// controls.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxDirections;
        private System.Windows.Forms.NumericUpDown NUDCustomDirection;
        private System.Windows.Forms.Button BTCustomDirection;
        private System.Windows.Forms.Button BT350;
        private AngleAltitudeControls.AngleSelector angleSelector1;
        private System.Windows.Forms.Button BT340;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button BT330;
        private System.Windows.Forms.Button BT320;
        private System.Windows.Forms.Button BT310;
        private System.Windows.Forms.Button BT300;
        private System.Windows.Forms.Button BT290;
        private System.Windows.Forms.Button BT280;
        private System.Windows.Forms.Button BT260;
        private System.Windows.Forms.Button BT250;
        private System.Windows.Forms.Button BT240;
        private System.Windows.Forms.Button BT230;
        private System.Windows.Forms.Button BT220;
        private System.Windows.Forms.Button BT210;
        private System.Windows.Forms.Button BT200;
        private System.Windows.Forms.Button BT190;
        private System.Windows.Forms.Button BT170;
        private System.Windows.Forms.Button BT160;
        private System.Windows.Forms.Button BT150;
        private System.Windows.Forms.Button BT140;
        private System.Windows.Forms.Button BT130;
        private System.Windows.Forms.Button BT120;
        private System.Windows.Forms.Button BT110;
        private System.Windows.Forms.Button BT100;
        private System.Windows.Forms.Button BT80;
        private System.Windows.Forms.Button BT70;
        private System.Windows.Forms.Button BT60;
        private System.Windows.Forms.Button BT50;
        private System.Windows.Forms.Button BT40;
        private System.Windows.Forms.Button BT30;
        private System.Windows.Forms.Button BT20;
        private System.Windows.Forms.Button BT10;
        private System.Windows.Forms.Button BtNW;
        private System.Windows.Forms.Button BtE;
        private System.Windows.Forms.Button BtW;
        private System.Windows.Forms.Button BtS;
        private System.Windows.Forms.Button BtSE;
        private System.Windows.Forms.Button BtSW;
        private System.Windows.Forms.Button BtNE;
        private System.Windows.Forms.Button BtN;
        private System.Windows.Forms.TextBox tbActualObject;
        /// <summary>
        /// Its BackColor is not only a display: InsertObject passes it to PlaceObject as the fence
        /// colour.
        /// </summary>
        private System.Windows.Forms.Panel PanelColor;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.NumericUpDown NUDHeight;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.NumericUpDown NUDLength;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.RadioButton RBObject;
        /// <summary>
        /// Starts disabled and is enabled only by a successful SetActualScript.
        /// </summary>
        private System.Windows.Forms.RadioButton RBScript;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        /// <summary>
        /// Ticked by default, so the maximum-angle check is active when the form opens.
        /// </summary>
        private System.Windows.Forms.CheckBox CBMaxDeviation;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown NUDSmallRandom;
        private System.Windows.Forms.Button BTReset;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // angleSelector1 and the keyboard hook are disposed only from Dispose(), never from the
            // finalizer.
            if (disposing)
            {
                angleSelector1.Dispose();
                globalEventProvider.Dispose();
            }
            // The base call runs last, after this form's own extra objects have been released.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Gives one direction button the shared font, a 28 by 28 size, its position, tab index,
        /// tag and label, and attaches its click handler.
        /// </summary>
        private static void SetupAngleButton(System.Windows.Forms.Button button, string name, int x, int y,
            int tabIndex, string tag, string text, EventHandler clickHandler, bool fullFont)
        {
            // When fullFont is true, the font is given with an explicit style, unit and charset.
            // Otherwise only the family and size are set. Either way the size is 6.
            button.Font = fullFont
                ? new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular,
                    System.Drawing.GraphicsUnit.Point, 0)
                : new System.Drawing.Font("Microsoft Sans Serif", 6F);
            button.Location = new System.Drawing.Point(x, y);
            button.Name = name;
            // The buttons sit 27 pixels apart, for example at x 33, 60, 87 and 114, so with a size
            // of 28 neighbours overlap by one pixel.
            button.Size = new System.Drawing.Size(28, 28);
            button.TabIndex = tabIndex;
            // Tag keeps the button's compass angle as a string. Text is its label.
            button.Tag = tag;
            button.Text = text;
            button.UseVisualStyleBackColor = true;
            // Because of +=, calling this twice for one button would run its handler twice per
            // click; InitializeComponent calls it once for each button.
            button.Click += clickHandler;
        }

        /// <summary>
        /// Creates every control and suspends layout and numeric-field initialisation while
        /// properties are set, then resumes both at the end. HookManager_KeyDown is attached to the
        /// global hook here, when the form is constructed and before Load runs.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(Directions));
            this.globalEventProvider = new Gma.UserActivityMonitor.GlobalEventProvider();
            this.groupBoxDirections = new System.Windows.Forms.GroupBox();
            this.PanelColor = new System.Windows.Forms.Panel();
            this.tbActualObject = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.NUDHeight = new System.Windows.Forms.NumericUpDown();
            this.NUDCustomDirection = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.BTCustomDirection = new System.Windows.Forms.Button();
            this.NUDLength = new System.Windows.Forms.NumericUpDown();
            this.BT350 = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.angleSelector1 = new AngleAltitudeControls.AngleSelector();
            this.BT340 = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.BT330 = new System.Windows.Forms.Button();
            this.BT320 = new System.Windows.Forms.Button();
            this.BT310 = new System.Windows.Forms.Button();
            this.BT300 = new System.Windows.Forms.Button();
            this.BT290 = new System.Windows.Forms.Button();
            this.BT280 = new System.Windows.Forms.Button();
            this.BT260 = new System.Windows.Forms.Button();
            this.BT250 = new System.Windows.Forms.Button();
            this.BT240 = new System.Windows.Forms.Button();
            this.BT230 = new System.Windows.Forms.Button();
            this.BT220 = new System.Windows.Forms.Button();
            this.BT210 = new System.Windows.Forms.Button();
            this.BT200 = new System.Windows.Forms.Button();
            this.BT190 = new System.Windows.Forms.Button();
            this.BT170 = new System.Windows.Forms.Button();
            this.BT160 = new System.Windows.Forms.Button();
            this.BT150 = new System.Windows.Forms.Button();
            this.BT140 = new System.Windows.Forms.Button();
            this.BT130 = new System.Windows.Forms.Button();
            this.BT120 = new System.Windows.Forms.Button();
            this.BT110 = new System.Windows.Forms.Button();
            this.BT100 = new System.Windows.Forms.Button();
            this.BT80 = new System.Windows.Forms.Button();
            this.BT70 = new System.Windows.Forms.Button();
            this.BT60 = new System.Windows.Forms.Button();
            this.BT50 = new System.Windows.Forms.Button();
            this.BT40 = new System.Windows.Forms.Button();
            this.BT30 = new System.Windows.Forms.Button();
            this.BT20 = new System.Windows.Forms.Button();
            this.BT10 = new System.Windows.Forms.Button();
            this.BtNW = new System.Windows.Forms.Button();
            this.BtE = new System.Windows.Forms.Button();
            this.BtW = new System.Windows.Forms.Button();
            this.BtS = new System.Windows.Forms.Button();
            this.BtSE = new System.Windows.Forms.Button();
            this.BtSW = new System.Windows.Forms.Button();
            this.BtNE = new System.Windows.Forms.Button();
            this.BtN = new System.Windows.Forms.Button();
            this.RBObject = new System.Windows.Forms.RadioButton();
            this.RBScript = new System.Windows.Forms.RadioButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.CBMaxDeviation = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.NUDSmallRandom = new System.Windows.Forms.NumericUpDown();
            this.BTReset = new System.Windows.Forms.Button();
            this.groupBoxDirections.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUDHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDCustomDirection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDLength)).BeginInit();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUDSmallRandom)).BeginInit();
            this.SuspendLayout();
            // 
            // globalEventProvider
            // 
            this.globalEventProvider.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HookManager_KeyDown);
            // 
            // groupBoxDirections
            // 
            this.groupBoxDirections.Controls.Add(this.PanelColor);
            this.groupBoxDirections.Controls.Add(this.tbActualObject);
            this.groupBoxDirections.Controls.Add(this.label15);
            this.groupBoxDirections.Controls.Add(this.NUDHeight);
            this.groupBoxDirections.Controls.Add(this.NUDCustomDirection);
            this.groupBoxDirections.Controls.Add(this.label11);
            this.groupBoxDirections.Controls.Add(this.BTCustomDirection);
            this.groupBoxDirections.Controls.Add(this.NUDLength);
            this.groupBoxDirections.Controls.Add(this.BT350);
            this.groupBoxDirections.Controls.Add(this.label14);
            this.groupBoxDirections.Controls.Add(this.angleSelector1);
            this.groupBoxDirections.Controls.Add(this.BT340);
            this.groupBoxDirections.Controls.Add(this.label6);
            this.groupBoxDirections.Controls.Add(this.BT330);
            this.groupBoxDirections.Controls.Add(this.BT320);
            this.groupBoxDirections.Controls.Add(this.BT310);
            this.groupBoxDirections.Controls.Add(this.BT300);
            this.groupBoxDirections.Controls.Add(this.BT290);
            this.groupBoxDirections.Controls.Add(this.BT280);
            this.groupBoxDirections.Controls.Add(this.BT260);
            this.groupBoxDirections.Controls.Add(this.BT250);
            this.groupBoxDirections.Controls.Add(this.BT240);
            this.groupBoxDirections.Controls.Add(this.BT230);
            this.groupBoxDirections.Controls.Add(this.BT220);
            this.groupBoxDirections.Controls.Add(this.BT210);
            this.groupBoxDirections.Controls.Add(this.BT200);
            this.groupBoxDirections.Controls.Add(this.BT190);
            this.groupBoxDirections.Controls.Add(this.BT170);
            this.groupBoxDirections.Controls.Add(this.BT160);
            this.groupBoxDirections.Controls.Add(this.BT150);
            this.groupBoxDirections.Controls.Add(this.BT140);
            this.groupBoxDirections.Controls.Add(this.BT130);
            this.groupBoxDirections.Controls.Add(this.BT120);
            this.groupBoxDirections.Controls.Add(this.BT110);
            this.groupBoxDirections.Controls.Add(this.BT100);
            this.groupBoxDirections.Controls.Add(this.BT80);
            this.groupBoxDirections.Controls.Add(this.BT70);
            this.groupBoxDirections.Controls.Add(this.BT60);
            this.groupBoxDirections.Controls.Add(this.BT50);
            this.groupBoxDirections.Controls.Add(this.BT40);
            this.groupBoxDirections.Controls.Add(this.BT30);
            this.groupBoxDirections.Controls.Add(this.BT20);
            this.groupBoxDirections.Controls.Add(this.BT10);
            this.groupBoxDirections.Controls.Add(this.BtNW);
            this.groupBoxDirections.Controls.Add(this.BtE);
            this.groupBoxDirections.Controls.Add(this.BtW);
            this.groupBoxDirections.Controls.Add(this.BtS);
            this.groupBoxDirections.Controls.Add(this.BtSE);
            this.groupBoxDirections.Controls.Add(this.BtSW);
            this.groupBoxDirections.Controls.Add(this.BtNE);
            this.groupBoxDirections.Controls.Add(this.BtN);
            this.groupBoxDirections.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxDirections.Location = new System.Drawing.Point(9, 0);
            this.groupBoxDirections.Name = "groupBoxDirections";
            this.groupBoxDirections.Size = new System.Drawing.Size(312, 325);
            this.groupBoxDirections.TabIndex = 17;
            this.groupBoxDirections.TabStop = false;
            // 
            // PanelColor
            // 
            this.PanelColor.BackColor = System.Drawing.Color.White;
            this.PanelColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanelColor.Location = new System.Drawing.Point(104, 103);
            this.PanelColor.Name = "PanelColor";
            this.PanelColor.Size = new System.Drawing.Size(33, 22);
            this.PanelColor.TabIndex = 41;
            this.PanelColor.Click += new System.EventHandler(this.PanelColor_Click);
            // 
            // tbActualObject
            // 
            this.tbActualObject.Enabled = false;
            this.tbActualObject.Location = new System.Drawing.Point(40, 54);
            this.tbActualObject.Name = "tbActualObject";
            this.tbActualObject.Size = new System.Drawing.Size(230, 20);
            this.tbActualObject.TabIndex = 42;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(40, 106);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(31, 13);
            this.label15.TabIndex = 44;
            this.label15.Text = "Color";
            this.label15.UseWaitCursor = true;
            // 
            // NUDHeight
            // 
            this.NUDHeight.DecimalPlaces = 1;
            this.NUDHeight.Enabled = false;
            this.NUDHeight.Location = new System.Drawing.Point(218, 77);
            this.NUDHeight.Maximum = new decimal(new int[] { 3000, 0, 0, 0 });
            this.NUDHeight.Name = "NUDHeight";
            this.NUDHeight.Size = new System.Drawing.Size(52, 20);
            this.NUDHeight.TabIndex = 40;
            // 
            // NUDCustomDirection
            // 
            this.NUDCustomDirection.DecimalPlaces = 1;
            this.NUDCustomDirection.Location = new System.Drawing.Point(60, 254);
            this.NUDCustomDirection.Maximum = new decimal(new int[] { 360, 0, 0, 0 });
            this.NUDCustomDirection.Name = "NUDCustomDirection";
            this.NUDCustomDirection.Size = new System.Drawing.Size(52, 20);
            this.NUDCustomDirection.TabIndex = 15;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(174, 79);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(38, 13);
            this.label11.TabIndex = 43;
            this.label11.Text = "Heigth";
            // 
            // BTCustomDirection
            // 
            this.BTCustomDirection.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.BTCustomDirection.Location = new System.Drawing.Point(184, 249);
            this.BTCustomDirection.Name = "BTCustomDirection";
            this.BTCustomDirection.Size = new System.Drawing.Size(72, 30);
            this.BTCustomDirection.TabIndex = 17;
            this.BTCustomDirection.Text = "Add custom";
            this.BTCustomDirection.UseVisualStyleBackColor = true;
            this.BTCustomDirection.Click += new System.EventHandler(this.BTCustomDirection_Click);
            // 
            // NUDLength
            // 
            this.NUDLength.DecimalPlaces = 1;
            this.NUDLength.Enabled = false;
            this.NUDLength.Location = new System.Drawing.Point(104, 77);
            this.NUDLength.Maximum = new decimal(new int[] { 300, 0, 0, 0 });
            this.NUDLength.Name = "NUDLength";
            this.NUDLength.Size = new System.Drawing.Size(52, 20);
            this.NUDLength.TabIndex = 39;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(38, 79);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(60, 13);
            this.label14.TabIndex = 42;
            this.label14.Text = "Length (mt)";
            // 
            // angleSelector1
            // 
            this.angleSelector1.Angle = 0;
            this.angleSelector1.Location = new System.Drawing.Point(132, 234);
            this.angleSelector1.Name = "angleSelector1";
            this.angleSelector1.Size = new System.Drawing.Size(40, 40);
            this.angleSelector1.TabIndex = 16;
            this.angleSelector1.AngleChanged +=
                new AngleAltitudeControls.AngleSelector.AngleChangedDelegate(this.angleSelector1_AngleChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(57, 235);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(70, 13);
            this.label6.TabIndex = 24;
            this.label6.Text = "custom angle";
            // 
            // angle buttons
            // 
            SetupAngleButton(this.BT350, "BT350", 114, 19, 40, "350", "350", this.BT350_Click, true);
            SetupAngleButton(this.BT340, "BT340", 87, 19, 39, "340", "340", this.BT340_Click, true);
            SetupAngleButton(this.BT330, "BT330", 60, 19, 38, "330", "330", this.BT330_Click, true);
            SetupAngleButton(this.BT320, "BT320", 33, 19, 37, "320", "320", this.BT320_Click, true);
            SetupAngleButton(this.BT310, "BT310", 6, 46, 35, "310", "310", this.BT310_Click, true);
            SetupAngleButton(this.BT300, "BT300", 6, 73, 34, "300", "300", this.BT300_Click, true);
            SetupAngleButton(this.BT290, "BT290", 6, 100, 33, "290", "290", this.BT290_Click, true);
            SetupAngleButton(this.BT280, "BT280", 6, 127, 32, "280", "280", this.BT280_Click, true);
            SetupAngleButton(this.BT260, "BT260", 6, 181, 30, "260", "260", this.BT260_Click, true);
            SetupAngleButton(this.BT250, "BT250", 6, 208, 29, "250", "250", this.BT250_Click, true);
            SetupAngleButton(this.BT240, "BT240", 6, 235, 28, "240", "240", this.BT240_Click, true);
            SetupAngleButton(this.BT230, "BT230", 6, 262, 27, "230", "230", this.BT230_Click, true);
            SetupAngleButton(this.BT220, "BT220", 33, 289, 25, "220", "220", this.BT220_Click, true);
            SetupAngleButton(this.BT210, "BT210", 60, 289, 24, "210", "210", this.BT210_Click, true);
            SetupAngleButton(this.BT200, "BT200", 87, 289, 23, "200", "200", this.BT200_Click, true);
            SetupAngleButton(this.BT190, "BT190", 114, 289, 22, "190", "190", this.BT190_Click, true);
            SetupAngleButton(this.BT170, "BT170", 168, 289, 20, "170", "170", this.BT170_Click, true);
            SetupAngleButton(this.BT160, "BT160", 195, 289, 19, "160", "160", this.BT160_Click, true);
            SetupAngleButton(this.BT150, "BT150", 222, 289, 18, "150", "150", this.BT150_Click, true);
            SetupAngleButton(this.BT140, "BT140", 249, 289, 17, "140", "140", this.BT140_Click, true);
            SetupAngleButton(this.BT130, "BT130", 276, 262, 15, "130", "130", this.BT130_Click, true);
            SetupAngleButton(this.BT120, "BT120", 276, 235, 14, "120", "120", this.BT120_Click, true);
            SetupAngleButton(this.BT110, "BT110", 276, 208, 13, "110", "110", this.BT110_Click, true);
            SetupAngleButton(this.BT100, "BT100", 276, 181, 12, "100", "100", this.BT100_Click, true);
            SetupAngleButton(this.BT80, "BT80", 276, 127, 10, "80", "80", this.BT80_Click, true);
            SetupAngleButton(this.BT70, "BT70", 276, 100, 9, "70", "70", this.BT70_Click, true);
            SetupAngleButton(this.BT60, "BT60", 276, 73, 8, "60", "60", this.BT60_Click, true);
            SetupAngleButton(this.BT50, "BT50", 276, 46, 7, "50", "50", this.BT50_Click, true);
            SetupAngleButton(this.BT40, "BT40", 249, 19, 5, "40", "40", this.BT40_Click, true);
            SetupAngleButton(this.BT30, "BT30", 222, 19, 4, "30", "30", this.BT30_Click, true);
            SetupAngleButton(this.BT20, "BT20", 195, 19, 3, "20", "20", this.BT20_Click, true);
            SetupAngleButton(this.BT10, "BT10", 168, 19, 2, "10", "10", this.BT10_Click, true);
            SetupAngleButton(this.BtNW, "BtNW", 114, 127, 36, "315", "NW", this.BtNW_Click, true);
            SetupAngleButton(this.BtE, "BtE", 168, 154, 11, "90", "E", this.BtE_Click, false);
            SetupAngleButton(this.BtW, "BtW", 114, 154, 31, "270", "W", this.BtW_Click, false);
            SetupAngleButton(this.BtS, "BtS", 141, 181, 21, "180", "S", this.BtS_Click, false);
            SetupAngleButton(this.BtSE, "BtSE", 168, 181, 16, "135", "SE", this.BtSE_Click, false);
            SetupAngleButton(this.BtSW, "BtSW", 114, 181, 26, "225", "SW", this.BtSW_Click, false);
            SetupAngleButton(this.BtNE, "BtNE", 168, 127, 6, "45", "NE", this.BtNE_Click, false);
            SetupAngleButton(this.BtN, "BtN", 141, 127, 1, "0", "N", this.BtN_Click, false);
            // 
            // RBObject
            // 
            this.RBObject.AutoSize = true;
            this.RBObject.Checked = true;
            this.RBObject.Location = new System.Drawing.Point(9, 331);
            this.RBObject.Name = "RBObject";
            this.RBObject.Size = new System.Drawing.Size(76, 17);
            this.RBObject.TabIndex = 18;
            this.RBObject.TabStop = true;
            this.RBObject.Text = "Use object";
            this.RBObject.UseVisualStyleBackColor = true;
            // 
            // RBScript
            // 
            this.RBScript.AutoSize = true;
            this.RBScript.Enabled = false;
            this.RBScript.Location = new System.Drawing.Point(96, 331);
            this.RBScript.Name = "RBScript";
            this.RBScript.Size = new System.Drawing.Size(78, 17);
            this.RBScript.TabIndex = 19;
            this.RBScript.Text = "Send script";
            this.RBScript.UseVisualStyleBackColor = true;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripStatusLabel1 });
            this.statusStrip1.Location = new System.Drawing.Point(0, 387);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(331, 22);
            this.statusStrip1.TabIndex = 20;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(88, 17);
            this.toolStripStatusLabel1.Text = "Script not loaded";
            // 
            // CBMaxDeviation
            // 
            this.CBMaxDeviation.AutoSize = true;
            this.CBMaxDeviation.Checked = true;
            this.CBMaxDeviation.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CBMaxDeviation.Location = new System.Drawing.Point(196, 332);
            this.CBMaxDeviation.Name = "CBMaxDeviation";
            this.CBMaxDeviation.Size = new System.Drawing.Size(125, 17);
            this.CBMaxDeviation.TabIndex = 21;
            this.CBMaxDeviation.Text = "Check max deviation";
            this.CBMaxDeviation.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 357);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(121, 13);
            this.label1.TabIndex = 22;
            this.label1.Text = "Randomization on angle";
            // 
            // NUDSmallRandom
            // 
            this.NUDSmallRandom.DecimalPlaces = 1;
            this.NUDSmallRandom.Location = new System.Drawing.Point(159, 355);
            this.NUDSmallRandom.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.NUDSmallRandom.Name = "NUDSmallRandom";
            this.NUDSmallRandom.Size = new System.Drawing.Size(52, 20);
            this.NUDSmallRandom.TabIndex = 23;
            // 
            // BTReset
            // 
            this.BTReset.Location = new System.Drawing.Point(215, 355);
            this.BTReset.Name = "BTReset";
            this.BTReset.Size = new System.Drawing.Size(44, 20);
            this.BTReset.TabIndex = 24;
            this.BTReset.Text = "reset";
            this.BTReset.UseVisualStyleBackColor = true;
            this.BTReset.Click += new System.EventHandler(this.BTReset_Click);
            // 
            // Directions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Olive;
            this.ClientSize = new System.Drawing.Size(331, 409);
            this.Controls.Add(this.BTReset);
            this.Controls.Add(this.NUDSmallRandom);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.CBMaxDeviation);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.RBScript);
            this.Controls.Add(this.RBObject);
            this.Controls.Add(this.groupBoxDirections);
            this.Cursor = System.Windows.Forms.Cursors.Cross;
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Directions";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Directions";
            this.Load += new System.EventHandler(this.Directions_Load);
            this.groupBoxDirections.ResumeLayout(false);
            this.groupBoxDirections.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUDHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDCustomDirection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDLength)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUDSmallRandom)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
