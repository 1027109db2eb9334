using System.Runtime.InteropServices;
using System;

internal static class NativeMethods
{
    [DllImport("ole32.dll")]
    internal static extern int CoInitialize(IntPtr pvReserved);

    [DllImport("ole32.dll")]
    internal static extern void CoUninitialize();
}

public class TestWrapper : IDisposable
{
    public TestWrapper()
    {
    }

    private void ReleaseResources()
    {
    }

    public void Initialize()
    {
        NativeMethods.CoInitialize(IntPtr.Zero);
    }

    public void Uninitialize()
    {
        // Each successful Initialize must be matched by exactly one call here, made on the same
        // thread.
        NativeMethods.CoUninitialize();
    }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.ReleaseResources();
        }
    }

    public void Dispose()
    {
        // Disposing never uninitializes COM, so callers must call Uninitialize themselves.
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }
}
