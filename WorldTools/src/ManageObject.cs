using System;
using System.Windows.Forms;
using WorldTools.BE;
using WorldTools.Common;

namespace WorldTools
{
    /// <summary>
    /// Adds objects of the library ("AddObject"): a copy of the chosen object, with the probability
    /// given, goes to the definition's RelatedObjects, and RefreshForestTemplateEvent tells the
    /// caller to show it.
    /// </summary>
    public partial class ManageObject : Form
    {
        private readonly ForestDefinition definition;

        public event ProjectInformations.RefreshForestTemplate RefreshForestTemplateEvent;

        public ManageObject(ForestDefinition definition, string callerName)
        {
            InitializeComponent();
            this.definition = definition;
            Text = "Add object (" + callerName + ": " + (string.IsNullOrEmpty(definition.DefinitionName) ? definition.ToString() : definition.DefinitionName) + ")";

            ProjectInformations.LoadedObjects.Sort();
            foreach (ArmaObject armaObject in ProjectInformations.LoadedObjects)
                ListBoxObjects.Items.Add(armaObject);
        }

        private void BTAdd_Click(object sender, EventArgs e)
        {
            if (ListBoxObjects.SelectedItem == null)
                return;

            try
            {
                // A copy, so the probability set here stays with this definition only.
                var armaObject = (ArmaObject)((ArmaObject)ListBoxObjects.SelectedItem).Clone();
                armaObject.Probability = NUDProbability.Value;
                definition.RelatedObjects.Add(armaObject);

                if (RefreshForestTemplateEvent != null)
                    RefreshForestTemplateEvent();
            }
            catch (Exception ex)
            {
                ConstantsEnums.Nlogger.ErrorException("Add object error", ex);
            }
        }

        private void BTClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
