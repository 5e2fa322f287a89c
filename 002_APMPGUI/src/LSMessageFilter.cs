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
      // Nulling the pointer makes a repeated Dispose skip the release call, so nothing is freed
      // twice.
      m_pDropStringList = null;

      if ( m_pLSOwner != null ) {
         Module1.sra( m_pLSOwner );
      }
      m_pLSOwner = null;

  }
  protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
  {
      // Native pointers are released only when A_0 is true.
      if ( A_0 ) {
         ReleaseNativeResources();
      }
  }
  public void Dispose()
  {
    Dispose( true );
    GC.SuppressFinalize( this );
  }

}
