namespace IPBetrayer;

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using global::Microsoft.VisualBasic.CompilerServices;

[DesignerGenerated]
public partial class frmMain : Form
{
    private IContainer components;

    [AccessedThroughProperty("cSystray")]
    private NotifyIcon _cSystray;

    [AccessedThroughProperty("bgw")] private BackgroundWorker _bgw;

    [AccessedThroughProperty("GroupBox1")] private GroupBox _GroupBox1;

    [AccessedThroughProperty("cmdClose")] private Button _cmdClose;

    [AccessedThroughProperty("cmdUpdateIP")]
    private Button _cmdUpdateIP;

    [AccessedThroughProperty("lblIP")] private Label _lblIP;

    [AccessedThroughProperty("StatusStrip1")]
    private StatusStrip _StatusStrip1;

    [AccessedThroughProperty("cmdCopy")] private Button _cmdCopy;

    [AccessedThroughProperty("tmrUpdate")] private Timer _tmrUpdate;
    [AccessedThroughProperty("mnuContext")]
    private ContextMenuStrip _mnuContext;

    [AccessedThroughProperty("mnuToClipboard")]
    private ToolStripMenuItem _mnuToClipboard;

    [AccessedThroughProperty("mnuDash")] private ToolStripSeparator _mnuDash;

    [AccessedThroughProperty("mnuExit")] private ToolStripMenuItem _mnuExit;

    private string response;

    private bool isInitialized;

    private const string DOWNLOAD_URL = "http://ip-lookup.example/tools/ip.php";

    public frmMain()
    {
        FormClosing += new FormClosingEventHandler(frmMain_FormClosing);
        Load += new EventHandler(frmMain_Load);
        Resize += new EventHandler(frmMain_Resize);
        isInitialized = false;
        InitializeComponent();
    }

