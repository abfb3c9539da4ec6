namespace IPBetrayer.My;

using System;
using System.Diagnostics;
using global::Microsoft.VisualBasic.ApplicationServices;

internal class MyApplication : WindowsFormsApplicationBase
{
    [STAThread]
    internal static void Main(string[] args)
    {
        MyProject.Application.Run(args);
    }

    [DebuggerStepThrough]
    protected override void OnCreateMainForm()
    {
        MainForm = new frmMain();
    }
}
