/*
 * Opens frmTest and checks that these are present and visible: its ribbon with an application
 * button image, its panel holding button1, its status strip, and its icon.
 */
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using elteNo;
using Xunit;

namespace elteNo.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void MainWindowShowsRibbonPanelAndStatusStrip()
        {
            // Visual styles are switched on before the form is created.
            Application.EnableVisualStyles();
            using (frmTest form = new frmTest())
            {
                form.Show();
                Application.DoEvents();
                Assert.True(form.Visible);
                KryptonRibbon ribbon = form.Controls.OfType<KryptonRibbon>().Single();
                Assert.True(ribbon.Visible);
                Assert.NotNull(ribbon.RibbonAppButton.AppButtonImage);
                KryptonPanel panel = form.Controls.OfType<KryptonPanel>().Single();
                Assert.True(panel.Visible);
                Assert.Contains(panel.Controls.OfType<Button>(), b => b.Text == "button1");
                Assert.True(form.Controls.OfType<StatusStrip>().Single().Visible);
                Assert.NotNull(form.Icon);
            }
        }
    }
}
