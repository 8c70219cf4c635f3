/*
 * Holds the main window's state: Windows message numbers for volume arrival and removal and for
 * closing or clicking another window, a command worker thread, two lists of services, a saved
 * offset, the delegate types and fields used to call back from worker code, the form's control
 * fields, and three user32 imports. The delegate fields start null and each must be assigned
 * before the worker that invokes it runs. By their signatures the imports fit together: FindWindow
 * or FindWindowEx yields a window handle, and SendMessage delivers a message number such as
 * WM_CLOSE to that handle.
 */
using Bunifu.Framework.UI;
using System;
using System.Collections.Generic;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;

namespace ZalleVio
{
    public partial class MainWindow : Form
    {
        /// <summary>
        /// 537 is 0x0219, the message Windows sends to top-level windows when the device
        /// configuration changes; its wParam carries an event code, compared against the two DBT_
        /// values below, and for those two events lParam points to a DEV_BROADCAST_HDR structure
        /// describing the device.
        /// </summary>
        private const int WM_DEVICECHANGE = 537;
        /// <summary>
        /// 0x8000: a device or medium has been inserted and is now available.
        /// </summary>
        private const int DBT_DEVICEARRIVAL = 32768;
        /// <summary>
        /// 0x8004: a device or medium has been fully removed; the query and pending-removal stages
        /// carry other codes, so matching only this one reacts after removal has finished.
        /// </summary>
        private const int DBT_DEVICEREMOVALCOMPLETE = 32772;
        /// <summary>
        /// Value of dbch_devicetype in DEV_BROADCAST_HDR when the device is a logical volume; the
        /// header can then be read as DEV_BROADCAST_VOLUME, whose unit mask has one bit per drive
        /// letter, bit 0 for A, so a mask of 0x4 means drive C and 0x14 means drives C and E.
        /// </summary>
        private const int DBT_DEVTYPVOLUME = 2;

        /// <summary>
        /// Sent with SendMessage, WM_CLOSE asks the target window to close as if its close box had
        /// been used; the target's window procedure handles it and may choose not to close.
        /// </summary>
        private const int WM_CLOSE = 0x0010;
        /// <summary>
        /// Decimal 245 is hexadecimal 0xF5; like WM_CLOSE it is an int, which matches the msg
        /// parameter of the SendMessage import.
        /// </summary>
        private const int BN_CLICKED = 245;

        /// <summary>
        /// DateTime is a struct, so this holds DateTime.MinValue until assigned, and anything
        /// reading it before a scan has started sees that default rather than null.
        /// </summary>
        private DateTime ScanStarted;

        /// <summary>
        /// Null means no command worker has been created yet; a Thread can be started only once,
        /// and a second Start throws ThreadStateException, so running another command needs a new
        /// Thread rather than restarting this one.
        /// </summary>
        private Thread commandWorkerThread = null;
        /// <summary>
        /// Stays null until filled, so reading Length or looping over it earlier throws
        /// NullReferenceException; a ServiceController caches values such as Status after first
        /// reading them, so Refresh is needed to see a current state.
        /// </summary>
        private ServiceController[] InstalledServices;
        private ServiceController[] FileSystemDrivers;

        /// <summary>
        /// Zero until set; a long so that positions beyond int.MaxValue, 2,147,483,647, still fit,
        /// for example 3,000,000,000.
        /// </summary>
        private long lastMaxOffset = 0;

        /// <summary>
        /// The delegate types come in two shapes, one string argument or none, so any method
        /// assigned must match one exactly; such delegates can be passed to Control.Invoke or
        /// BeginInvoke, which run them on the thread that created the form's handle, the only
        /// thread allowed to touch WinForms controls.
        /// </summary>
        private delegate void WorkerThreadLogDelegate(string fname);
        private delegate void WorkerThreadStatusDelegate();
        private delegate void WaitScanCompleteDelegate();
        private delegate void WorkerThreadCheckVersionDelegate();
        private delegate void CheckProtectionStatusDelegate();
        private delegate void GetLogTailDelegate(string fname);
        private delegate void CheckNewSparkVersionDelegate();
        /// <summary>
        /// Its parameter is named msg rather than fname; parameter names play no part in which
        /// methods can be assigned, only the single string parameter and void return do.
        /// </summary>
        private delegate void CommandDelegate(string msg);

