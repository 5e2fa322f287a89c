/*
 * Swallows window message 2035 and asks the owning dialog to show normally, while holding a
 * counted reference on a native owner that is taken at construction and released by Dispose.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace APMPGUI 
{
	public class LSMessageFilter : IMessageFilter, IDisposable
	{
		private GUIDlgSafe FOwner = null;
		private unsafe TLSOwner* m_pLSOwner = null;

		unsafe public LSMessageFilter(TLSOwner* pLSOwner, GUIDlgSafe aOwner)
		  : base()
		{
			m_pLSOwner = pLSOwner;
			if (m_pLSOwner != null)
				ff.TLSOwner_IncRef(m_pLSOwner);
			FOwner = aOwner;
		}
 
		private unsafe void ReleaseOwner()
		{
			if(m_pLSOwner != null)
				ff.TLSOwner_DecRef(m_pLSOwner);
			// Nulling the pointer makes repeated Dispose calls release the reference only once.
			m_pLSOwner = null;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool PreFilterMessage(ref Message m)
		{
			bool Result = false;
			if (m.Msg == 2035)
			{
				// True stops further dispatch of this message.
				Result = true;
			 	FOwner.DoShowNormal();
			}
			return Result;
		}

		public void Dispose()
		{ 
			Dispose(true);
			GC.SuppressFinalize(this);
		} 

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				ReleaseOwner();
			}
		}
	}
}
