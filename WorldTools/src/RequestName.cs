using System.Windows.Forms;

namespace WorldTools
{
    /// <summary>
    /// Asks for a template name: OK or Cancel, the name in TemplateName.
    /// </summary>
    public partial class RequestName : Form
    {
        public RequestName()
        {
            InitializeComponent();
        }

        public string TemplateName
        {
            get { return TBName.Text; }
            set { TBName.Text = value; }
        }
    }
}
