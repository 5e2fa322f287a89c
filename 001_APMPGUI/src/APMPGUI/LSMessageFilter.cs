/*
 * Intercepts message 2035 from the application's message queue, consumes it and calls the owning
 * dialog's DoShowNormal; the TLSOwner pointer goes to TryRelease.Notification on construction and
 * to TryRelease.SilentRelease on disposal.
 */
using CL;
using System;
using System.Windows.Forms;

namespace APMPGUI
{
	public class LSMessageFilter : IMessageFilter, IDisposable
	{
		public unsafe LSMessageFilter(TLSOwner* pLSOwner, GUIDlgSafe aOwner)
		{
			this.m_pLSOwner = pLSOwner;
			if (pLSOwner != null)
			{
				TryRelease.Notification(pLSOwner);
			}
			this.FOwner = aOwner;
		}

		private unsafe void ReleaseOwner()
		{
			if (this.m_pLSOwner != null)
			{
				TryRelease.SilentRelease(this.m_pLSOwner);
			}
			// The pointer is cleared after release so that a second Dispose call skips the
			// release.
			this.m_pLSOwner = default(TLSOwner*);
		}

		public virtual bool PreFilterMessage(ref Message m)
		{
			bool result = false;
			if (m.Msg == 2035)
			{
				// Returning true stops the message from being dispatched any further.
				result = true;
				this.FOwner.DoShowNormal();
			}
			return result;
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.ReleaseOwner();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		private GUIDlgSafe FOwner;

		private unsafe TLSOwner* m_pLSOwner;
	}
}
