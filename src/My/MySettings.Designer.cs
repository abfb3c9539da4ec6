namespace IPBetrayer.My;

using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;

[GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
[EditorBrowsable(EditorBrowsableState.Advanced)]
internal sealed class MySettings : ApplicationSettingsBase
{
    private static bool addedHandler;

    private static object addedHandlerLockObject = new object();

    private static MySettings defaultInstance =
        (MySettings)Synchronized(new MySettings());

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DebuggerNonUserCode]
    private static void AutoSaveSettings(object sender, EventArgs e)
    {
        if (MyProject.Application.SaveMySettingsOnExit)
        {
            MySettingsProperty.Settings.Save();
        }
    }

    public static MySettings Default
    {
        get
        {
            if (!addedHandler)
            {
                lock (addedHandlerLockObject)
                {
                    if (!addedHandler)
                    {
                        MyProject.Application.Shutdown +=
                            AutoSaveSettings;
                        addedHandler = true;
                    }
                }
            }

            return defaultInstance;
        }
    }
}
