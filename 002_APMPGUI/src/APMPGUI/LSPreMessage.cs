/*
 * Watches the thread's window messages. When the custom message WM_USER + 1011 arrives, it asks
 * the WaitFrm to show itself normally and consumes the message. The constructor calls
 * TLSOwner_IncRef on a non-null owner pointer. Dispose balances that with TLSOwner_DecRef.
 */
using System;
using System.Windows.Forms;

namespace APMPGUI
{
    public class LSPreMessage : IMessageFilter, IDisposable
    {
        private unsafe TLSOwner* m_pLSOwner; //LSProgram持有指针变量，析构时要清零
        //--------------------------------------------------------------------
        private WaitFrm m_pOwner;

        //--------------------------------------------------------------------
        public unsafe LSPreMessage(TLSOwner* pLSOwner, WaitFrm pOwner)
        {
            m_pLSOwner = pLSOwner;
            // A null pointer is accepted and simply skips the reference counting.
            if (m_pLSOwner != null)
            {
                ff.TLSOwner_IncRef(m_pLSOwner);
            }
            //--------------------------------------------------------------------
            m_pOwner = pOwner;
        }
        //====================================================================
        private unsafe void ReleaseOwner()
        {
            if (m_pLSOwner != null)
            {
                ff.TLSOwner_DecRef(m_pLSOwner);
            }
            // Clearing the pointer makes later Dispose calls skip TLSOwner_DecRef, so one instance
            // never decrements the count twice.
            m_pLSOwner = null;
        }
        //====================================================================
        public bool PreFilterMessage(ref Message m)
        {
            const int WM_USER = 1024;
            //--------------------------------------------------------------------
            const int WM_LS_SELECTPRIORITY = (WM_USER + 1000 + 11);
            //--------------------------------------------------------------------
            bool result = false;
            // 1024 + 1000 + 11 = 2035 is the only message value acted on.
            if (m.Msg == WM_LS_SELECTPRIORITY)
            {
                // Returning true stops this message from being dispatched further. Every other
                // message returns false and passes through.
                result = true;
                m_pOwner.DoShowNormal();
            }
            return result;
        }

        //====================================================================
        protected virtual void Dispose(bool disposing)
        {
            // Only an explicit Dispose releases the pointer. No finalizer is declared, so an
            // undisposed instance keeps its reference.
            if (disposing)
            {
                ReleaseOwner();
            }
        }
        //--------------------------------------------------------------------
        #region IDisposable Members

        public void Dispose()
        {
            // 此代码添加的目的是正确实施可处置模式。
            // 不要更改此代码。请将清理代码放入 Dispose(bool disposing) 中，如上所示。
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
