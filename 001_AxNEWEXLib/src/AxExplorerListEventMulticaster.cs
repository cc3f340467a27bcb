/*
 * Receives the callbacks of the _DExplorerListEvents interface and forwards each one to the owning
 * AxExplorerList. Every method packs its arguments into an event object and passes it, with the
 * parent as sender, to the matching Raise method.
 */
using System;
using System.Windows.Forms;

namespace AxNEWEXLib {
	public class AxExplorerListEventMulticaster :NEWEXLib._DExplorerListEvents
	{
		/// <summary>
		/// Used both as the object whose Raise methods are called and as the sender of every
		/// forwarded event.
		/// </summary>
		AxExplorerList parent;

		public AxExplorerListEventMulticaster(AxExplorerList parent)
		{
			this.parent = parent;
		}
		public virtual void DirRenamed(string oldname,string newname,int data)
		{
			_DExplorerListEvents_DirRenamedEvent e = new _DExplorerListEvents_DirRenamedEvent(oldname,newname,data);
			parent.RaiseOnDirRenamed(parent, e);
		}
		public virtual void OnShellopDone(short operation)
		{
			_DExplorerListEvents_OnShellopDoneEvent e = new _DExplorerListEvents_OnShellopDoneEvent(operation);
			parent.RaiseOnOnShellopDone(parent, e);
		}
		public virtual void MouseUp(short button,short shift,int x,int y)
		{
			_DExplorerListEvents_MouseUpEvent e = new _DExplorerListEvents_MouseUpEvent(button,shift,x,y);
			parent.RaiseOnMouseUpEvent(parent, e);
		}
		public virtual void MouseDown(short button,short shift,int x,int y)
		{
			_DExplorerListEvents_MouseDownEvent e = new _DExplorerListEvents_MouseDownEvent(button,shift,x,y);
			parent.RaiseOnMouseDownEvent(parent, e);
		}
		public virtual void KeyPress(ref short keyAscii)
		{
			_DExplorerListEvents_KeyPressEvent e = new _DExplorerListEvents_KeyPressEvent(keyAscii);
			parent.RaiseOnKeyPressEvent(parent, e);
			// Copies keyAscii back from the event object into the ref parameter, so a value a
			// handler stores there is returned to the caller.
			keyAscii = e.keyAscii;
		}
		public virtual void GetFileName()
		{
			// These callbacks carry no arguments, so a plain EventArgs is passed.
			EventArgs e = new EventArgs();
			parent.RaiseOnGetFileName(parent, e);
		}
		public virtual void FolderClick()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnFolderClick(parent, e);
		}
	}
}
