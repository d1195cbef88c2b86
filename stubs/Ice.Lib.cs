// Stand-in for the host framework's general services (Ice.Lib, Ice.Core, Ice.Lib.Searches):
// message boxes, strings, images, tracing, the session and the search options.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Ice.Lib
{
    /// <summary>
    /// Message boxes. A test may set Answer to reply in place of a person; every message shown
    /// is kept in Shown.
    /// </summary>
    public static class EpiMessageBox
    {
        public static Func<string, MessageBoxButtons, DialogResult> Answer;
        public static readonly List<string> Shown = new List<string>();

        public static DialogResult Show(string text)
        {
            return Show(text, "", MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            Shown.Add(text);
            if (Answer != null) return Answer(text, buttons);
            return MessageBox.Show(text, caption, buttons, icon);
        }

        public static DialogResult ShowLocale(string key, string captionKey, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(Ice.Lib.Framework.EpiString.GetString(key), Ice.Lib.Framework.EpiString.GetString(captionKey), buttons, icon);
        }
    }

    public static class EpiUIImages
    {
        /// <summary>A blank placeholder stands in for every named image.</summary>
        public static Image GetImage(string name)
        {
            return new Bitmap(16, 16);
        }
    }

    public static class TraceProvider
    {
        public static void TraceCatchException(Exception ex)
        {
            System.Diagnostics.Trace.WriteLine(ex.ToString());
        }
    }
}

namespace Ice.Core
{
    /// <summary>The signed-in session. No licence is owned here, so ModuleLicensed always answers no.</summary>
    public class Session
    {
        public bool ModuleLicensed(Erp.License.ErpLicensableModules module)
        {
            return false;
        }
    }
}

namespace Ice.Lib.Searches
{
    public enum SearchMode { ShowDialog, AutoSearch }
    public enum DataSetMode { RowsDataSet, ListDataSet }

    public class SearchOptions
    {
        public SearchOptions(SearchMode mode) { this.Mode = mode; }
        public SearchMode Mode { get; private set; }
        public DataSetMode DataSetMode { get; set; }
    }
}
