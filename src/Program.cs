/*
 * Starts Windows Explorer on the configured assembly folder, guarded by a named mutex so that a
 * second copy started while one runs does nothing. Main sets the event-log name, takes the mutex
 * and passes the arguments to ShowAssemblies, logging any exception that escapes. With no
 * arguments, Explorer is launched and, if enabled, a polling loop finds the viewer's list control
 * and sends it one message per column. With the explore switch, two registry flags are kept on
 * while the launched Explorer runs and are then restored. Any other argument shows usage help.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Threading;
using System.Reflection;

namespace AssemblyCmdX
{
    static class Program
    {
        /// <summary>
        /// Switches are compared with args[0] after ToLower, so "/E" selects Explore as well as
        /// "/e".
        /// </summary>
        sealed class CmdSwitch
        {
            public const string Explore = "/e";
            public const string Help = "/?";
        }

        /// <summary>
        /// Milliseconds each polling pass sleeps before it looks for the viewer window.
        /// </summary>
        const int viewerResizeSleep = 100;

        /// <summary>
        /// Set once by Initialize; also used as the caption of every message box.
        /// </summary>
        static string assemblyName;

        [STAThread]
        static void Main(string[] args)
        {
            Mutex mutex = null;
            // assemblyName is the event source, so it is set before anything here can throw.
            Initialize();

            try
            {
                bool createdNew;
                // Asks for initial ownership of the named mutex; createdNew is true only when no
                // mutex of that name exists yet, so a second copy skips ShowAssemblies and exits.
                mutex = new Mutex(true, Properties.Settings.Default.MutexName, out createdNew);

                if (createdNew)
                {
                    ShowAssemblies(args);
                }
            }
            catch (Exception ex)
            {
                EventLog.WriteEntry(assemblyName, ex.ToString(), EventLogEntryType.Error);
            }
            finally
            {
                // mutex stays null if reading the setting or the constructor threw, and this check
                // keeps the finally block from throwing in turn.
                if (mutex != null) { mutex.Close(); }
            }
        }

        static void Initialize()
        {
            assemblyName = Assembly.GetExecutingAssembly().GetName().Name;
        }

        static void ShowAssemblies(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Both defaults contain %SystemRoot%; with SystemRoot set to C:\Windows the assembly
            // path becomes C:\Windows\assembly.
            string explorerPath = Environment.ExpandEnvironmentVariables(Properties.Settings.Default.ExplorerPath);
            string assemblyPath = Environment.ExpandEnvironmentVariables(Properties.Settings.Default.AssemblyPath);

            if (args.Length == 0)
            {
                // The started process is not awaited; the polling below is what waits for its
                // window.
                Process.Start(explorerPath, assemblyPath);

                if (Properties.Settings.Default.ViewerResizeColumns)
                {
                    Stopwatch sw = new Stopwatch();
                    sw.Start();

                    // Polls until the window chain is found or ViewerResizeDelay milliseconds
                    // pass; if the window never appears, the loop just ends and nothing else
                    // happens. DoEvents keeps this thread's message queue pumped during the wait.
                    while (sw.ElapsedMilliseconds < Properties.Settings.Default.ViewerResizeDelay)
                    {
                        Application.DoEvents();
                        Thread.Sleep(viewerResizeSleep);

                        // Each level must exist before the next lookup: the top-level window by
                        // title, then its child of the viewer class, then that child's control. A
                        // miss at any level retries on the next pass.
                        IntPtr hWnd = Win32.FindWindow(null, Properties.Settings.Default.AssemblyWindowTitle);
                        if (hWnd == IntPtr.Zero) { continue; }
                        hWnd = Win32.FindWindowEx(hWnd, IntPtr.Zero, Properties.Settings.Default.ViewerWindowClass, null);
                        if (hWnd == IntPtr.Zero) { continue; }
                        hWnd = Win32.FindWindowEx(hWnd, IntPtr.Zero, Properties.Settings.Default.ViewerControlClass, null);
                        if (hWnd == IntPtr.Zero) { continue; }

                        int n = 0;
                        int r = 1;

                        // Sends message 4126 with index n and -1 for n = 0, 1, 2, … and stops at
                        // the first reply other than 1; if indexes 0 to 3 reply 1 and index 4 does
                        // not, five messages are sent.
                        while (r == 1)
                        {
                            r = Win32.SendMessage(hWnd, 4126u, n, -1);
                            ++n;
                        }

                        // One pass that reaches the control is enough; the outer loop ends there.
                        break;
                    }

                    sw.Stop();
                }
            }
            else
            {
                // Only the first argument is read; any further arguments are ignored.
                switch (args[0].ToLower())
                {
                    case CmdSwitch.Explore:
                        {
                            bool cacheViewerDisable = false;
                            bool explorerSeparateProcess = false;
                            
                            // Each setting is changed only if it is currently off, and the flag
                            // records that. The finally block then turns back off only what this
                            // run turned on. A missing registry key throws inside the try: its
                            // message is shown, and what was already turned on is turned off again.
                            try
                            {
                                if (!CacheViewerDisable.Instance.Value) 
                                { 
                                    cacheViewerDisable = true;
                                    CacheViewerDisable.Instance.Value = true;
                                }

                                if (!ExplorerSeparateProcess.Instance.Value) 
                                { 
                                    explorerSeparateProcess = true;
                                    ExplorerSeparateProcess.Instance.Value = true;
                                }

                                // Explorer gets one argument that joins the switch and the path
                                // with a comma, e.g. /e,C:\Windows\assembly.
                                Process p = Process.Start(explorerPath, string.Format("{0},{1}", CmdSwitch.Explore, assemblyPath));
                                // Blocking here keeps both registry flags on until that Explorer
                                // process exits, and only then does the finally block run.
                                p.WaitForExit();
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message, assemblyName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            finally
                            {
                                if (explorerSeparateProcess) { ExplorerSeparateProcess.Instance.Value = false; }
                                if (cacheViewerDisable) { CacheViewerDisable.Instance.Value = false; }
                            }
                        }
                        break;

                    case CmdSwitch.Help:
                    // Any unknown switch falls through to the same usage message as /?.
                    default:
                        MessageBox.Show(Resources.UsageHelp, assemblyName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                }
            }
        }
    }
}
