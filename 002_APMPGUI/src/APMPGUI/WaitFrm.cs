/*
 * Wait form that Main shows and then closes once GUIDlgSafe is shown; DoShowNormal restores and
 * activates it.
 */
using System.Windows.Forms;

namespace APMPGUI
{
	public class WaitFrm : Form
	{
		public WaitFrm()
		{
			Text = "WaitFrm";
		}

		public void DoShowNormal()
		{
			Show();
			WindowState = FormWindowState.Normal;
			Activate();
		}
	}
}
