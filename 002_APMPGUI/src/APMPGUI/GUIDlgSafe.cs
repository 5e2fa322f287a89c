/*
 * Form whose DoShowNormal shows it, restores it from minimized or maximized, then activates it.
 */
using System.Windows.Forms;

namespace APMPGUI
{
	public class GUIDlgSafe : Form
	{
		public GUIDlgSafe()
		{
			Text = "GUIDlgSafe";
		}

		public void DoShowNormal()
		{
			Show();
			WindowState = FormWindowState.Normal;
			Activate();
		}
	}
}
