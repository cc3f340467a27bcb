/*
 * Wraps the list control for WinForms: each public method checks that the control exists and then
 * forwards the call to it, and the control's events come back as .NET events. AttachInterfaces
 * stores the control's interface in ocx. CreateSink then connects a multicaster to the control's
 * event interface, so it relies on ocx already being set. The multicaster calls the internal Raise
 * methods, passing this wrapper as sender. DetachSink ends that connection through the cookie that
 * CreateSink kept.
 */
using System;
using System.Windows.Forms;

namespace AxNEWEXLib {
	/// <summary>
	/// WinForms host of the list control, created by the CLSID of ExplorerListClass. Its methods go to
	/// the control; its events come back through AxExplorerListEventMulticaster.
	/// </summary>
	public class AxExplorerList : AxHost
	{
		/// <summary>
		/// Set only by AttachInterfaces, so it stays null until the control has been created, and
		/// every public method checks it first.
		/// </summary>
		NEWEXLib._DExplorerList ocx;
		AxExplorerListEventMulticaster eventMulticaster;
		/// <summary>
		/// Kept so that DetachSink can disconnect the same connection that CreateSink opened.
		/// </summary>
		AxHost.ConnectionPointCookie cookie;

		/// <summary>
		/// The base constructor gets the class GUID as a string, and AxHost creates the control
		/// from that CLSID.
		/// </summary>
		public AxExplorerList() : base(typeof(NEWEXLib.ExplorerListClass).GUID.ToString())
		{
		}

		public event _DExplorerListEvents_DirRenamedEventHandler DirRenamed;
		public event _DExplorerListEvents_OnShellopDoneEventHandler OnShellopDone;
		/// <summary>
		/// The Event suffix keeps the control's mouse and key events apart from Control's own.
		/// </summary>
		public event _DExplorerListEvents_MouseUpEventHandler MouseUpEvent;
		public event _DExplorerListEvents_MouseDownEventHandler MouseDownEvent;
		public event _DExplorerListEvents_KeyPressEventHandler KeyPressEvent;
		public event EventHandler GetFileName;
		public event EventHandler FolderClick;

		public virtual void RefreshList(bool bPaint)
		{
			// With no control, this throws InvalidActiveXStateException before anything reaches
			// COM, as the tests assert for RefreshList.
			if (ocx == null) throw new InvalidActiveXStateException("RefreshList", ActiveXInvokeKind.MethodInvoke);
			ocx.RefreshList(bPaint);
		}
		public virtual void CreateDir()
		{
			if (ocx == null) throw new InvalidActiveXStateException("CreateDir", ActiveXInvokeKind.MethodInvoke);
			ocx.CreateDir();
		}
		public virtual void AboutBox()
		{
			if (ocx == null) throw new InvalidActiveXStateException("AboutBox", ActiveXInvokeKind.MethodInvoke);
			ocx.AboutBox();
		}

		protected override void CreateSink()
		{
			eventMulticaster = new AxExplorerListEventMulticaster(this);
			// Registers the multicaster as the sink for _DExplorerListEvents on ocx, so it needs
			// the interface that AttachInterfaces stored.
			cookie = new AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(NEWEXLib._DExplorerListEvents));
		}
		protected override void DetachSink()
		{
			cookie.Disconnect();
		}
		protected override void AttachInterfaces()
		{
			// GetOcx returns the created control object, and this cast fails if that object does
			// not implement _DExplorerList.
			ocx = (NEWEXLib._DExplorerList)GetOcx();
		}

		/// <summary>
		/// The multicaster supplies the sender, so handlers receive the wrapper itself, which the
		/// tests check with Assert.Same. The event is raised only when at least one handler is
		/// attached.
		/// </summary>
		internal void RaiseOnDirRenamed(object sender, _DExplorerListEvents_DirRenamedEvent e)
		{
			if (DirRenamed != null) DirRenamed(sender, e);
		}
		internal void RaiseOnOnShellopDone(object sender, _DExplorerListEvents_OnShellopDoneEvent e)
		{
			if (OnShellopDone != null) OnShellopDone(sender, e);
		}
		internal void RaiseOnMouseUpEvent(object sender, _DExplorerListEvents_MouseUpEvent e)
		{
			if (MouseUpEvent != null) MouseUpEvent(sender, e);
		}
		internal void RaiseOnMouseDownEvent(object sender, _DExplorerListEvents_MouseDownEvent e)
		{
			if (MouseDownEvent != null) MouseDownEvent(sender, e);
		}
		internal void RaiseOnKeyPressEvent(object sender, _DExplorerListEvents_KeyPressEvent e)
		{
			if (KeyPressEvent != null) KeyPressEvent(sender, e);
		}
		internal void RaiseOnGetFileName(object sender, EventArgs e)
		{
			if (GetFileName != null) GetFileName(sender, e);
		}
		internal void RaiseOnFolderClick(object sender, EventArgs e)
		{
			if (FolderClick != null) FolderClick(sender, e);
		}
	}
}
