/*
 * Dialog of signature-role check boxes in three groups; its select button returns DialogResult.OK
 * when shown modally.
 */
using System.Windows.Forms;

namespace DesignMan
{
    public partial class PDF_Person_Sig_Role : Form
    {
        public PDF_Person_Sig_Role()
        {
            InitializeComponent();
        }
    }
}
