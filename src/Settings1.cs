/*
 * Keeps the program's settings in its controls and persists them between runs. Construction puts
 * in defaults, then the file's values. OK checks the four number boxes, restoring the last good
 * value for any that is not a whole number, then writes the file. Cancel and any other closing
 * reload from the file, so unconfirmed edits are undone. Reading is tolerant: an unreadable file,
 * an unknown name or a value that does not parse leaves the default in place.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Gui;

// The program's settings. The values live in the controls; the form keeps them in a plain text file
// (one "controlName=value" a line) between runs.
public partial class Settings1 : Form
{
    public static string settingsFile;

    public CheckBox checkBoxSortSrc;
    public CheckBox checkBoxEnableJumboChannels;
    public CheckBox checkBoxCPU;
    public ComboBox comboBoxStereoMode;
    public TextBox textBoxImageWidth;
    public TextBox textBoxImageHeight;
    public TextBox textBoxGPUMemoryAllocation;
    public TextBox textBoxCPUMemoryLimit;
    public TextBox textBoxRecordDir;
    public TextBox textBoxSurveyPath;

    private Label labelStereoMode;
    private Label labelImageWidth;
    private Label labelImageHeight;
    private Label labelGPUMemoryAllocation;
    private Label labelCPUMemoryLimit;
    private Label labelRecordDir;
    private Label labelSurveyPath;
    private Button buttonOK;
    private Button buttonCancel;

    // The values last loaded or saved: a number box that does not hold a whole number on OK gets its own back.
    private readonly Dictionary<TextBox, string> savedNumbers = new Dictionary<TextBox, string>();

    static Settings1()
    {
        // Set once for all instances, under the user's application data folder; the folder is
        // created only when saving.
        settingsFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
            "TerraStereo", "settings.txt");
    }

    public Settings1()
    {
        InitializeComponent();
        loadSettings();
    }

    private void InitializeComponent()
    {
        checkBoxSortSrc = new CheckBox();
        checkBoxEnableJumboChannels = new CheckBox();
        checkBoxCPU = new CheckBox();
        labelStereoMode = new Label();
        comboBoxStereoMode = new ComboBox();
        labelImageWidth = new Label();
        textBoxImageWidth = new TextBox();
        labelImageHeight = new Label();
        textBoxImageHeight = new TextBox();
        labelGPUMemoryAllocation = new Label();
        textBoxGPUMemoryAllocation = new TextBox();
        labelCPUMemoryLimit = new Label();
        textBoxCPUMemoryLimit = new TextBox();
        labelRecordDir = new Label();
        textBoxRecordDir = new TextBox();
        labelSurveyPath = new Label();
        textBoxSurveyPath = new TextBox();
        buttonOK = new Button();
        buttonCancel = new Button();
        SuspendLayout();
        //
        // checkBoxSortSrc
        //
        checkBoxSortSrc.Location = new Point(12, 12);
        checkBoxSortSrc.Name = "checkBoxSortSrc";
        checkBoxSortSrc.Size = new Size(300, 20);
        checkBoxSortSrc.TabIndex = 0;
        checkBoxSortSrc.Text = "Sort source points";
        //
        // checkBoxEnableJumboChannels
        //
        checkBoxEnableJumboChannels.Location = new Point(12, 36);
        checkBoxEnableJumboChannels.Name = "checkBoxEnableJumboChannels";
        checkBoxEnableJumboChannels.Size = new Size(300, 20);
        checkBoxEnableJumboChannels.TabIndex = 1;
        checkBoxEnableJumboChannels.Text = "Enable jumbo channels";
        //
        // checkBoxCPU
        //
        checkBoxCPU.Location = new Point(12, 60);
        checkBoxCPU.Name = "checkBoxCPU";
        checkBoxCPU.Size = new Size(300, 20);
        checkBoxCPU.TabIndex = 2;
        checkBoxCPU.Text = "Use CPU rendering";
        //
        // labelStereoMode, comboBoxStereoMode
        //
        labelStereoMode.Location = new Point(12, 95);
        labelStereoMode.Name = "labelStereoMode";
        labelStereoMode.Size = new Size(180, 20);
        labelStereoMode.Text = "Stereo mode";
        comboBoxStereoMode.DropDownStyle = ComboBoxStyle.DropDownList;
        comboBoxStereoMode.Items.AddRange(new object[] { "Anaglyph red/cyan", "Quad buffer", "Anaglyph cyan/red" });
        comboBoxStereoMode.Location = new Point(200, 92);
        comboBoxStereoMode.Name = "comboBoxStereoMode";
        comboBoxStereoMode.Size = new Size(180, 21);
        comboBoxStereoMode.TabIndex = 3;
        //
        // labelImageWidth, textBoxImageWidth
        //
        labelImageWidth.Location = new Point(12, 125);
        labelImageWidth.Name = "labelImageWidth";
        labelImageWidth.Size = new Size(180, 20);
        labelImageWidth.Text = "Image width (pixels)";
        textBoxImageWidth.Location = new Point(200, 122);
        textBoxImageWidth.Name = "textBoxImageWidth";
        textBoxImageWidth.Size = new Size(100, 20);
        textBoxImageWidth.TabIndex = 4;
        //
        // labelImageHeight, textBoxImageHeight
        //
        labelImageHeight.Location = new Point(12, 155);
        labelImageHeight.Name = "labelImageHeight";
        labelImageHeight.Size = new Size(180, 20);
        labelImageHeight.Text = "Image height (pixels)";
        textBoxImageHeight.Location = new Point(200, 152);
        textBoxImageHeight.Name = "textBoxImageHeight";
        textBoxImageHeight.Size = new Size(100, 20);
        textBoxImageHeight.TabIndex = 5;
        //
        // labelGPUMemoryAllocation, textBoxGPUMemoryAllocation
        //
        labelGPUMemoryAllocation.Location = new Point(12, 185);
        labelGPUMemoryAllocation.Name = "labelGPUMemoryAllocation";
        labelGPUMemoryAllocation.Size = new Size(180, 20);
        labelGPUMemoryAllocation.Text = "GPU memory allocation (MB)";
        textBoxGPUMemoryAllocation.Location = new Point(200, 182);
        textBoxGPUMemoryAllocation.Name = "textBoxGPUMemoryAllocation";
        textBoxGPUMemoryAllocation.Size = new Size(100, 20);
        textBoxGPUMemoryAllocation.TabIndex = 6;
        //
        // labelCPUMemoryLimit, textBoxCPUMemoryLimit
        //
        labelCPUMemoryLimit.Location = new Point(12, 215);
        labelCPUMemoryLimit.Name = "labelCPUMemoryLimit";
        labelCPUMemoryLimit.Size = new Size(180, 20);
        labelCPUMemoryLimit.Text = "CPU memory limit (MB)";
        textBoxCPUMemoryLimit.Location = new Point(200, 212);
        textBoxCPUMemoryLimit.Name = "textBoxCPUMemoryLimit";
        textBoxCPUMemoryLimit.Size = new Size(100, 20);
        textBoxCPUMemoryLimit.TabIndex = 7;
        //
        // labelRecordDir, textBoxRecordDir
        //
        labelRecordDir.Location = new Point(12, 245);
        labelRecordDir.Name = "labelRecordDir";
        labelRecordDir.Size = new Size(180, 20);
        labelRecordDir.Text = "Record folder";
        textBoxRecordDir.Location = new Point(200, 242);
        textBoxRecordDir.Name = "textBoxRecordDir";
        textBoxRecordDir.Size = new Size(330, 20);
        textBoxRecordDir.TabIndex = 8;
        //
        // labelSurveyPath, textBoxSurveyPath
        //
        labelSurveyPath.Location = new Point(12, 275);
        labelSurveyPath.Name = "labelSurveyPath";
        labelSurveyPath.Size = new Size(180, 20);
        labelSurveyPath.Text = "Survey file";
        textBoxSurveyPath.Location = new Point(200, 272);
        textBoxSurveyPath.Name = "textBoxSurveyPath";
        textBoxSurveyPath.Size = new Size(330, 20);
        textBoxSurveyPath.TabIndex = 9;
        //
        // buttonOK
        //
        buttonOK.Location = new Point(374, 312);
        buttonOK.Name = "buttonOK";
        buttonOK.Size = new Size(75, 25);
        buttonOK.TabIndex = 10;
        buttonOK.Text = "OK";
        buttonOK.Click += new EventHandler(buttonOK_Click);
        //
        // buttonCancel
        //
        buttonCancel.Location = new Point(455, 312);
        buttonCancel.Name = "buttonCancel";
        buttonCancel.Size = new Size(75, 25);
        buttonCancel.TabIndex = 11;
        buttonCancel.Text = "Cancel";
        buttonCancel.Click += new EventHandler(buttonCancel_Click);
        //
        // Settings1
        //
        AcceptButton = buttonOK;
        CancelButton = buttonCancel;
        ClientSize = new Size(544, 350);
        Controls.AddRange(new Control[] {
            checkBoxSortSrc, checkBoxEnableJumboChannels, checkBoxCPU,
            labelStereoMode, comboBoxStereoMode,
            labelImageWidth, textBoxImageWidth,
            labelImageHeight, textBoxImageHeight,
            labelGPUMemoryAllocation, textBoxGPUMemoryAllocation,
            labelCPUMemoryLimit, textBoxCPUMemoryLimit,
            labelRecordDir, textBoxRecordDir,
            labelSurveyPath, textBoxSurveyPath,
            buttonOK, buttonCancel });
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "Settings1";
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = "Settings";
        VisibleChanged += new EventHandler(Settings1_VisibleChanged);
        FormClosing += new FormClosingEventHandler(Settings1_FormClosing);
        ResumeLayout(false);
    }

    /// <summary>
    /// The record folder and survey file default to a TerraStereo folder under the user's documents
    /// folder.
    /// </summary>
    private void setDefaults()
    {
        var dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "TerraStereo");
        checkBoxSortSrc.Checked = false;
        checkBoxEnableJumboChannels.Checked = false;
        checkBoxCPU.Checked = false;
        comboBoxStereoMode.SelectedIndex = 0;
        textBoxImageWidth.Text = "1920";
        textBoxImageHeight.Text = "1200";
        textBoxGPUMemoryAllocation.Text = "2048";
        textBoxCPUMemoryLimit.Text = "8192";
        textBoxRecordDir.Text = dir;
        textBoxSurveyPath.Text = Path.Combine(dir, "survey.txt");
    }

    private TextBox[] numberBoxes()
    {
        return new[] { textBoxImageWidth, textBoxImageHeight, textBoxGPUMemoryAllocation, textBoxCPUMemoryLimit };
    }

    private static bool isWholeNumber(string text)
    {
        // NumberStyles.None allows digits only after the trim: "1920" passes, while "-5", "1,920",
        // "" and anything above int.MaxValue fail.
        return int.TryParse(text.Trim(), System.Globalization.NumberStyles.None, null, out _);
    }

    // Defaults first, then whatever the settings file holds.
    private void loadSettings()
    {
        setDefaults();
        if (File.Exists(settingsFile))
        {
            string[] lines;
            try
            {
                lines = File.ReadAllLines(settingsFile);
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                // An unreadable file counts as empty, so the defaults stand.
                lines = new string[0];
            }

            foreach (var line in lines)
            {
                var eq = line.IndexOf('=');
                // Skips lines without '=' and lines whose name would be empty.
                if (eq <= 0) continue;
                var name = line.Substring(0, eq).Trim();
                // The value is not trimmed here, so spaces around a folder or file name survive;
                // number boxes, flags and the list index are trimmed below.
                var value = line.Substring(eq + 1);
                // Only the form's direct children are searched; a name matching no control, or a
                // control that is not one of the three kinds below, changes nothing.
                var found = Controls.Find(name, false);
                if (found.Length != 1) continue;

                var checkBox = found[0] as CheckBox;
                var comboBox = found[0] as ComboBox;
                var textBox = found[0] as TextBox;
                if (checkBox != null)
                {
                    if (bool.TryParse(value.Trim(), out var on)) checkBox.Checked = on;
                }
                else if (comboBox != null)
                {
                    // An index outside the list leaves the default selection.
                    if (int.TryParse(value.Trim(), out var index) && index >= 0 && index < comboBox.Items.Count)
                        comboBox.SelectedIndex = index;
                }
                else if (textBox != null)
                {
                    // A number box given a value that is not a whole number keeps its default.
                    if (Array.IndexOf(numberBoxes(), textBox) < 0)
                        textBox.Text = value;
                    else if (isWholeNumber(value))
                        textBox.Text = value.Trim();
                }
            }
        }

        // Taken after every load, so Cancel, which reloads, also resets the fallback values.
        foreach (var textBox in numberBoxes())
            savedNumbers[textBox] = textBox.Text;
    }

    private void saveSettings()
    {
        var lines = new List<string>();
        foreach (var checkBox in new[] { checkBoxSortSrc, checkBoxEnableJumboChannels, checkBoxCPU })
            lines.Add(checkBox.Name + "=" + checkBox.Checked);
        lines.Add(comboBoxStereoMode.Name + "=" + comboBoxStereoMode.SelectedIndex);
        foreach (var textBox in new[] { textBoxImageWidth, textBoxImageHeight, textBoxGPUMemoryAllocation,
                     textBoxCPUMemoryLimit, textBoxRecordDir, textBoxSurveyPath })
            lines.Add(textBox.Name + "=" + textBox.Text);

        try
        {
            // The folder may not exist on the first save.
            _ = Directory.CreateDirectory(Path.GetDirectoryName(settingsFile));
            File.WriteAllLines(settingsFile, lines);
        }
        catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
        {
            // A failed write is reported, but OK still closes and the controls keep the new values
            // for this run.
            _ = MessageBox.Show("The settings could not be saved:\n" + ex.Message, "Settings",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }

    private void buttonOK_Click(object sender, EventArgs e)
    {
        // E.g. saved "1920" and box "abc" puts "1920" back; box " 2560 " becomes "2560" and is the
        // new saved value.
        foreach (var textBox in numberBoxes())
        {
            if (isWholeNumber(textBox.Text))
                textBox.Text = textBox.Text.Trim();
            else
                textBox.Text = savedNumbers[textBox];
            savedNumbers[textBox] = textBox.Text;
        }

        saveSettings();
        // FormClosing sees OK and so does not reload over the values just saved.
        DialogResult = DialogResult.OK;
        Close();
    }

    private void buttonCancel_Click(object sender, EventArgs e)
    {
        loadSettings();
        DialogResult = DialogResult.Cancel;
        Close();
    }

    // A new showing starts without the result of the last one.
    private void Settings1_VisibleChanged(object sender, EventArgs e)
    {
        // Without this, a result of OK left from an earlier showing would let closing through the
        // title bar skip the reload.
        if (Visible) DialogResult = DialogResult.None;
    }

    // Closing the window other than through OK is a Cancel: nothing changed is kept.
    private void Settings1_FormClosing(object sender, FormClosingEventArgs e)
    {
        if (DialogResult != DialogResult.OK) loadSettings();
    }
}
