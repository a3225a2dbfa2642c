using System;
using System.Windows.Forms;
using WorldTools.BE;
using WorldTools.BL;
using WorldTools.Common;

namespace WorldTools
{
    /// <summary>
    /// Forest remap ("RemapObjects"): the given percentage of the generated forest objects takes the
    /// types of a template of objects, and the remapped objects are shown in the summary.
    /// </summary>
    public partial class RemapObjects : Form
    {
        /// <summary>
        /// The template's objects, filled through ManageObject.
        /// </summary>
        private readonly ForestDefinition template = new ForestDefinition();

        public RemapObjects()
        {
            InitializeComponent();
        }

        private void LoadList()
        {
            ListBoxTemplate.Items.Clear();
            foreach (ArmaObject obj in template.RelatedObjects)
                ListBoxTemplate.Items.Add(obj.Description + " [" + obj.Probability + "%]");
        }

        private void BTAdd_Click(object sender, EventArgs e)
        {
            ((MainForm)MdiParent).OpenChild("RemapAddObject", () =>
            {
                var add = new ManageObject(template, Name);
                add.RefreshForestTemplateEvent += LoadList;
                return add;
            });
        }

        private void BTRemap_Click(object sender, EventArgs e)
        {
            try
            {
                var forestManager = new ForestManagement();
                Coordinates remapped = forestManager.RemapForest(template, ProjectInformations.Project.ForestCoordinates, NUDPercentage.Value);
                LoadList();

                // An open summary shows older coordinates, so it is replaced by one of the result.
                var mdiParent = (MainForm)MdiParent;
                var frm = mdiParent.GetInstanceByName("Summary");
                if (frm != null)
                    frm.Close();
                mdiParent.OpenObjectSummary(remapped);
            }
            catch (Exception ex)
            {
                ConstantsEnums.Nlogger.ErrorException("Remap error", ex);
                MessageBox.Show("Something goes wrong while remapping objects\r\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void BTClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
