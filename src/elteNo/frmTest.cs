/*
 * Krypton-styled test window laid out by InitializeComponent; its button click handler does
 * nothing.
 */
namespace elteNo
{
    using System;
    using System.Windows.Forms;

    public partial class frmTest : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        public frmTest()
        {
            this.InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }
    }
}
