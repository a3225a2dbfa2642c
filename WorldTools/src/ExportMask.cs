/*
 * Builds one black-and-white mask bitmap per chosen object type from the project's forest
 * coordinates. On load, each coordinate is fed into an ObjectSummaries collection, and the object
 * type of each resulting summary becomes a checkable entry in the list box. Exporting asks once
 * for a base file name, then writes one bitmap per checked type. Each bitmap sets a white pixel at
 * the scaled position of every coordinate whose ObjectType equals that entry's text.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using WorldTools.BE;
using WorldTools.BL;
using WorldTools.Common;
using WorldTools.Properties;

namespace WorldTools
{
    public partial class ExportMask : Form
    {
        private ObjectSummaries objectSummaries = new ObjectSummaries();

        public ExportMask()
        {
            InitializeComponent();
        }

        private void ExportMask_Load(object sender, EventArgs e)
        {
            // Rebuilt on each load so that entries from an earlier load are not carried over.
            objectSummaries = new ObjectSummaries();
            // Export stays enabled only when there is at least one forest coordinate; otherwise
            // the list is left as it was.
            if (ProjectInformations.Project.ForestCoordinates != null && ProjectInformations.Project.ForestCoordinates.Count > 0)
            {
                this.BTExportSingleFile.Enabled = true;
                listBoxResults.Items.Clear();
                try
                {
                    foreach (Coordinate coordinate in ProjectInformations.Project.ForestCoordinates)
                    {
                        this.objectSummaries.AddCoordinate(coordinate);
                    }

                    // These ObjectType strings are later compared by equality with
                    // Coordinate.ObjectType in ExportImage, so a list entry's text decides which
                    // points go into its mask.
                    foreach (ObjectSummary summary in objectSummaries)
                        listBoxResults.Items.Add(summary.ObjectType);
                }
                catch(Exception ex)
                {
                    MessageBox.Show("Error while parsing forest objects. Multiple export option disabled", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ConstantsEnums.Nlogger.ErrorException("Error while parsing forest objects", ex);
                }
            }
            else
            {
                this.BTExportSingleFile.Enabled = false;
            }
        }

        private void BTExportSingleFile_Click(object sender, EventArgs e)
        {
            this.ExportImage();
        }

        private void ExportImage()
        {
            Graphics graphics = null;
            try
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.DefaultExt = "bmp";
                saveFileDialog.Filter = "Bitmap|*.bmp|All files|*.*";
                saveFileDialog.AddExtension = true;
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // Only checked entries are exported; with none checked, no file is written but
                    // the success message is still shown.
                    foreach (string objectType in this.listBoxResults.CheckedItems)
                    {
                        // The mask takes the satellite image's size, with black meaning no object
                        // of this type.
                        Bitmap image = new Bitmap(ProjectInformations.Project.ForestImage.SatImageSize.Width, ProjectInformations.Project.ForestImage.SatImageSize.Height, PixelFormat.Format24bppRgb);
                        graphics = Graphics.FromImage(image);
                        graphics.Clear(Color.Black);

                        SolidBrush brush = new SolidBrush(Color.White);

                        foreach (Coordinate Coord in ProjectInformations.Project.ForestCoordinates)
                        {
                            if (Coord.ObjectType == objectType)
                            {
                                // Coordinates are divided by MapMultiplier, and Y is flipped
                                // against DrawingAreaSize.Width. For example, X=400, Y=100,
                                // multiplier 4 and width 1024 give the pixel (100, 999).
                                graphics.FillRectangle(brush, (float)Coord.X / ProjectInformations.Project.ForestImage.MapMultiplier, ProjectInformations.Project.ForestImage.DrawingAreaSize.Width - (float)Coord.Y / ProjectInformations.Project.ForestImage.MapMultiplier, 1, 1);                                
                            }
                        }

                        // Keeps only the text after the last backslash, so "a\b\tree" becomes
                        // "tree".
                        string objectName = objectType.Substring(objectType.LastIndexOf("\\") + 1).Replace("\\", "");
                        // The type name is appended to the chosen base name, so "masks.bmp" plus
                        // "tree" gives "masks_tree.bmp" in the same folder.
                        string filePath = Path.GetDirectoryName(saveFileDialog.FileName) + Path.DirectorySeparatorChar + Path.GetFileNameWithoutExtension(saveFileDialog.FileName) + "_" + objectName + Path.GetExtension(saveFileDialog.FileName);
                        // Any existing file with that name is removed before saving.
                        if (File.Exists(filePath))
                        {
                            File.Delete(filePath);
                        }
                        image.Save(filePath, ImageFormat.Bmp);
                        graphics.Dispose();
                        brush.Dispose();
                        image.Dispose();
                    }
                    MessageBox.Show("Images exported to disk", "Ok", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error while exporting forest\r\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ConstantsEnums.Nlogger.ErrorException("Error while exporting forest", ex);
            }
            finally
            {
                // Releases the last Graphics object if an exception left it undisposed.
                if (graphics != null)
                {
                    graphics.Dispose();
                }
            }

        }        

        private void BTClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
