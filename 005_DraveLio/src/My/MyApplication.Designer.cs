namespace DraveLio.My;

using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;

/// <remarks>
/// The base class for the DraveLio application.
/// </remarks>
[EditorBrowsable(EditorBrowsableState.Never)]
[GeneratedCode("MyTemplate", "8.0.0.0")]
internal class MyApplication : Microsoft.VisualBasic.ApplicationServices.ApplicationBase
{
    [DebuggerNonUserCode()]
    public MyApplication()
    {
    }
}