    [DebuggerNonUserCode]
    protected override void Dispose(bool disposing)
    {
        try
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
        }
        finally
        {
            base.Dispose(disposing);
        }
    }

    [DebuggerStepThrough]
    private void InitializeComponent()
    {
        components = new Container();
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
        cSystray = new NotifyIcon(components);
        components.Add(cSystray);
        bgw = new BackgroundWorker();
        GroupBox1 = new GroupBox();
        cmdCopy = new Button();
        cmdClose = new Button();
        cmdUpdateIP = new Button();
        lblIP = new Label();
        StatusStrip1 = new StatusStrip();
        tmrUpdate = new Timer(components);
        mnuContext = new ContextMenuStrip(components);
        mnuToClipboard = new ToolStripMenuItem();
        mnuDash = new ToolStripSeparator();
        mnuExit = new ToolStripMenuItem();
        GroupBox1.SuspendLayout();
        mnuContext.SuspendLayout();
        SuspendLayout();
        cSystray.Icon = (System.Drawing.Icon)resources.GetObject("cSystray.Icon");
        cSystray.Text = "IP Address ...";
        cSystray.Visible = true;
        GroupBox1.Controls.Add(cmdCopy);
        GroupBox1.Controls.Add(cmdClose);
        GroupBox1.Controls.Add(cmdUpdateIP);
        GroupBox1.Controls.Add(lblIP);
        GroupBox1.Location = new System.Drawing.Point(12, 2);
        GroupBox1.Name = "GroupBox1";
        GroupBox1.Size = new System.Drawing.Size(426, 121);
        GroupBox1.TabIndex = 3;
        GroupBox1.TabStop = false;
        cmdCopy.Location = new System.Drawing.Point(153, 88);
        cmdCopy.Name = "cmdCopy";
        cmdCopy.Size = new System.Drawing.Size(85, 27);
        cmdCopy.TabIndex = 5;
        cmdCopy.Text = "Clipboard";
        cmdCopy.UseVisualStyleBackColor = true;
        cmdClose.Location = new System.Drawing.Point(335, 88);
        cmdClose.Name = "cmdClose";
        cmdClose.Size = new System.Drawing.Size(85, 27);
        cmdClose.TabIndex = 4;
        cmdClose.Text = "Hide To Tray";
        cmdClose.UseVisualStyleBackColor = true;
        cmdUpdateIP.Location = new System.Drawing.Point(244, 88);
        cmdUpdateIP.Name = "cmdUpdateIP";
        cmdUpdateIP.Size = new System.Drawing.Size(85, 27);
        cmdUpdateIP.TabIndex = 3;
        cmdUpdateIP.Text = "Update IP";
        cmdUpdateIP.UseVisualStyleBackColor = true;
        lblIP.AutoSize = true;
        lblIP.Font = new System.Drawing.Font("Microsoft Sans Serif", 26.25f,
            System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        lblIP.Location = new System.Drawing.Point(62, 25);
        lblIP.Name = "lblIP";
        lblIP.Size = new System.Drawing.Size(290, 39);
        lblIP.TabIndex = 1;
        lblIP.Text = "255.255.255.255";
        StatusStrip1.Location = new System.Drawing.Point(0, 130);
        StatusStrip1.Name = "StatusStrip1";
        StatusStrip1.Size = new System.Drawing.Size(448, 22);
        StatusStrip1.TabIndex = 4;
        StatusStrip1.Text = "StatusStrip1";
        tmrUpdate.Enabled = true;
        tmrUpdate.Interval = 60000;
        mnuContext.Items.AddRange(new ToolStripItem[]
        {
            mnuToClipboard,
            mnuDash,
            mnuExit
        });
        mnuContext.Name = "mnuContext";
        mnuContext.Size = new System.Drawing.Size(157, 54);
        mnuToClipboard.Name = "mnuToClipboard";
        mnuToClipboard.Size = new System.Drawing.Size(156, 22);
        mnuToClipboard.Text = "To Clipboard";
        mnuDash.Name = "mnuDash";
        mnuDash.Size = new System.Drawing.Size(153, 6);
        mnuExit.Name = "mnuExit";
        mnuExit.Size = new System.Drawing.Size(156, 22);
        mnuExit.Text = "Exit Application";
        AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(448, 152);
        Controls.Add(StatusStrip1);
        Controls.Add(GroupBox1);
        FormBorderStyle = FormBorderStyle.FixedSingle;
        Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
        Name = "frmMain";
        Text = "IP Betrayer";
        GroupBox1.ResumeLayout(false);
        GroupBox1.PerformLayout();
        mnuContext.ResumeLayout(false);
        ResumeLayout(false);
        PerformLayout();
    }

    internal virtual NotifyIcon cSystray
    {
        get => _cSystray;
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            MouseEventHandler systray_MouseClick = cSystray_MouseDoubleClick;
            MouseEventHandler systray_MouseDoubleClick = cSystray_MouseDoubleClick;
            MouseEventHandler systray_MouseDown = cSystray_MouseDown;
            if (_cSystray != null)
            {
                _cSystray.MouseClick -= systray_MouseClick;
                _cSystray.MouseDoubleClick -= systray_MouseDoubleClick;
                _cSystray.MouseDown -= systray_MouseDown;
            }

            _cSystray = value;
            if (_cSystray != null)
            {
                _cSystray.MouseClick += systray_MouseClick;
                _cSystray.MouseDoubleClick += systray_MouseDoubleClick;
                _cSystray.MouseDown += systray_MouseDown;
            }
        }
    }

    internal virtual BackgroundWorker bgw
    {
        get => _bgw;
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            RunWorkerCompletedEventHandler workerCompleted = bgw_RunWorkerCompleted;
            DoWorkEventHandler doWork = bgw_DoWork;
            if (_bgw != null)
            {
                _bgw.RunWorkerCompleted -= workerCompleted;
                _bgw.DoWork -= doWork;
            }

            _bgw = value;
            if (_bgw != null)
            {
                _bgw.RunWorkerCompleted += workerCompleted;
                _bgw.DoWork += doWork;
            }
        }
    }

    internal virtual GroupBox GroupBox1
    {
        get => _GroupBox1;
        [MethodImpl(MethodImplOptions.Synchronized)] set => _GroupBox1 = value;
    }

    internal virtual Button cmdClose
    {
        get => _cmdClose;
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler click = cmdClose_Click;
            if (_cmdClose != null)
            {
                _cmdClose.Click -= click;
            }

            _cmdClose = value;
            if (_cmdClose != null)
            {
                _cmdClose.Click += click;
            }
        }
    }

    internal virtual Button cmdUpdateIP
    {
        get => _cmdUpdateIP;
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler click = cmdUpdateIP_Click;
            if (_cmdUpdateIP != null)
            {
                _cmdUpdateIP.Click -= click;
            }

            _cmdUpdateIP = value;
            if (_cmdUpdateIP != null)
            {
                _cmdUpdateIP.Click += click;
            }
        }
    }

    internal virtual Label lblIP
    {
        get => _lblIP;
        [MethodImpl(MethodImplOptions.Synchronized)] set => _lblIP = value;
    }

    internal virtual StatusStrip StatusStrip1
    {
        get => _StatusStrip1;
        [MethodImpl(MethodImplOptions.Synchronized)] set => _StatusStrip1 = value;
    }

    internal virtual Button cmdCopy
    {
        get => _cmdCopy;
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler click = cmdCopy_Click;
            if (_cmdCopy != null)
            {
                _cmdCopy.Click -= click;
            }

            _cmdCopy = value;
            if (_cmdCopy != null)
            {
                _cmdCopy.Click += click;
            }
        }
    }

    internal virtual Timer tmrUpdate
    {
        get => _tmrUpdate;
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler tick = tmrUpdate_Tick;
            if (_tmrUpdate != null)
            {
                _tmrUpdate.Tick -= tick;
            }

            _tmrUpdate = value;
            if (_tmrUpdate != null)
            {
                _tmrUpdate.Tick += tick;
            }
        }
    }
    internal virtual ContextMenuStrip mnuContext
    {
        get => _mnuContext;
        [MethodImpl(MethodImplOptions.Synchronized)]
        set => _mnuContext = value;
    }

    internal virtual ToolStripMenuItem mnuToClipboard
    {
        get => _mnuToClipboard;
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler click = mnuToClipboard_Click;
            if (_mnuToClipboard != null)
            {
                _mnuToClipboard.Click -= click;
            }

            _mnuToClipboard = value;
            if (_mnuToClipboard != null)
            {
                _mnuToClipboard.Click += click;
            }
        }
    }

    internal virtual ToolStripSeparator mnuDash
    {
        get => _mnuDash;
        [MethodImpl(MethodImplOptions.Synchronized)]
        set => _mnuDash = value;
    }

    internal virtual ToolStripMenuItem mnuExit
    {
        get => _mnuExit;
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler click = mnuExit_Click;
            if (_mnuExit != null)
            {
                _mnuExit.Click -= click;
            }

            _mnuExit = value;
            if (_mnuExit != null)
            {
                _mnuExit.Click += click;
            }
        }
    }
}
