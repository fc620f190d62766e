/*
 * Opens a TerraScan project in the native engine and follows its loading. openProject sets up the
 * engine once, asks it to convert or open the project, and returns at once. timer1_Tick polls the
 * progress. When the work ends, it shows any error, hands the engine the channel's classification
 * mask and enables the view controls. The same mask is sent again after each OK in the mask
 * dialog, and the host's colour table can be passed to the engine on demand.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Gui
{
    public partial class UstnViewer
    {
        private void loadProject(bool update)
        {
            using var dialog = new OpenFileDialog { Filter = "TerraScan project (*.prj)|*.prj", Title = "Open Project" };
            // Cancel or an empty file name opens nothing.
            if (dialog.ShowDialog(this) != DialogResult.OK || dialog.FileName == "")
                return;

            openProject(dialog.FileName, update);
        }

        // The engine opens the project (Update: converts it again first); timer1 follows the work.
        internal unsafe void openProject(string path, bool update)
        {
            prepareProcessing();
            // The limit is typed in megabytes, and shifting by 20 turns it into bytes: for
            // example, 2048 becomes 2147483648.
            var memory = (ulong)Convert.ToInt64(settings.textBoxCPUMemoryLimit.Text) << 20;
            // The engine is set up only for the first project, and later opens reuse it with the
            // image size given then.
            if (imageData == null)
            {
                // The native side takes null-terminated UTF-8, and fixed pins the bytes for the
                // duration of the call.
                var dir = Encoding.UTF8.GetBytes((terraStereoDir ?? "") + "\0");
                fixed (byte* exeDir = dir)
                    imageData = Module1.pcvInit(Convert.ToInt32(settings.textBoxImageWidth.Text),
                        Convert.ToInt32(settings.textBoxImageHeight.Text), memory, settings.checkBoxCPU.Checked, (sbyte*)exeDir);
            }

            // The mask is created once and kept, so the visibility choices carry over to later
            // projects.
            classificationMask ??= new ClassificationMask();
            toolStripProgressBar1.Value = 0;
            // The visible progress bar also tells timer1_Tick that an open is in progress.
            toolStripProgressBar1.Visible = true;
            var name = Encoding.UTF8.GetBytes(path + "\0");
            fixed (byte* prj = name)
                _ = Module1.pcvConvertTerraScanProject((sbyte*)prj, memory, 0,
                    update || Module1.pcvIsProjectConverted((sbyte*)prj) == 0, true);
        }

        private unsafe void timer1_Tick(object sender, EventArgs e)
        {
            var status = Module1.pcvCalculateGetProgressStatus();
            // A non-negative status is the progress of work still running, capped at 100 for the
            // bar.
            if (status >= 0)
            {
                toolStripProgressBar1.Value = Math.Min(100, status);
                return;
            }

            // A negative status means no work is running; hiding the bar makes the finish steps
            // below run once per open rather than on every tick.
            if (!toolStripProgressBar1.Visible)
                return;

            toolStripProgressBar1.Visible = false;
            // A 1024-byte stack buffer receives the engine's error text.
            var text = stackalloc sbyte[1024];
            if (Module1.pcvGetError(text))
                MessageBox.Show(new string(text), Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            if (!Module1.pcvIsProjectLoaded())
                return;

            // The new project gets the current mask before the view controls are enabled.
            Module1.pcvSetProjectChannel((uint)channelId, classificationMask.cMask256);
            groupBoxSnap.Enabled = true;
            groupBoxViews.Enabled = true;
            renderingToolStripMenuItem.Enabled = true;
        }

        private unsafe void maskWithClassificationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Cancel leaves the engine's mask as it was.
            if (classificationMask.ShowDialog(this) == DialogResult.OK)
                Module1.pcvSetProjectChannel((uint)channelId, classificationMask.cMask256);
        }

        // The host's colour table (256 entries, 0x00RRGGBB) becomes the engine's class colours.
        private unsafe void exportDgnColorTableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Without a host callback there is no table to send.
            if (getColorTable == null)
                return;

            var table = new uint[256];
            uint count = 256;
            // The array stays pinned across both calls, because the host writes through the
            // pointer and the engine then reads it.
            fixed (uint* colors = table)
            {
                getColorTable((IntPtr)colors);
                // count is passed by address and holds the 256 entries.
                Module1.pcvSetColorTable(colors, &count);
            }
        }
    }
}
