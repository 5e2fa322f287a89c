/*
 * Gives a Windows Forms message filter the standard dispose pattern for its two native pointers:
 * Dispose() calls Dispose(true), which frees each non-null pointer through Module1 and then nulls
 * it.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using APMP;
using APMPTools;
using APMPGUI2;
using System.IO.Ports;
using System.Security.Cryptography.X509Certificates;

public partial class LSMessageFilter : IMessageFilter, IDisposable
{
    private APMPGUI.GUIDlgCryptAby FOwner;

    private unsafe TLSStringList* m_pDropStringList;
    private unsafe TLSOwner* m_pLSOwner;

    private unsafe void ReleaseNativeObjects()
    {
        if (m_pDropStringList != null)
        {
            Module1.rhb(m_pDropStringList);
        }
        // Clearing the field means a repeated Dispose skips the release call instead of passing
        // the same pointer again.
        m_pDropStringList = null;
        if (m_pLSOwner != null)
        {
            Module1.rhh(m_pLSOwner);
        }
        m_pLSOwner = null;
    }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            // When disposing is false, nothing is released here.
            ReleaseNativeObjects();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
