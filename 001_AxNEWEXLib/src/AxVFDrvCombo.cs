using System;
using System.Windows.Forms;

namespace AxNEWEXLib {
	/// <summary>
	/// WinForms host of the drive combo, created by the CLSID of VFDrvComboClass; the combo fires no
	/// events, so its multicaster only holds the connection.
	/// </summary>
	public class AxVFDrvCombo : AxHost
	{
		NEWEXLib._DVFDrvCombo ocx;
		AxVFDrvComboEventMulticaster eventMulticaster;
		AxHost.ConnectionPointCookie cookie;

		public AxVFDrvCombo() : base(typeof(NEWEXLib.VFDrvComboClass).GUID.ToString())
		{
		}

		public virtual void AboutBox()
		{
			if (ocx == null) throw new InvalidActiveXStateException("AboutBox", ActiveXInvokeKind.MethodInvoke);
			ocx.AboutBox();
		}

		protected override void CreateSink()
		{
			eventMulticaster = new AxVFDrvComboEventMulticaster(this);
			cookie = new AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(NEWEXLib._DVFDrvComboEvents));
		}
		protected override void DetachSink()
		{
			cookie.Disconnect();
		}
		protected override void AttachInterfaces()
		{
			ocx = (NEWEXLib._DVFDrvCombo)GetOcx();
		}
	}
}
