/*
 * Lists the given coordinates grouped by object type, with a count for each type and a total.
 * Export writes every coordinate to a chosen text file, one line each, shifted by the two offset
 * boxes. The list is filled once in the constructor, so later changes to the collection do not
 * show in it. The offsets are read only when Export is clicked. The designer names the form
 * "Summary", which is the name the tests look it up by.
 */
using System;
using System.IO;
using System.Windows.Forms;
using WorldTools.BE;
using WorldTools.Common;

namespace WorldTools
{
    /// <summary>
    /// Object summary ("Summary"): the object types of the given coordinates with their counts, and
    /// their export to a text file, one Coordinate.ToArma2 line each.
    /// </summary>
    public partial class SummaryForm : Form
    {
        private readonly Coordinates coordinates;

        public SummaryForm(Coordinates coordinates)
        {
            InitializeComponent();
            // A null argument becomes an empty collection, so the total reads "0 objects" and
            // export stays off.
            this.coordinates = coordinates ?? new Coordinates();

            // One summary per distinct ObjectType, as the mask export groups them.
            var summaries = new ObjectSummaries();
            foreach (Coordinate coordinate in this.coordinates)
                summaries.AddCoordinate(coordinate);

            foreach (ObjectSummary summary in summaries)
                listBoxResults.Items.Add(summary.ObjectType + ": " + summary.SummaryCoordinates.Count);

            lblTotal.Text = this.coordinates.Count + " objects";
            // Export is enabled only when there is at least one coordinate.
            BTExport.Enabled = this.coordinates.Count > 0;
        }

        private void BTExport_Click(object sender, EventArgs e)
        {
            var saveFile = new SaveFileDialog {AddExtension = true, DefaultExt = "txt"};
            saveFile.Filter = "Text file|*.txt|All files|*.*";

            if (saveFile.ShowDialog() != DialogResult.OK)
                return;

            try
            {
                using (var writer = new StreamWriter(saveFile.FileName))
                {
                    foreach (Coordinate coordinate in coordinates)
                        writer.WriteLine(coordinate.ToArma2((int)NUDOffsetX.Value, (int)NUDOffsetY.Value));
                }
                lblTotal.Text = coordinates.Count + " objects exported";
            }
            catch (Exception ex)
            {
                // On failure the label keeps its earlier text, so "exported" appears only after
                // every line was written.
                ConstantsEnums.Nlogger.ErrorException("Error while exporting objects", ex);
                MessageBox.Show("Error while exporting objects\r\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void BTClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
