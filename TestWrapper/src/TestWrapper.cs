using System.Runtime.InteropServices;
using System;
using IXVATRA;
using Microsoft.VisualBasic;

internal static class NativeMethods
{
    [DllImport("ole32.dll")]
    internal static extern int CoInitialize(IntPtr pvReserved);

    [DllImport("ole32.dll")]
    internal static extern void CoUninitialize();
}

public class TestWrapper : IDisposable
{
    // The engine's shared expression context that the queries run in
    private ISharedExpressionContext m_sec;
    // The successful Initialize calls that Uninitialize has not matched yet
    private int m_comInitCount;

    public TestWrapper()
    {
    }

    private void ReleaseResources()
    {
    }

    public void Initialize()
    {
        if (NativeMethods.CoInitialize(IntPtr.Zero) >= 0)
        {
            m_comInitCount++;
        }
    }

    public void Uninitialize()
    {
        // Each successful Initialize must be matched by exactly one call here, made on the same
        // thread. After an Initialize that failed, for instance on a thread already in another
        // apartment, this call does nothing.
        if (m_comInitCount > 0)
        {
            m_comInitCount--;
            NativeMethods.CoUninitialize();
        }
    }

    /// <summary>
    /// Starts a new, empty shared expression context of the engine; the queries that follow run in
    /// it.
    /// </summary>
    public void CreateSharedExpressionContext()
    {
        m_sec = (ISharedExpressionContext)Interaction.CreateObject("IXVATRA.SharedExpressionContext");
    }

    /// <summary>
    /// Runs a query in the shared expression context and returns its result. A query that the
    /// engine fails returns an empty string and leaves the context as it was, so that a failed
    /// assignment leaves its variable empty.
    /// </summary>
    public string ExecuteQueryInSEC(string query)
    {
        try
        {
            return m_sec.Execute(query);
        }
        catch (COMException)
        {
            return string.Empty;
        }
    }

    /// <summary>
    /// Loads an engine project, attaches it to the shared expression context and runs it there.
    /// An abort of the engine throws with the engine's text.
    /// </summary>
    public void RunProjectInSEC(string projectFile)
    {
        IProject project = (IProject)Interaction.CreateObject("IXVATRA.Project");
        project.Load(projectFile);
        m_sec.AttachProject((Project)project);
        project.Run(true);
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
