/*
 * Keeps a tray-resident window that shows the address text returned by a web lookup. performUpdate
 * starts the background worker: DoWork downloads the text into the shared response field, and
 * RunWorkerCompleted copies it into the label and tray tooltip. A response of "-1" marks a failed
 * download. The timer triggers a refresh every fifth tick, and user closes, minimizing and the
 * hide button hide the window instead of ending the program.
 */
namespace IPBetrayer;

using System;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using global::Microsoft.VisualBasic.CompilerServices;

public partial class frmMain
{
    private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
    {
        // Only user closes are cancelled, so Application.Exit and system shutdown still close the
        // form.
        if (e.CloseReason == CloseReason.UserClosing)
        {
            Hide();
            e.Cancel = true;
        }
    }

    private void frmMain_Load(object? sender, EventArgs e)
    {
        WindowState = FormWindowState.Minimized;
        cSystray.Visible = true;
        cSystray.ContextMenuStrip = mnuContext;
        // An interval of 1 marks the first tick, which switches to the 60-second period and hides
        // the form.
        tmrUpdate.Interval = 1;
        lblIP.Text = "";
        performUpdate();
    }

    private void cmdUpdateIP_Click(object? sender, EventArgs e)
    {
        performUpdate();
    }

    private void performUpdate()
    {
        // A request made while a download is running is dropped, not queued, because
        // RunWorkerAsync throws on a busy worker.
        if (!bgw.IsBusy)
        {
            Cursor = Cursors.WaitCursor;
            // Pre-set so that a download that fails shows "N/A".
            response = "-1";
            bgw.RunWorkerAsync();
        }
    }

    private void bgw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        Cursor = Cursors.Default;
        if (response == "-1")
        {
            cSystray.Text = "N/A";
            lblIP.Text = "N/A";
        }
        else
        {
            lblIP.Text = response;
            cSystray.Text = "Current IP is: " + response;
        }
    }

    private void bgw_DoWork(object sender, DoWorkEventArgs e)
    {
        try
        {
            using var client = new WebClient();
            response = client.DownloadString(DOWNLOAD_URL);
        }
        catch (Exception ex1)
        {
            ProjectData.SetProjectError(ex1);
            response = "-1";
            ProjectData.ClearProjectError();
        }
    }

    private void cmdCopy_Click(object? sender, EventArgs e)
    {
        My.MyProject.Computer.Clipboard.SetText(lblIP.Text);
    }

    private object tickCount = 0;

    private void tmrUpdate_Tick(object sender, EventArgs e)
    {
        if (tmrUpdate.Interval == 1)
        {
            tmrUpdate.Interval = 60000;
            Hide();
        }

        // With a 60000 ms interval, five ticks give a refresh about every five minutes. The first
        // 1 ms tick also counts toward the five.
        tickCount = Operators.AddObject(tickCount, 1);
        if (Operators.ConditionalCompareObjectEqual(tickCount, 5, false))
        {
            tickCount = 0;
            performUpdate();
        }
    }

    private void cmdClose_Click(object? sender, EventArgs e)
    {
        Hide();
    }

    private void cSystray_MouseDoubleClick(object? sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Left)
        {
            Show();
            WindowState = FormWindowState.Normal;
        }
    }

    private void frmMain_Resize(object? sender, EventArgs e)
    {
        // The first Resize hides the form even when it is not minimized, and sets isInitialized.
        if (WindowState == FormWindowState.Minimized | !isInitialized)
        {
            isInitialized = true;
            Hide();
        }
    }

    private void mnuExit_Click(object? sender, EventArgs e)
    {
        Application.Exit();
    }

    private void mnuToClipboard_Click(object? sender, EventArgs e)
    {
        My.MyProject.Computer.Clipboard.SetText(lblIP.Text);
    }

    private void cSystray_MouseDown(object sender, MouseEventArgs e)
    {
        if (e.Button == (MouseButtons)2)
        {
            mnuContext.Show(this, new Point(e.X, e.Y));
        }
    }
}
