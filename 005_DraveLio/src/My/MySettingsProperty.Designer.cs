namespace DraveLio.My;

[Microsoft.VisualBasic.HideModuleName()]
[System.Diagnostics.DebuggerNonUserCode()]
[Microsoft.VisualBasic.CompilerServices.StandardModule()]
internal static class MySettingsProperty
{
    [System.ComponentModel.Design.HelpKeyword("My.Settings")]
    internal static global::DraveLio.My.MySettings Settings
    {
        get
        {
            return global::DraveLio.My.MySettings.Default;
        }
    }
}
