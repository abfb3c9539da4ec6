/*
 * Runs the tray form end to end. A fixture starts a Python HTTP script on a local port, and the
 * tests use that port as the web proxy. One static STA thread runs every test body queued by Run.
 * Each body gets a fresh frmMain, counts lookups through the background worker's DoWork, and pumps
 * messages until the lookup ends. Private handlers are called through reflection, and the tests
 * check visibility, tray text, clipboard and lookup counts.
 */
namespace IPBetrayer.Tests;

using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

// Starts the stand-in for the lookup service from stubs/; the tests reach it as the HTTP proxy.
public sealed class StubService : IDisposable
{
    /// <summary>
    /// Starts at field initialization, before the constructor polls. The script path comes from
    /// this source file, and the port is passed as its argument.
    /// </summary>
    private readonly Process process = Process.Start(new ProcessStartInfo("python3",
        $"\"{Script()}\" {FormTests.Port}") { UseShellExecute = false });

    public StubService()
    {
        // Tries up to 100 times, 50 ms apart, which is about 5 seconds. If the port never accepts
        // a connection, the constructor still returns and the tests fail later.
        for (var i = 0; i < 100; i++)
        {
            try
            {
                new TcpClient("127.0.0.1", FormTests.Port).Close();
                return;
            }
            catch (SocketException)
            {
                Thread.Sleep(50);
            }
        }
    }

    /// <summary>
    /// CallerFilePath supplies this file's compile-time path, so the script is found next to the
    /// tests whatever the working directory.
    /// </summary>
    private static string Script([CallerFilePath] string here = "") =>
        Path.Combine(Path.GetDirectoryName(here), "..", "stubs", "ip_service.py");

    /// <summary>
    /// Ends the script once xUnit disposes the fixture after the class's tests.
    /// </summary>
    public void Dispose() => process.Kill();
}

// One STA thread, as the program's UI thread, runs every test: Mono's
// WindowsFormsSynchronizationContext hands the lookup's completion to the first thread that made
// one. Each test starts frmMain there as My.MyApplication does: a new form, shown, so that its
// Load runs.
public sealed class FormTests : IClassFixture<StubService>
{
    public const int Port = 8765;

    /// <summary>
    /// Static, so every test instance feeds the same single UI thread.
    /// </summary>
    private static readonly BlockingCollection<Action> Work = new();

    private frmMain form;

    private int lookups;

