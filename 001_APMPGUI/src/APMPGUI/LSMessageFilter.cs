using CL;
using System;
using System.Windows.Forms;

namespace APMPGUI
{
	public class LSMessageFilter : IMessageFilter, IDisposable
	{
		public unsafe LSMessageFilter(TLSOwner* pLSOwner, GUIDlgSafe aOwner)
		{
			TLSOwner* pLSOwner2 = this.m_pLSOwner = pLSOwner;
			bool flag = pLSOwner2 != null;
			if (flag)
			{
				TryRelease.Notification(pLSOwner2);
			}
			this.FOwner = aOwner;
		}

		private unsafe void ReleaseOwner()
		{
			bool flag = this.m_pLSOwner != null;
			if (flag)
			{
				TryRelease.SilentRelease(this.m_pLSOwner);
			}
			// Clearing the pointer makes a repeated Dispose skip the release.
			this.m_pLSOwner = default(TLSOwner*);
		}

		public virtual bool PreFilterMessage(ref Message m)
		{
			bool result = false;
			// Returning true swallows this message so no control receives it; every other message
			// passes through unchanged.
			bool flag = m.Msg == 2035;
			if (flag)
			{
				result = true;
				this.FOwner.DoShowNormal();
			}
			return result;
		}

		protected virtual void Dispose(bool disposing)
		{
			bool flag = disposing;
			if (flag)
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