        /// <summary>
        /// Static and readonly, so every MainWindow instance shares one logger; log4net names a
        /// logger obtained from a Type after that type's full name, here ZalleVio.MainWindow, which
        /// is the name logging configuration must use to set its level or output.
        /// </summary>
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(MainWindow));
        /// <summary>
        /// Null until assigned. Invoking one while it is still null throws, so each must be set
        /// before its worker starts. StatusDelegate is null again once its worker has stopped.
        /// </summary>
        private WorkerThreadLogDelegate LogDelegate = null;
        private WorkerThreadStatusDelegate StatusDelegate = null;
        private WaitScanCompleteDelegate ScanDelegate = null;
        private WaitFrstCompleteDelegate FrstDelegate = null;
        private WorkerThreadCheckVersionDelegate CheckVersionDelegate = null;

        /// <summary>
        /// Control fields from here to the end of the list are declared but not created here; each
        /// stays null until assigned, and code that touches one before then throws
        /// NullReferenceException.
        /// </summary>
        private System.Windows.Forms.Panel panelSidebar;
        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.Panel panelLogo;
        private Bunifu.Framework.UI.BunifuFlatButton FlatButtonLog;
        private Bunifu.Framework.UI.BunifuFlatButton FlatButtonProtectionStatus;
        private System.Windows.Forms.PictureBox Indicator;
        private System.Windows.Forms.Panel panelContainer;
        private QWhale.Syntax.Parser parserLog;
        private Bunifu.Framework.UI.BunifuImageButton ImageButtonMenu;
        /// <summary>
        /// The fully qualified type names keep apart same-named types from different Bunifu
        /// namespaces, as with the two transition types here and the two toggle switch types
        /// further down; the single using of Bunifu.Framework.UI would not resolve them.
        /// </summary>
        private BunifuAnimatorNS.BunifuTransition transitionSidebar;
        private Bunifu.UI.WinForms.BunifuPictureBox PictureBoxLogo;
        private Bunifu.UI.WinForms.BunifuTransition transitionLogo;
        private Bunifu.Framework.UI.BunifuFlatButton FlatButtonDetections;
        private Bunifu.Framework.UI.BunifuFlatButton FlatButtonScan;
        /// <summary>
        /// FileSystemWatcher raises its events on thread-pool threads unless its
        /// SynchronizingObject is set to a control, so a handler that updates controls must marshal
        /// onto the UI thread first.
        /// </summary>
        private System.IO.FileSystemWatcher fileSystemWatcher1;
        private System.Windows.Forms.OpenFileDialog openFileDialogScan;
        private Bunifu.Framework.UI.BunifuFlatButton FlatButtonDiagnostics;
        private QWhale.Syntax.Parser parserJSON;
        private Bunifu.Framework.UI.BunifuFlatButton FlatButtonSettings;
        private Bunifu.Framework.UI.BunifuFlatButton FlatButtonTestConnections;
        private Bunifu.Framework.UI.BunifuThinButton2 ThinButtonSearch;
        private Bunifu.Framework.UI.BunifuThinButton2 ThinButtonSaveAs;
        private Bunifu.Framework.UI.BunifuDragControl bunifuDragControl1;
        private Bunifu.Framework.UI.BunifuThinButton2 ThinButtonEmail;
        private System.Windows.Forms.Label labelVersion;
        private Bunifu.Framework.UI.BunifuFlatButton FlatButtonInstall;
        private Bunifu.Framework.UI.BunifuFlatButton FlatButtonVersions;
        private Bunifu.Framework.UI.BunifuFlatButton FlatButtonCommand;
        private QWhale.Syntax.Parser parserMBAELog;
        private QWhale.Syntax.Parser parserMBAMLog;
        private Bunifu.UI.WinForms.BunifuPages tabPagesMain;
        private System.Windows.Forms.TabPage tabPageProtectionStatus;
        private System.Windows.Forms.PictureBox PictureBoxProtectionEngineService;
        private System.Windows.Forms.PictureBox PictureBoxEndpointManagementService;
        private System.Windows.Forms.PictureBox pictureBoxConnectionState;
        private System.Windows.Forms.RichTextBox richTextBoxSA;
        private Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox TextBoxReboot;
        private Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox bunifuTextBoxStopWatch;
        private Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox TextBoxPolicy;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.PictureBox PictureBoxSuspiciousActivity;
        private System.Windows.Forms.PictureBox PictureBoxBehaviorProtection;
        private System.Windows.Forms.PictureBox PictureBoxRealtimeProtection;
        private System.Windows.Forms.PictureBox PictureBoxExploitProtection;
        private System.Windows.Forms.PictureBox PictureBoxWebProtection;
        private Bunifu.Framework.UI.BunifuSeparator bunifuSeparator1;
        private Bunifu.Framework.UI.BunifuSeparator bunifuSeparator3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label labelProtectionEngineService;
        private System.Windows.Forms.Label labelEndpointManagementService;
        /// <summary>
        /// Bunifu.ToggleSwitch.BunifuToggleSwitch differs from the
        /// Bunifu.UI.WinForms.BunifuToggleSwitch type of BunifuToggleSwitchAdminMode, so code
        /// written against one switch's members cannot assume the other has them.
        /// </summary>
        private Bunifu.ToggleSwitch.BunifuToggleSwitch SwitchProtectionEngineService;
        private Bunifu.ToggleSwitch.BunifuToggleSwitch SwitchEndpointManagementService;
        private Bunifu.Framework.UI.BunifuSeparator bunifuSeparator2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelSuspiciousActivity;
        private System.Windows.Forms.Label labelProtectionStatus;
        private System.Windows.Forms.Label labelBehaviorProtection;
        private System.Windows.Forms.Label labelExploitProtection;
        private System.Windows.Forms.Label labelRealtimeProtection;
        private System.Windows.Forms.Label labelWebProtection;
        private System.Windows.Forms.TabPage tabPageScan;
        private System.Windows.Forms.Label labelScanInProgress;
        private System.Windows.Forms.Label labelScan2;
        private System.Windows.Forms.Label labelScan1;
        private Bunifu.Framework.UI.BunifuSeparator bunifuSeparator5;
        private Bunifu.Framework.UI.BunifuSeparator bunifuSeparator4;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private Bunifu.Framework.UI.BunifuThinButton2 ThinButtonThreatScan;
        private Bunifu.Framework.UI.BunifuThinButton2 ThinButtonScanFull;
        private Bunifu.Framework.UI.BunifuThinButton2 ThinButtonScan;
        private Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox TextBoxFolder;
        private Bunifu.Framework.UI.BunifuThinButton2 ThinButtonSelect;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage tabPageDetections;
        private Bunifu.Framework.UI.BunifuThinButton2 ThinButtonRefreshDetection;
        private Bunifu.UI.WinForms.BunifuDataGridView DataGridViewDetections;
        private System.Windows.Forms.TabPage tabPagePolicy;
        private System.Windows.Forms.Label label4;
        private Bunifu.UI.WinForms.BunifuCheckBox CheckBoxWordWrap2;
        private QWhale.Editor.SyntaxEdit syntaxEditSettings;
        private System.Windows.Forms.TabPage tabPageConnectionTests;
        private System.Windows.Forms.Label labelPercent;
        private Bunifu.Framework.UI.BunifuProgressBar ProgressBarTestConnections;
        private Bunifu.UI.WinForms.BunifuDataGridView DataGridViewTestConnections;
        private Bunifu.Framework.UI.BunifuThinButton2 ThinButtonTestConnections;
        private System.Windows.Forms.TabPage tabPageLog;
        private QWhale.Editor.SyntaxEdit syntaxEditLog;
        private System.Windows.Forms.TabPage tabPageDiagnostics;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private Bunifu.Framework.UI.BunifuThinButton2 ThinButtonFrstEmail;
        private System.Windows.Forms.Label label17;
        private Bunifu.Framework.UI.BunifuThinButton2 ThinButtonFrst;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private Bunifu.Framework.UI.BunifuThinButton2 ThinButtonCollectAndEmail;
        private Bunifu.Framework.UI.BunifuThinButton2 ThinButtonCollect;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabPage tabPageInstall;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private Bunifu.Framework.UI.BunifuThinButton2 ThinButtonStandardUninstall;
        private Bunifu.Framework.UI.BunifuSeparator bunifuSeparator6;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label24;
        private Bunifu.Framework.UI.BunifuThinButton2 ThinButtonUninstall;
        private Bunifu.Framework.UI.BunifuThinButton2 ThinButtonInstall;
        private System.Windows.Forms.TabPage tabPageVersions;
        private Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox TextBoxVerMedrNetVersion;
        private Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox TextBoxVerFrcoreVersion;
        private Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox TextBoxVerPluginVersionEdr;
        private Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox TextBoxVerSdkVersion;
        private Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox TextBoxVerProtectionUpdate;
        private Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox TextBoxVerPluginVersionEP;
        private Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox TextBoxVerPluginVersionAM;
        private Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox TextBoxVerTrayVersion;
        private Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox TextBoxVerEngineVersion;
        private Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox TextBoxVerEndpointName;
        private Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox TextBoxVerCU;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label43;
        private Bunifu.Framework.UI.BunifuSeparator bunifuSeparator9;
        private Bunifu.Framework.UI.BunifuSeparator bunifuSeparator8;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label34;
        private Bunifu.Framework.UI.BunifuSeparator bunifuSeparator7;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label33;
        private Bunifu.Framework.UI.BunifuThinButton2 ThinButtonRefreshVersions;
        private Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox TextBoxVerProtectionUpdateDate;
        private System.Windows.Forms.Label label9;
        private Bunifu.UI.WinForms.BunifuFormDock bunifuFormDock1;
        private Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox TextBoxLastCleanScan;
        private Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox TextBoxVerProtectionUpdateDate2;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label48;
        private Bunifu.Framework.UI.BunifuSeparator bunifuSeparator10;
        /// <summary>
        /// An image column shows an Image in each cell instead of text, so values placed in its
        /// cells must be images rather than strings.
        /// </summary>
        private System.Windows.Forms.DataGridViewImageColumn Spinner;
        private System.Windows.Forms.DataGridViewTextBoxColumn Seq;
        private System.Windows.Forms.DataGridViewTextBoxColumn Service;
        private System.Windows.Forms.DataGridViewTextBoxColumn Port;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.DataGridViewTextBoxColumn ConnectionTestStatus;
        private Bunifu.UI.WinForms.BunifuDropdown ComboBoxSettings2;
        private QWhale.Syntax.XmlParser xmlParser1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label LabelStatusEA;
        private System.Windows.Forms.Label LabelStatusMBAM;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        /// <summary>
        /// This toggle switch comes from Bunifu.UI.WinForms, not from the Bunifu.ToggleSwitch
        /// namespace used by the two service switches above.
        /// </summary>
        private Bunifu.UI.WinForms.BunifuToggleSwitch BunifuToggleSwitchAdminMode;
        private System.Windows.Forms.Label label50;
        private Bunifu.Framework.UI.BunifuFlatButton FlatButtonHelp;
        private System.Windows.Forms.TabPage tabPageHelp;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProtectionEngine;
        private System.Windows.Forms.DataGridViewTextBoxColumn Timestamp;
        private System.Windows.Forms.DataGridViewTextBoxColumn ThreatName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ActionTaken;
        private System.Windows.Forms.DataGridViewTextBoxColumn ActionResult;
        private System.Windows.Forms.DataGridViewTextBoxColumn ObjectPath;
        private System.Windows.Forms.DataGridViewTextBoxColumn ObjectType;
        private System.Windows.Forms.DataGridViewTextBoxColumn MD5;
        private System.Windows.Forms.Panel panel1;
        private Bunifu.Framework.UI.BunifuFlatButton FlatButtonHelpRed;
        private Bunifu.Framework.UI.BunifuThinButton2 BunifuThinButtonUpgrade;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label52;
        private Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox TextBoxCurrentSparkVersion;
        private Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox TextBoxLatestSparkVersion;
        private Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox TextBoxDetectionCount;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label label54;
        private Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox TextBoxUninstallPassword;
        private Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox TextBoxMonitoring;
        private Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox TextBoxProtectionService;
        private Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox TextBoxAllowThreatScan;
        private System.Windows.Forms.PictureBox PictureBoxLock;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.PictureBox PictureBoxUninstallMsi;
        private System.Windows.Forms.PictureBox PictureBoxUninstallCleanup;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Label label47;
        private Bunifu.Framework.UI.BunifuThinButton2 ThinButtonRefresh;
        private System.Windows.Forms.Label labelDebug;
        private Bunifu.UI.WinForms.BunifuDropdown ComboBoxFilters;
        private System.Windows.Forms.Label labelFollowTail;
        private System.Windows.Forms.Label labelFormatJson;
        private Bunifu.UI.WinForms.BunifuCheckBox CheckBoxFormatJson;
        private Bunifu.UI.WinForms.BunifuCheckBox CheckBoxFollowTail;
        private System.Windows.Forms.Label labelFilter;
        private Bunifu.UI.WinForms.BunifuCheckBox CheckBoxError;
        private Bunifu.UI.WinForms.BunifuCheckBox CheckBoxWordWrap;
        private System.Windows.Forms.Label labelWordWrap;
        private System.Windows.Forms.Label labelShowError;
        private Bunifu.UI.WinForms.BunifuDropdown ComboBoxLogFile;
        private Bunifu.Framework.UI.BunifuThinButton2 ThinButtonLocate;
        private Bunifu.UI.WinForms.BunifuCheckBox CheckBoxDebug;
        /// <summary>
        /// A System.Windows.Forms.Timer raises Tick on the UI thread through the message loop, so
        /// its handler can update controls directly without Invoke, but a long-running handler
        /// holds up the whole window while it runs.
        /// </summary>
        private System.Windows.Forms.Timer timerDebugging;
        private Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox TextBoxDebuggingSince;
        private System.Windows.Forms.Label labelDebug2;
        private Bunifu.UI.WinForms.BunifuCheckBox CheckBoxDebug2;
        private System.Windows.Forms.Panel panel2;
        private Bunifu.UI.WinForms.BunifuDataGridView DataGridViewScans;
        private Bunifu.UI.WinForms.BunifuDropdown DropdownDetectionOrScan;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ScanTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn Duration;
        private System.Windows.Forms.DataGridViewTextBoxColumn Start;
        private System.Windows.Forms.DataGridViewTextBoxColumn End;
        private System.Windows.Forms.DataGridViewTextBoxColumn Initiated;
        private System.Windows.Forms.DataGridViewTextBoxColumn Result;
        private System.Windows.Forms.DataGridViewTextBoxColumn ThreatsFound;
        private System.Windows.Forms.DataGridViewTextBoxColumn ScanType;
        private System.Windows.Forms.DataGridViewTextBoxColumn PUP;
        private System.Windows.Forms.DataGridViewTextBoxColumn PUM;
        private System.Windows.Forms.DataGridViewTextBoxColumn Rootkit;
        private System.Windows.Forms.DataGridViewTextBoxColumn Memory;
        private System.Windows.Forms.TabPage tabPageCommand;
        private Bunifu.Framework.UI.BunifuThinButton2 ThinButtonRun;
        private Bunifu.UI.WinForms.BunifuDropdown DropdownCommand;
        private QWhale.Editor.SyntaxEdit syntaxEditCommandLog;
        private System.Windows.Forms.Label label56;

        /// <summary>
        /// Returns the handle of a top-level window whose class name and title both match, or 0
        /// when none does; passing null for either argument matches any value for it, and the
        /// search does not look at child windows.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("User32.dll")]
        public static extern int FindWindow(string lpClassName, string lpWindowName);

        /// <summary>
        /// Delivers msg to the window procedure of hWnd and does not return until that window has
        /// handled it, so a window that is busy or hung blocks the calling thread; CharSet.Auto
        /// binds to the Unicode SendMessageW on current Windows.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public static extern int SendMessage(int hWnd, int msg, int wParam, IntPtr lParam);

        /// <summary>
        /// Searches the children of parentHandle, or the top-level windows when it is IntPtr.Zero,
        /// starting after childAfter, or from the first child when that is IntPtr.Zero; IntPtr.Zero
        /// comes back when nothing matches, and SetLastError lets Marshal.GetLastWin32Error report
        /// why.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", SetLastError = true)]
        public static extern IntPtr FindWindowEx(IntPtr parentHandle, IntPtr childAfter, string className, string windowTitle);
    }
}
