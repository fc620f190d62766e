/*
 * Lets the user pick which of LAS classes 0..31 are visible by editing a 256-byte mask in
 * unmanaged memory that the engine reads. The mask starts with every class visible. Each time the
 * form is shown, the mask is copied into the checkboxes. Only OK copies the checks back, so Cancel
 * discards the edits.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

// Which LAS classes the engine shows. The mask is handed to the engine with each channel; the dialog
// edits its classes 0..31.
public unsafe class ClassificationMask : Form
{
    /// <summary>
    /// Owned by the form: it is allocated in the constructor and freed in Dispose. Because it is
    /// unmanaged, its address stays fixed while the engine uses it.
    /// </summary>
    public ClassificationMask256* cMask256;
    public CheckedListBox checkedListBoxClasses;

    private Button buttonOK;
    private Button buttonCancel;

    private static readonly string[] classNames =
    {
        "Created, never classified", "Unclassified", "Ground", "Low vegetation", "Medium vegetation",
        "High vegetation", "Building", "Low point", "Model key-point", "Water",
    };

    public ClassificationMask()
    {
        cMask256 = (ClassificationMask256*)Marshal.AllocHGlobal(sizeof(ClassificationMask256));
        // Every class starts visible, including 32..255, which the dialog never lists.
        for (var i = 0; i < 256; i++) cMask256->visible[i] = 1;
        InitializeComponent();
        showMask();
    }

    private void InitializeComponent()
    {
        checkedListBoxClasses = new CheckedListBox();
        buttonOK = new Button();
        buttonCancel = new Button();
        SuspendLayout();
        //
        // checkedListBoxClasses
        //
        checkedListBoxClasses.CheckOnClick = true;
        checkedListBoxClasses.IntegralHeight = false;
        checkedListBoxClasses.Location = new Point(12, 12);
        checkedListBoxClasses.Name = "checkedListBoxClasses";
        checkedListBoxClasses.Size = new Size(256, 470);
        checkedListBoxClasses.TabIndex = 0;
        for (var i = 0; i < 32; i++)
            _ = checkedListBoxClasses.Items.Add(i + " " + (i < classNames.Length ? classNames[i] : "Class " + i));
        //
        // buttonOK
        //
        buttonOK.Location = new Point(112, 494);
        buttonOK.Name = "buttonOK";
        buttonOK.Size = new Size(75, 25);
        buttonOK.TabIndex = 1;
        buttonOK.Text = "OK";
        buttonOK.Click += new EventHandler(buttonOK_Click);
        //
        // buttonCancel
        //
        buttonCancel.Location = new Point(193, 494);
        buttonCancel.Name = "buttonCancel";
        buttonCancel.Size = new Size(75, 25);
        buttonCancel.TabIndex = 2;
        buttonCancel.Text = "Cancel";
        buttonCancel.Click += new EventHandler(buttonCancel_Click);
        //
        // ClassificationMask
        //
        AcceptButton = buttonOK;
        CancelButton = buttonCancel;
        ClientSize = new Size(280, 531);
        Controls.AddRange(new Control[] { checkedListBoxClasses, buttonOK, buttonCancel });
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "ClassificationMask";
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterScreen;
        Text = "Classification Visibility";
        VisibleChanged += new EventHandler(ClassificationMask_VisibleChanged);
        FormClosing += new FormClosingEventHandler(ClassificationMask_FormClosing);
        ResumeLayout(false);
    }

    private void showMask()
    {
        // The pointer is null only after Dispose.
        if (cMask256 == null) return;
        for (var i = 0; i < checkedListBoxClasses.Items.Count; i++)
            checkedListBoxClasses.SetItemChecked(i, cMask256->visible[i] != 0);
    }

    private void ClassificationMask_VisibleChanged(object sender, EventArgs e)
    {
        if (Visible) showMask();
    }

    // Shown without ShowDialog, closing only hides the form: the engine keeps using the mask.
    private void ClassificationMask_FormClosing(object sender, FormClosingEventArgs e)
    {
        // A modal dialog must really close so that ShowDialog returns, and closes not started by
        // the user are let through.
        if (Modal || e.CloseReason != CloseReason.UserClosing) return;
        e.Cancel = true;
        Hide();
    }

    private void buttonOK_Click(object sender, EventArgs e)
    {
        // Only the 32 listed entries are written; entries 32..255 keep their values.
        if (cMask256 != null)
            for (var i = 0; i < checkedListBoxClasses.Items.Count; i++)
                cMask256->visible[i] = (byte)(checkedListBoxClasses.GetItemChecked(i) ? 1 : 0);
        DialogResult = DialogResult.OK;
        Close();
    }

    private void buttonCancel_Click(object sender, EventArgs e)
    {
        DialogResult = DialogResult.Cancel;
        Close();
    }

    protected override void Dispose(bool disposing)
    {
        if (cMask256 != null)
        {
            // Nulling the pointer stops a second Dispose from freeing it again, and makes showMask
            // and OK skip the mask.
            Marshal.FreeHGlobal((IntPtr)cMask256);
            cMask256 = null;
        }

        base.Dispose(disposing);
    }
}
