/*
 * Holds two native pointers for a message filter owned by a GUIDlgCryptAby dialog and frees them
 * through the dispose pattern: the string list goes to Module1.squ, and the owner's reference
 * count is decremented.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

public class LSMessageFilter : IMessageFilter, IDisposable {
  private APMPGUI.GUIDlgCryptAby FOwner;
  private unsafe TLSStringList* m_pDropStringList;
  private unsafe TLSOwner* m_pLSOwner;

  private unsafe void ReleaseNativeResources()
  {

      if ( m_pDropStringList != null ) {
         Module1.squ( m_pDropStringList );
      }
      // Nulling each pointer makes a repeated Dispose skip the release instead of freeing it
      // twice.
      m_pDropStringList = null;

      if ( m_pLSOwner != null ) {
         APMPGUI.ff.TLSOwner_DecRef( m_pLSOwner );
      }
      m_pLSOwner = null;

  }
  protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
      // Native pointers are released only when disposing is true.
      if ( disposing ) {
         ReleaseNativeResources();
      }
  }
  public void Dispose()
  {
    Dispose( true );
    // Native cleanup is already done, so the runtime need not finalize this object.
    GC.SuppressFinalize( this );
  }

}
