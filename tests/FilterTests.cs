using System;
using System.Windows.Forms;
using APMPGUI;
using Xunit;

unsafe delegate IMessageFilter MakeFilter(TLSOwner* pLSOwner);

public unsafe class FilterTests
{
	[Fact]
	public void LSMessageFilterShowsSafeDialogOn2035()
	{
		GUIDlgSafe dlgSafe = new GUIDlgSafe();
		Check(dlgSafe, p => new LSMessageFilter(p, dlgSafe));
	}

	[Fact]
	public void LSPreMessageShowsWaitFormOn2035()
	{
		WaitFrm waitFrm = new WaitFrm();
		Check(waitFrm, p => new LSPreMessage(p, waitFrm));
	}

	static void Check(Form form, MakeFilter make)
	{
		TLSOwner owner = new TLSOwner();
		// Not shown yet: with no window manager under Xvfb, only an unshown form keeps its minimized state.
		form.WindowState = FormWindowState.Minimized;
		IMessageFilter filter = make(&owner);
		Assert.Equal(1, owner.RefCount);

		Message other = Message.Create(IntPtr.Zero, 2036, IntPtr.Zero, IntPtr.Zero);
		Assert.False(filter.PreFilterMessage(ref other));
		Assert.Equal(FormWindowState.Minimized, form.WindowState);

		Message show = Message.Create(IntPtr.Zero, 2035, IntPtr.Zero, IntPtr.Zero);
		Assert.True(filter.PreFilterMessage(ref show));
		Assert.Equal(FormWindowState.Normal, form.WindowState);

		((IDisposable)filter).Dispose();
		Assert.Equal(0, owner.RefCount);
		((IDisposable)filter).Dispose();
		Assert.Equal(0, owner.RefCount);

		// A null owner is accepted, and Dispose then releases nothing.
		((IDisposable)make(null)).Dispose();
		form.Close();
	}
}
