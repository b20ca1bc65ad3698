/*
 * Sends a reminder to FormJXT's window from a worker thread and asserts that the popup exists once
 * the send returns. It then reads the popup's private title and content fields. Two reflection
 * helpers find the open TaskbarNotifier and read non-public fields.
 */
using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using IXLETOR.Business;
using IXLETOR.WinForm;
using Xunit;

namespace IXLETOR.Tests
{
    public class Win32Tests
    {
        /// <summary>
        /// Walks up the base types because GetField on a derived type does not return private
        /// fields declared in a base class. It throws MissingFieldException when no type in the
        /// chain has the field.
        /// </summary>
        static object Get(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (f != null) return f.GetValue(o);
            }
            throw new MissingFieldException(name);
        }

        /// <summary>
        /// Returns the first open TaskbarNotifier, or null if none is open.
        /// </summary>
        static Form Popup()
        {
            foreach (Form f in Application.OpenForms)
                if (f is TaskbarNotifier) return f;
            return null;
        }

        // The reminder thread sends each notice to the main window as MyThread.ThreadFunc does;
        // SendMessage returns only after FormJXT.DefWndProc has read the struct on the UI thread and
        // shown the popup.
        [Fact]
        public void ReminderMessageReachesTheMainWindowBeforeSendMessageReturns()
        {
            StartTests.ProgramFiles();
            for (Form old = Popup(); old != null; old = Popup()) old.Dispose();   // an earlier test's popup still hiding
            FormJXT main = new FormJXT();
            // Reading Handle creates the window, so the worker has a live target.
            IntPtr handle = main.Handle;
            MethodInfo send = typeof(FormJXT).GetMethod("SendMessage", BindingFlags.NonPublic | BindingFlags.Static);
            bool shownOnReturn = false;
            Thread sender = new Thread(() =>
            {
                FormJXT.SENDDATASTRUCT ds = new FormJXT.SENDDATASTRUCT();
                ds.dwData = (IntPtr)100;
                ds.lpData = "您当前短信剩余条数为：0条";
                // Counts bytes in the system default code page, plus one for the terminating null.
                ds.DataLength = System.Text.Encoding.Default.GetBytes(ds.lpData).Length + 1;
                send.Invoke(null, new object[] { handle, FormJXT.BALANCEMESSAGE, 100, ds });
                shownOnReturn = Popup() != null;
            });
            sender.Start();
            // The test thread owns the window, so it must pump messages or the blocked SendMessage
            // never completes.
            while (sender.IsAlive)
                Application.DoEvents();
            Form popup = Popup();
            try
            {
                Assert.True(shownOnReturn);
                Assert.Equal(Constant.BALANCESHORT, Get(popup, "titleText"));
                Assert.Equal("您当前短信剩余条数为：0条", Get(popup, "contentText"));
            }
            finally
            {
                if (popup != null) popup.Dispose();
                main.Dispose();
            }
        }
    }
}
