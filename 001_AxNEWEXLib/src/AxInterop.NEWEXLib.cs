/*
 * Adapters receive events from the NEWEXLib controls through their event interfaces and hand them
 * to the owning Ax wrapper control. Each handler packs its arguments into an event object and
 * calls the parent's matching Raise method, with the parent as sender.
 */
namespace AxNEWEXLib
{
    using System;
    using System.Windows.Forms;

    public class AxVFDrvComboEventMulticaster : NEWEXLib._DVFDrvComboEvents
    {
		/// <summary>
		/// Owning wrapper control, set once by the constructor.
		/// </summary>
		private AxVFDrvCombo parent;

		public AxVFDrvComboEventMulticaster(AxVFDrvCombo parent)
		{
            this.parent = parent;
		}
    }

    public class AxExplorerTreeEventMulticaster : NEWEXLib._DExplorerTreeEvents
    {
		private AxExplorerTree parent;

		public AxExplorerTreeEventMulticaster(AxExplorerTree parent)
		{
            this.parent = parent;
		}
        public virtual void KeyPress(ref short keyAscii)
        {    
		    _DExplorerTreeEvents_KeyPressEvent e = new _DExplorerTreeEvents_KeyPressEvent(keyAscii);
		    parent.RaiseOnKeyPressEvent(parent, e);
		    // Copying the value back through the ref parameter lets a handler's change to the key
		    // code reach the caller.
		    keyAscii = e.keyAscii;
        }
        public virtual void MouseUp(short button, short shift, int x, int y)
        {    
		    _DExplorerTreeEvents_MouseUpEvent e = new _DExplorerTreeEvents_MouseUpEvent(button, shift, x, y);
		    parent.RaiseOnMouseUpEvent(parent, e);
        }
        public virtual void MouseDown(short button, short shift, int x, int y)
        {    
		    _DExplorerTreeEvents_MouseDownEvent e = new _DExplorerTreeEvents_MouseDownEvent(button, shift, x, y);
		    parent.RaiseOnMouseDownEvent(parent, e);
        }
        public virtual void TreeDataChanged()
        {    
		    // This event carries no data, so an empty EventArgs is passed.
		    System.EventArgs e = new System.EventArgs();
		    parent.RaiseOnTreeDataChanged(parent, e);
        }
        public virtual void OnDirChanged()
        {    
		    System.EventArgs e = new System.EventArgs();
		    parent.RaiseOnOnDirChanged(parent, e);
        }
    }
}
