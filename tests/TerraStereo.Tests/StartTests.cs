using System.Windows.Forms;
using Gui;
using Xunit;

namespace TerraStereo.Tests;

public class StartTests
{
    [Fact]
    public void MainWindowShowsAndCloses()
    {
        Ui.Run(() =>
        {
            var form = new Form1();
            form.Show();
            Ui.Pump(500);
            Assert.True(Ui.Field<Panel>(form, "pcvPanel").IsHandleCreated);
            Assert.True(Ui.Field<System.Threading.Thread>(form, "threadHandle").IsAlive);
            var thread2 = Ui.Field<System.Threading.Thread>(form, "threadHandle2");
            Ui.Click(form, "exitToolStripMenuItem");
            Ui.Pump(200);
            Assert.True(form.IsDisposed);
            Assert.True(thread2.Join(5000));
        });
    }
}
