/*
 * Brings the application's windows forward, closes its main form and ends its processes, using
 * Win32 calls through P/Invoke alongside the Process and Application.OpenForms APIs.
 * RunningInstance looks for a second process with the current process name, and
 * HandleRunningInstance restores and focuses a given process's main window; the two are meant to
 * be used together. activeSelf does the same restore-and-focus for the first process named "JXT".
 * The class holds no state of its own.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Windows.Forms;

namespace IXLETOR.Business
{
    public class progressOnly
    {
        [DllImport("User32.dll")]
        private static extern bool ShowWindowAsync(IntPtr hWnd, int cmdShow);
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern int ShowWindow(IntPtr hWnd, int nCmdShow);
        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);
        /// <summary>
        /// Passed as the show command to ShowWindow and ShowWindowAsync, where 1 asks for the
        /// window to be shown in its normal state.
        /// </summary>
        private const int WS_SHOWNORMAL = 1;

        /// <summary>
        /// 查询方式
        /// </summary>
        public class gotype
        {
            public const int none = 0;
            public const int shortseach = 1;
        }
        /// <summary>
        /// Returns the first process that shares the current process name but has a different Id,
        /// provided the path test below passes; otherwise returns null.
        /// </summary>
        public static Process RunningInstance()
        {
            Process current = Process.GetCurrentProcess();
            Process[] processes = Process.GetProcessesByName(current.ProcessName);
            foreach (Process process in processes)
            {

                if (process.Id != current.Id)
                {
                    if (Assembly.GetExecutingAssembly().Location.Replace("/", "\\") == current.MainModule.FileName)
                    {
                        // found the instance of our process
                        return process;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Restores the instance's main window and then brings it to the foreground. If the process
        /// has no main window, its MainWindowHandle is zero.
        /// </summary>
        public static void HandleRunningInstance(Process instance)
        {
            ShowWindowAsync(instance.MainWindowHandle, WS_SHOWNORMAL);
            ShowWindowAsync(instance.MainWindowHandle, WS_SHOWNORMAL);
            SetForegroundWindow(instance.MainWindowHandle);
        }

        /// <summary>
        /// Closes and disposes the last open form whose runtime type name is
        /// IXLETOR.WinForm.FormJXT. If no such form is open, mainFrm stays null and the exception
        /// from Close is swallowed by the empty catch.
        /// </summary>
        public static void ReLogin()
        {
            Form mainFrm = null;
            foreach (Form frm in Application.OpenForms)
            {
                if (frm.GetType().ToString() == "IXLETOR.WinForm.FormJXT")
                { 
                    mainFrm = frm;
                }
            }
            try
            {
                mainFrm.Close();
                mainFrm.Dispose();
            }
            catch (Exception)
            { 
            }
        }

        /// <summary>
        /// Kills every process that has the current process name, including the current process
        /// itself, so code after this call may never run.
        /// </summary>
        public static void killExit()
        {
            Process current = Process.GetCurrentProcess();
            Process[] processes = Process.GetProcessesByName(current.ProcessName);
            foreach (Process process in processes)
            {

                //kill myself
                process.Kill();

            }
        }

        /// <summary>
        /// Stops at the first process named "JXT" in enumeration order, so only one window is
        /// activated even when several such processes exist.
        /// </summary>
        public static void activeSelf()
        {
            foreach (Process thisproc in Process.GetProcesses())
            {
                if (thisproc.ProcessName == "JXT")
                {
                    ShowWindow(thisproc.MainWindowHandle, WS_SHOWNORMAL);
                    SetForegroundWindow(thisproc.MainWindowHandle);
                    return;
                }
            }
        }

    }
}
