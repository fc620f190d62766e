/*
 * Smoke tests for the main window's start and close, its info, help and about dialogs, and whether
 * settings are kept. Each test runs on Ui's STA thread. Modal dialogs are answered by Ui.Answer,
 * queued before the click that shows them. The non-modal help window is found among the open forms
 * after pumping.
 */
using System.Linq;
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
            // Pumping gives the panel's handle and the display threads time to come up before they
            // are checked.
            Ui.Pump(500);
            Assert.True(Ui.Field<Panel>(form, "pcvPanel").IsHandleCreated);
            var thread = Ui.Field<System.Threading.Thread>(form, "threadHandle");
            Assert.True(thread.IsAlive);
            var thread2 = Ui.Field<System.Threading.Thread>(form, "threadHandle2");

            // the engine's data is freed on closing only when neither display thread draws any more
            var threadsAlive = true;
            // FormClosing runs before disposal, so this records whether either thread was still
            // alive at that moment, not later.
            form.FormClosing += (sender, e) => threadsAlive = thread.IsAlive || thread2.IsAlive;
            Ui.Click(form, "exitToolStripMenuItem");
            Ui.Pump(200);
            Assert.True(form.IsDisposed);
            Assert.False(threadsAlive);
            Assert.True(thread2.Join(5000));
        });
    }

    [Fact]
    public void DialogsOpenAndClose()
    {
        Ui.Run(() =>
        {
            var form = Viewer.Show();
            Ui.Answer<ProjectInfo>(dialog =>
            {
                // With no project loaded the info dialog shows this text.
                Assert.Equal("No project loaded.", dialog.textBoxInfo.Text);
                dialog.Close();
            });
            Ui.Click(form, "projectInfoToolStripMenuItem");
            Ui.Pump(500);
            Ui.Click(form, "helpToolStripMenuItem1");
            Ui.Pump(200);
            var help = Application.OpenForms.OfType<QuickHelp>().Single();
            Assert.Contains("<shift + esc>", help.Controls.OfType<TextBox>().Single().Text);
            help.Close();
            Ui.Answer<About>(dialog => dialog.Close());
            Ui.Click(form, "aboutToolStripMenuItem");
            // About is modal, so by the time the click returns the answer has already closed it.
            Assert.Empty(Application.OpenForms.OfType<About>());
            Viewer.Close(form);
        });
    }

    [Fact]
    public void SettingsAreKeptAndAWiderImageAsksForARestart()
    {
        Ui.Run(() =>
        {
            var form = Viewer.Show();
            var record = Ui.Dir("record");
            Ui.Answer<Settings1>(dialog =>
            {
                dialog.textBoxRecordDir.Text = record;
                dialog.AcceptButton.PerformClick();
            });
            Ui.Click(form, "settingsToolStripMenuItem");
            Assert.False(form.IsDisposed);
            Assert.Equal(record, Ui.Field<PcvPanel>(form, "pcvPanel").recordDir);
            // A new Settings1 reads the folder back, so the value was stored beyond the dialog
            // instance.
            Assert.Equal(record, new Settings1().textBoxRecordDir.Text);

            Ui.Answer<Settings1>(dialog =>
            {
                // Widening the image by 8 makes accepting show a message box, answered inside this
                // answer by its type name. The main form is then expected to be disposed.
                dialog.textBoxImageWidth.Text = (int.Parse(dialog.textBoxImageWidth.Text) + 8).ToString();
                dialog.AcceptButton.PerformClick();
                Ui.Answer<Form>(box => box.Close(), box => box.GetType().Name == "MessageBoxForm");
            });
            Ui.Click(form, "settingsToolStripMenuItem");
            Ui.Pump(200);
            Assert.True(form.IsDisposed);
            var settings = new Settings1();
            // Accepting a dialog with the width 8 smaller puts the stored setting back for later
            // tests.
            settings.textBoxImageWidth.Text = (int.Parse(settings.textBoxImageWidth.Text) - 8).ToString();
            Ui.Answer<Settings1>(dialog => dialog.AcceptButton.PerformClick());
            settings.ShowDialog();
        });
    }
}