    /// <summary>
    /// Runs once per process, so only one UI thread is ever started.
    /// </summary>
    static FormTests()
    {
        var thread = new Thread(() =>
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            // Blocks waiting for work and never ends, because nothing calls CompleteAdding.
            // IsBackground keeps it from holding the process open.
            foreach (var test in Work.GetConsumingEnumerable())
            {
                test();
            }
        }) { IsBackground = true };
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
    }

    private void Run(Action test)
    {
        var done = new TaskCompletionSource<bool>();
        Work.Add(() =>
        {
            try
            {
                // Set on every test because LookupShowsTheAddressOrNA changes it to a dead port.
                WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", Port);
                using (form = new frmMain())
                {
                    // Attached before Show so the lookup started by Load is counted. Interlocked
                    // is used because DoWork runs on a worker thread.
                    form.bgw.DoWork += (_, _) => Interlocked.Increment(ref lookups);
                    form.Show();
                    test();
                }

                done.SetResult(true);
            }
            catch (Exception e)
            {
                done.SetException(e);
            }
        });
        // Blocks the xUnit thread until the body finishes and rethrows any failure there.
        done.Task.GetAwaiter().GetResult();
    }

    private void Pump(Func<bool> done)
    {
        // Up to 500 rounds of DoEvents and a 10 ms sleep, about 5 seconds. DoEvents lets the
        // worker's completion and the handlers run on this thread.
        for (var i = 0; i < 500 && !done(); i++)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }

        Assert.True(done());
    }

    // Waits for the lookup to end and for the first tick to have set the 60000 ms interval.
    private void Settle() => Pump(() => !form.bgw.IsBusy && form.tmrUpdate.Interval == 60000);

    private void ShowWindow()
    {
        form.Show();
        form.WindowState = FormWindowState.Normal;
    }

    private static void Raise(object target, string method, params object[] args) =>
        target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(target, args);

    /// <summary>
    /// Calls the handler directly, so tests do not wait 60 seconds for the timer.
    /// </summary>
    private void Tick() => Raise(form, "tmrUpdate_Tick", form.tmrUpdate, EventArgs.Empty);

    [Fact]
    public void StartHidesToTrayAndLooksUpAtOnce() => Run(() =>
    {
        Assert.True(form.bgw.IsBusy);
        Settle();
        Assert.False(form.Visible);
        Assert.True(form.cSystray.Visible);
        Assert.Same(form.mnuContext, form.cSystray.ContextMenuStrip);
        Assert.Equal(1, lookups);
    });

    [Fact]
    public void LookupShowsTheAddressOrNA() => Run(() =>
    {
        Settle();
        Assert.Equal("127.0.0.1", form.lblIP.Text);
        Assert.Equal("Current IP is: 127.0.0.1", form.cSystray.Text);
        // Nothing listens on Port + 1, so the next lookup fails and the form should show N/A.
        WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", Port + 1);
        ShowWindow();
        form.cmdUpdateIP.PerformClick();
        Settle();
        Assert.Equal("N/A", form.lblIP.Text);
        Assert.Equal("N/A", form.cSystray.Text);
    });

    [Fact]
    public void UpdateIPLooksUpOnceAndDropsAClickWhileBusy() => Run(() =>
    {
        Settle();
        ShowWindow();
        form.cmdUpdateIP.PerformClick();
        // The second click comes while the worker is busy and must be dropped. The count is then 1
        // from Load plus 1, giving 2.
        form.cmdUpdateIP.PerformClick();
        Settle();
        Assert.Equal(2, lookups);
    });

    [Fact]
    public void TimerHidesOnItsFirstTickAndLooksUpOnEveryFifth() => Run(() =>
    {
        Settle();
        ShowWindow();
        // Setting the interval to 1 makes the 60000 check after the next Tick prove that the tick
        // reset it.
        form.tmrUpdate.Interval = 1;
        Tick();
        Assert.False(form.Visible);
        Assert.Equal(60000, form.tmrUpdate.Interval);
        // Counting the tick Settle waited for, these calls are the third and fourth ticks, and
        // neither starts a lookup. The next call is the fifth tick and does.
        Tick();
        Tick();
        Assert.False(form.bgw.IsBusy);
        Tick();
        Assert.True(form.bgw.IsBusy);
        Settle();
    });

    [Fact]
    public void CopyPutsTheAddressOnTheClipboard() => Run(() =>
    {
        Settle();
        ShowWindow();
        // Seeds the clipboard so a pass shows the copy really wrote the address.
        Clipboard.SetText("-");
        form.cmdCopy.PerformClick();
        Assert.Equal("127.0.0.1", Clipboard.GetText());
        Clipboard.SetText("-");
        form.mnuToClipboard.PerformClick();
        Assert.Equal("127.0.0.1", Clipboard.GetText());
    });

    [Fact]
    public void HideToTrayHidesTheWindow() => Run(() =>
    {
        Settle();
        ShowWindow();
        form.cmdClose.PerformClick();
        Assert.False(form.Visible);
    });

    [Fact]
    public void TrayIconLeftClickOrDoubleClickShowsTheWindow() => Run(() =>
    {
        Settle();
        // A middle click must leave the form hidden. WindowState stays Normal in every case.
        foreach (var (raise, button, shown) in new[]
                 {
                     ("OnMouseClick", MouseButtons.Left, true),
                     ("OnMouseDoubleClick", MouseButtons.Left, true),
                     ("OnMouseClick", MouseButtons.Middle, false)
                 })
        {
            form.Hide();
            Raise(form.cSystray, raise, new MouseEventArgs(button, 1, 0, 0, 0));
            Assert.Equal(shown, form.Visible);
            Assert.Equal(FormWindowState.Normal, form.WindowState);
        }
    });

    [Fact]
    public void ClosingHidesTheWindow() => Run(() =>
    {
        Settle();
        ShowWindow();
        // Close must turn into a hide, leaving the form undisposed until the using block in Run
        // disposes it.
        form.Close();
        Assert.False(form.Visible);
        Assert.False(form.IsDisposed);
    });

    [Fact]
    public void ExitClosesTheFormAndTheTrayIcon() => Run(() =>
    {
        Settle();
        var iconDisposed = false;
        form.cSystray.Disposed += (_, _) => iconDisposed = true;
        // Exit must dispose both the form and the tray icon, not just hide them.
        form.mnuExit.PerformClick();
        Assert.True(form.IsDisposed);
        Assert.True(iconDisposed);
    });
}
