/*
 * Implements INativePlugin on Windows: shows a modal OK message box and reports whether the caller
 * runs on managed thread 1.
 */
using System.Windows.Forms;
using System.Threading;

namespace meltenex.pep.stdlib
{
    public class NativePluginImpl : INativePlugin
    {
        public void ShowMessage(string message, string title = null)
        {
            // Only a null title gets the default caption; an empty title is passed through
            // unchanged.
            MessageBox.Show(message, title ?? "StdLib Message", MessageBoxButtons.OK);
        }

        public bool IsMainThread()
        {
            // Compares only the managed thread ID against 1.
            return Thread.CurrentThread.ManagedThreadId == 1;
        }
    }
}
