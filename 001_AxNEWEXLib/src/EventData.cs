/*
 * Each event class holds a constructor's arguments in public fields of the same names and order,
 * and is paired with a delegate taking (sender, that class). The fields are writable, so every
 * handler on one event sees the changes made by earlier handlers to the same instance. The list
 * and tree controls have separate classes even where their fields match, so their handler
 * delegates cannot be used interchangeably.
 */
namespace AxNEWEXLib {
	// The data of each control event that carries values, as the multicasters hand it to the wrapper's
	// handlers. A handler may change keyAscii; the multicaster returns it to the control.

	public delegate void _DExplorerListEvents_DirRenamedEventHandler(object sender, _DExplorerListEvents_DirRenamedEvent e);
	/// <summary>
	/// Carries the control's old name, new name and int unchanged. A call with ("a", "b", 7)
	/// reaches the handler as oldname "a", newname "b", data 7.
	/// </summary>
	public class _DExplorerListEvents_DirRenamedEvent
	{
		public string oldname;
		public string newname;
		public int data;

		public _DExplorerListEvents_DirRenamedEvent(string oldname, string newname, int data)
		{
			this.oldname = oldname;
			this.newname = newname;
			this.data = data;
		}
	}

	public delegate void _DExplorerListEvents_OnShellopDoneEventHandler(object sender, _DExplorerListEvents_OnShellopDoneEvent e);
	public class _DExplorerListEvents_OnShellopDoneEvent
	{
		/// <summary>
		/// A short passed from the control as it stands, with no conversion or range check in the
		/// wrapper.
		/// </summary>
		public short operation;

		public _DExplorerListEvents_OnShellopDoneEvent(short operation)
		{
			this.operation = operation;
		}
	}

	public delegate void _DExplorerListEvents_MouseUpEventHandler(object sender, _DExplorerListEvents_MouseUpEvent e);
	public class _DExplorerListEvents_MouseUpEvent
	{
		/// <summary>
		/// button and shift are shorts and the coordinates are ints, exactly as the control passes
		/// them. For example, MouseDown(1, 2, 30, 40) gives button 1, shift 2, x 30, y 40.
		/// </summary>
		public short button;
		public short shift;
		public int x;
		public int y;

		public _DExplorerListEvents_MouseUpEvent(short button, short shift, int x, int y)
		{
			this.button = button;
			this.shift = shift;
			this.x = x;
			this.y = y;
		}
	}

	public delegate void _DExplorerListEvents_MouseDownEventHandler(object sender, _DExplorerListEvents_MouseDownEvent e);
	public class _DExplorerListEvents_MouseDownEvent
	{
		public short button;
		public short shift;
		public int x;
		public int y;

		public _DExplorerListEvents_MouseDownEvent(short button, short shift, int x, int y)
		{
			this.button = button;
			this.shift = shift;
			this.x = x;
			this.y = y;
		}
	}

	public delegate void _DExplorerListEvents_KeyPressEventHandler(object sender, _DExplorerListEvents_KeyPressEvent e);
	public class _DExplorerListEvents_KeyPressEvent
	{
		/// <summary>
		/// The only writable value that the multicaster sends back to the control after the
		/// handlers have run.
		/// </summary>
		public short keyAscii;

		public _DExplorerListEvents_KeyPressEvent(short keyAscii)
		{
			this.keyAscii = keyAscii;
		}
	}

	public delegate void _DExplorerTreeEvents_KeyPressEventHandler(object sender, _DExplorerTreeEvents_KeyPressEvent e);
	public class _DExplorerTreeEvents_KeyPressEvent
	{
		public short keyAscii;

		public _DExplorerTreeEvents_KeyPressEvent(short keyAscii)
		{
			this.keyAscii = keyAscii;
		}
	}

	public delegate void _DExplorerTreeEvents_MouseUpEventHandler(object sender, _DExplorerTreeEvents_MouseUpEvent e);
	public class _DExplorerTreeEvents_MouseUpEvent
	{
		public short button;
		public short shift;
		public int x;
		public int y;

		public _DExplorerTreeEvents_MouseUpEvent(short button, short shift, int x, int y)
		{
			this.button = button;
			this.shift = shift;
			this.x = x;
			this.y = y;
		}
	}

	public delegate void _DExplorerTreeEvents_MouseDownEventHandler(object sender, _DExplorerTreeEvents_MouseDownEvent e);
	public class _DExplorerTreeEvents_MouseDownEvent
	{
		public short button;
		public short shift;
		public int x;
		public int y;

		public _DExplorerTreeEvents_MouseDownEvent(short button, short shift, int x, int y)
		{
			this.button = button;
			this.shift = shift;
			this.x = x;
			this.y = y;
		}
	}
}
