/*
 * Wraps the tree control in the same way as the list wrapper: each method checks for the control
 * and forwards to it, and the control's events are raised again as .NET events. AttachInterfaces
 * sets ocx, and CreateSink connects AxExplorerTreeEventMulticaster to _DExplorerTreeEvents on it.
 * The multicaster then calls the Raise methods with this wrapper as sender, and DetachSink
 * disconnects the stored cookie.
 */
using System;
using System.Windows.Forms;

namespace AxNEWEXLib {
	/// <summary>
	/// WinForms host of the tree control, created by the CLSID of ExplorerTreeClass. Its methods go to
	/// the control; its events come back through AxExplorerTreeEventMulticaster.
	/// </summary>
	public class AxExplorerTree : AxHost
	{
		/// <summary>
		/// Stays null when no control has been created, and in that case every method below throws
		/// InvalidActiveXStateException.
		/// </summary>
		NEWEXLib._DExplorerTree ocx;
		AxExplorerTreeEventMulticaster eventMulticaster;
		AxHost.ConnectionPointCookie cookie;

		public AxExplorerTree() : base(typeof(NEWEXLib.ExplorerTreeClass).GUID.ToString())
		{
		}

		public event _DExplorerTreeEvents_KeyPressEventHandler KeyPressEvent;
		public event _DExplorerTreeEvents_MouseUpEventHandler MouseUpEvent;
		public event _DExplorerTreeEvents_MouseDownEventHandler MouseDownEvent;
		public event EventHandler TreeDataChanged;
		public event EventHandler OnDirChanged;

		/// <summary>
		/// Takes a folder path, so the tree can be driven to a folder from code as well as by the
		/// user. The string goes to the control unchanged.
		/// </summary>
		public virtual void FolderClick(string szFolder)
		{
			if (ocx == null) throw new InvalidActiveXStateException("FolderClick", ActiveXInvokeKind.MethodInvoke);
			ocx.FolderClick(szFolder);
		}
		public virtual void RefreshTree(bool bPaint)
		{
			if (ocx == null) throw new InvalidActiveXStateException("RefreshTree", ActiveXInvokeKind.MethodInvoke);
			ocx.RefreshTree(bPaint);
		}
		/// <summary>
		/// Passes both names and the int straight to the control. The arguments match the fields of
		/// the list's DirRenamed event data.
		/// </summary>
		public virtual void RenameViewItem(string oldname, string newname, int data)
		{
			if (ocx == null) throw new InvalidActiveXStateException("RenameViewItem", ActiveXInvokeKind.MethodInvoke);
			ocx.RenameViewItem(oldname, newname, data);
		}
		public virtual void AboutBox()
		{
			if (ocx == null) throw new InvalidActiveXStateException("AboutBox", ActiveXInvokeKind.MethodInvoke);
			ocx.AboutBox();
		}

		protected override void CreateSink()
		{
			eventMulticaster = new AxExplorerTreeEventMulticaster(this);
			// Uses ocx, so this depends on AttachInterfaces having stored it first.
			cookie = new AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(NEWEXLib._DExplorerTreeEvents));
		}
		protected override void DetachSink()
		{
			cookie.Disconnect();
		}
		protected override void AttachInterfaces()
		{
			ocx = (NEWEXLib._DExplorerTree)GetOcx();
		}

		/// <summary>
		/// A handler may change e.keyAscii, and the multicaster hands that value back to the
		/// control. The tree tests show 65 returning as 66.
		/// </summary>
		internal void RaiseOnKeyPressEvent(object sender, _DExplorerTreeEvents_KeyPressEvent e)
		{
			if (KeyPressEvent != null) KeyPressEvent(sender, e);
		}
		internal void RaiseOnMouseUpEvent(object sender, _DExplorerTreeEvents_MouseUpEvent e)
		{
			if (MouseUpEvent != null) MouseUpEvent(sender, e);
		}
		internal void RaiseOnMouseDownEvent(object sender, _DExplorerTreeEvents_MouseDownEvent e)
		{
			if (MouseDownEvent != null) MouseDownEvent(sender, e);
		}
		internal void RaiseOnTreeDataChanged(object sender, EventArgs e)
		{
			if (TreeDataChanged != null) TreeDataChanged(sender, e);
		}
		internal void RaiseOnOnDirChanged(object sender, EventArgs e)
		{
			if (OnDirChanged != null) OnDirChanged(sender, e);
		}
	}
}
