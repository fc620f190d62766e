/*
 * A fixed-size modal dialog that shows the assembly's version under the program name; OK, Enter
 * and Escape all close it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Gui;

public class About : Form
{
    private Label labelAbout;
    private Button buttonOK;

    public About()
    {
        InitializeComponent();
    }

    private void InitializeComponent()
    {
        labelAbout = new Label();
        buttonOK = new Button();
        SuspendLayout();
        //
        // labelAbout
        //
        labelAbout.Location = new Point(12, 12);
        labelAbout.Name = "labelAbout";
        labelAbout.Size = new Size(336, 70);
        labelAbout.Text = "TerraStereo\n" +
                          "Version " + typeof(About).Assembly.GetName().Version + "\n" +
                          "A viewer for TerraScan laser point-cloud projects.";
        //
        // buttonOK
        //
        buttonOK.Location = new Point(273, 90);
        buttonOK.Name = "buttonOK";
        buttonOK.Size = new Size(75, 25);
        buttonOK.TabIndex = 0;
        buttonOK.Text = "OK";
        buttonOK.Click += new EventHandler(buttonOK_Click);
        //
        // About
        //
        AcceptButton = buttonOK;
        CancelButton = buttonOK;
        ClientSize = new Size(360, 127);
        Controls.AddRange(new Control[] { labelAbout, buttonOK });
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "About";
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = "About TerraStereo";
        ResumeLayout(false);
    }

    private void buttonOK_Click(object sender, EventArgs e)
    {
        DialogResult = DialogResult.OK;
        Close();
    }
}
