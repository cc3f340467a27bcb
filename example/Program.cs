/*
 * Shows a window that hosts the drive combo, folder tree and file list, and links them: a folder
 * change in the tree refreshes the list, a rename in the list updates the tree, and list events
 * appear in a bottom label. Setup is bracketed by BeginInit and EndInit on the three controls.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using AxNEWEXLib;

// The three NEWEX wrappers on one form: the drive combo on top, the folder tree on the left, the file
// list beside it. Needs the NEWEX control registered on Windows.
static class Program
{
    [STAThread]
    static void Main()
    {
        Application.Run(new ExplorerForm());
    }
}

class ExplorerForm : Form
{
    readonly AxVFDrvCombo drives = new AxVFDrvCombo();
    readonly AxExplorerTree tree = new AxExplorerTree();
    readonly AxExplorerList list = new AxExplorerList();
    readonly Label status = new Label();

    public ExplorerForm()
    {
        Text = "NEWEX explorer";
        Width = 800;
        Height = 500;
        // Init stays open while properties are set and the controls are added, and closes only
        // afterwards.
        foreach (ISupportInitialize control in new ISupportInitialize[] { drives, tree, list })
            control.BeginInit();
        drives.Dock = DockStyle.Top;
        tree.Dock = DockStyle.Left;
        tree.Width = 250;
        list.Dock = DockStyle.Fill;
        status.Dock = DockStyle.Bottom;

        tree.OnDirChanged += (s, e) => list.RefreshList(true);
        // Key code 27 is Escape; setting it to 0 swallows the key.
        tree.KeyPressEvent += (s, e) => { if (e.keyAscii == 27) e.keyAscii = 0; };
        list.DirRenamed += (s, e) => tree.RenameViewItem(e.oldname, e.newname, e.data);
        list.OnShellopDone += (s, e) => status.Text = "shell operation " + e.operation + " done";
        list.MouseDownEvent += (s, e) => status.Text = "mouse " + e.button + " at " + e.x + "," + e.y;

        // The list goes first so that its Fill docking takes only the space the other controls
        // leave.
        Controls.AddRange(new Control[] { list, tree, drives, status });
        foreach (ISupportInitialize control in new ISupportInitialize[] { drives, tree, list })
            control.EndInit();
    }
}
