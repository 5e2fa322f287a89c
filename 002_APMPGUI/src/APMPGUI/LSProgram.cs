using System;
using System.Windows.Forms;

namespace APMPGUI
{
	static class LSProgram
	{
		[STAThread]
		static unsafe void Main()
		{
			// The native owner lives in Main's frame for the program's life; both filters hold it.
			TLSOwner owner = new TLSOwner();
			TLSOwner* pLSOwner = &owner;

			WaitFrm waitFrm = new WaitFrm();
			LSPreMessage preMessage = new LSPreMessage(pLSOwner, waitFrm);
			Application.AddMessageFilter(preMessage);
			waitFrm.Show();

			GUIDlgSafe dlgSafe = new GUIDlgSafe();
			dlgSafe.Shown += delegate
			{
				Application.RemoveMessageFilter(preMessage);
				preMessage.Dispose();
				waitFrm.Close();
			};
			using (LSMessageFilter filter = new LSMessageFilter(pLSOwner, dlgSafe))
			{
				Application.AddMessageFilter(filter);
				Application.Run(dlgSafe);
			}
		}
	}
}
