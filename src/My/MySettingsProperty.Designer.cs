namespace IPBetrayer.My;

using System.ComponentModel.Design;
using System.Diagnostics;
using global::Microsoft.VisualBasic;

[global::Microsoft.VisualBasic.CompilerServices.StandardModule]
[DebuggerNonUserCode]
[HideModuleName]
internal sealed class MySettingsProperty
{
    [HelpKeyword("My.Settings")]
    internal static MySettings Settings => MySettings.Default;
}
