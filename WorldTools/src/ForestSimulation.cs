using System;
using System.Windows.Forms;
using WorldTools.BE;

namespace WorldTools
{
    /// <summary>
    /// Forest simulation ("ForestSimulation"): the object types and the counts that
    /// ForestManagement.SimulateResult expects a generation to place.
    /// </summary>
    public partial class ForestSimulation : Form
    {
        public ForestSimulation(ObjectSummaries summaries)
        {
            InitializeComponent();

            long total = 0;
            foreach (ObjectSummary summary in summaries)
            {
                listBoxResults.Items.Add(summary.ObjectType + ": " + summary.ObjectCount);
                total += summary.ObjectCount;
            }
            lblTotal.Text = "About " + total + " objects";
        }

        private void BTClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
