namespace DraveLio.My;

using System.ComponentModel;
using System.Diagnostics;
using System.CodeDom.Compiler;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

[EditorBrowsable(EditorBrowsableState.Never), GeneratedCode("MyTemplate", "8.0.0.0")]
internal class MyComputer : Microsoft.VisualBasic.Devices.Computer
{
    [DebuggerHidden(), EditorBrowsable(EditorBrowsableState.Never)]
    public MyComputer()
    {
    }
}
