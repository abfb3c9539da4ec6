/*
 * Creates one shared Computer and one MyApplication on first access and returns that same instance
 * afterwards. Main starts the program through Application, so it runs on this cached instance.
 */
namespace IPBetrayer.My;

using System.ComponentModel.Design;
using System.Diagnostics;
using global::Microsoft.VisualBasic;
using global::Microsoft.VisualBasic.CompilerServices;
using global::Microsoft.VisualBasic.Devices;

[StandardModule]
[DebuggerNonUserCode]
[HideModuleName]
internal sealed class MyProject
{
    private static Computer computer;

    private static MyApplication application;

    [HelpKeyword("My.Computer")]
    internal static Computer Computer => computer ??= new Computer();

    [HelpKeyword("My.Application")]
    internal static MyApplication Application => application ??= new MyApplication();
}
