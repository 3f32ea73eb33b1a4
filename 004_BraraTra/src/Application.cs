using System;

namespace BraraTra;

// Application-level events, such as Startup, Exit, and DispatcherUnhandledException
// can be handled in this file.
/// <summary>
/// Provides access to startup, exit and unhandled exception events for the 
/// application.
/// </summary>
public class Application : System.Windows.Application
{
    /// <summary>
    /// Initializes a new instance of the Application class.
    /// </summary>
    public Application() : base()
    {
    }
    /// <summary>
    /// Builds a new AssemblyInfo from the executing assembly on every read, so callers that need it
    /// repeatedly should keep one instance.
    /// </summary>
    internal Microsoft.VisualBasic.ApplicationServices.AssemblyInfo Info {
        [System.Diagnostics.DebuggerHidden()]
        get {
            return (new Microsoft.VisualBasic.ApplicationServices.AssemblyInfo(System.Reflection.Assembly.GetExecutingAssembly()));
        }
    }
    /// <summary>
    /// Only sets StartupUri, so the window named there is created and shown once Run starts the
    /// dispatcher.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    public void InitializeComponent() {
        this.StartupUri = new System.Uri("MSServiceWindow.xaml", System.UriKind.Relative);
    }
    /// <summary>
    /// This is the main entry point for your application. Creates and runs a new
    /// instance of your Application subclass using its InitializeComponent and Run methods.
    /// </summary>
    [STAThread()]
    [System.Diagnostics.DebuggerNonUserCode()]
    public static void Main()
    {
        // Main is the only place that creates the application; WPF allows one Application per
        // AppDomain, so a second instance would throw.
        var app = new BraraTra.Application();
        // StartupUri must be set before Run, or no startup window opens and the message loop runs
        // with nothing shown.
        app.InitializeComponent();
        app.Run();
    }
}
