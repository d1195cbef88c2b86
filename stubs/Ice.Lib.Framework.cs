// Stand-in for the host framework (Ice.Lib.Framework): the launch, the transaction with its data
// views, the base form and panels, and the exceptions and strings the entry uses. The controls
// are in EpiControls.cs and the row rules in Ice.Lib.ExtendedProps.cs.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Ice.Lib.ExtendedProps;

namespace Ice.Lib.Framework
{
    public class UIException : Exception
    {
        public UIException() { }
        public UIException(string message) : base(message) { }
    }

    public static class EpiString
    {
        /// <summary>No string table is here: the key is given back.</summary>
        public static string GetString(string key) { return key; }
    }

    public static class ExceptionBox
    {
        public static void Show(Exception ex)
        {
            Ice.Lib.EpiMessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    public class Win2WebArgs { }

    public interface IEpiTransaction { }

    public enum TransactionEvent { None, EditBeginDataEntry, EditRowDelete, EditCommittedDelete, EditRowRejected, EditBeginRefresh, EditRowRefresh, EditSearch, EditSaveChanges }

    public delegate void EpiRowChanging(EpiRowChangingArgs args);
    public delegate void EpiRowChanged(EpiRowChangedArgs args);
    public delegate void EpiViewNotification(EpiDataView view, EpiNotifyArgs args);
    public delegate void EpiViewChanging(EpiViewChangingArgs args);

    public class EpiRowChangingArgs { }
    public class EpiRowChangedArgs { }

    public class EpiViewChangingArgs
    {
        public EpiViewChangingArgs(EpiDataView currentView) { this.CurrentView = currentView; }
        public EpiDataView CurrentView { get; private set; }
    }

    public class EpiNotifyArgs
    {
        public EpiNotifyArgs(object sender, int row, EpiTransaction.NotifyType type) { this.Row = row; this.NotifyType = type; }
        public EpiNotifyArgs(object sender, int row, int column) { this.Row = row; this.Column = column; }
        public EpiNotifyArgs(object sender, int row, int column, bool force) : this(sender, row, column) { }
        public int Row { get; private set; }
        public int Column { get; private set; }
        public EpiTransaction.NotifyType NotifyType { get; private set; }
    }

    public class EpiDataView
    {
        public DataView dataView;
        private int row = -1;
        private EpiDataView parent;
        private string parentColumn, childColumn;
        private readonly List<RowRule> rules = new List<RowRule>();
        internal EpiTransaction Trans;

        public EpiDataView() { }
        public EpiDataView(bool addNewRows, string newRowName, string newRowText) { }

        public event EpiRowChanging EpiRowChanging;
        public event EpiRowChanged EpiRowChanged;
        public event EpiViewNotification EpiViewNotification;

        public string ViewName { get; internal set; }
        public int Column { get; set; }
        public bool HasRow { get { return this.dataView != null && this.row >= 0 && this.row < this.dataView.Count; } }
        internal IEnumerable<RowRule> Rules { get { return this.rules; } }

        /// <summary>
        /// Moving to another row raises EpiRowChanging first (a UIException there keeps the row)
        /// and EpiRowChanged after, when the new row exists. The event they set ends with them.
        /// </summary>
        public int Row
        {
            get { return this.row; }
            set
            {
                if (value == this.row) return;
                try
                {
                    if (this.EpiRowChanging != null) this.EpiRowChanging(new EpiRowChangingArgs());
                    this.row = value;
                    if (this.Trans != null) this.Trans.RefreshAll();
                    if (this.HasRow && this.EpiRowChanged != null) this.EpiRowChanged(new EpiRowChangedArgs());
                }
                finally { if (this.Trans != null) this.Trans.SetCurrentEvent(TransactionEvent.None); }
            }
        }

        /// <summary>
        /// Moves to the given row, within the rows there are, and shows it. A view where a row
        /// was just inserted becomes the transaction's LastView.
        /// </summary>
        public void Notify(EpiNotifyArgs args)
        {
            this.row = args.Row;
            if (args.NotifyType == EpiTransaction.NotifyType.Insert && this.Trans != null) this.Trans.WorkIn(this);
            if (this.Trans != null) this.Trans.RefreshAll();
            else this.Clamp(false);
            if (this.EpiViewNotification != null) this.EpiViewNotification(this, args);
        }

        public void SetParentView(EpiDataView parentView, string parentColumn, string childColumn)
        {
            this.parent = parentView;
            this.parentColumn = parentColumn;
            this.childColumn = childColumn;
        }

        public void AddRowRule(RowRule rule) { this.rules.Add(rule); }
        public void AddRowRuleRange(RowRule[] rules) { this.rules.AddRange(rules); }

        internal DataRow CurrentRow { get { return this.HasRow ? this.dataView[this.row].Row : null; } }

        /// <summary>
        /// A child view shows only the rows that match its parent's current row; when that match
        /// changes it goes to its first row. Row is kept within the rows there are.
        /// </summary>
        internal void Clamp(bool filter)
        {
            bool moved = false;
            if (filter && this.parent != null)
            {
                DataRow key = this.parent.CurrentRow;
                string rowFilter = key == null ? "1 = 0" : this.childColumn + " = '" + key[this.parentColumn].ToString().Replace("'", "''") + "'";
                moved = this.dataView.RowFilter != rowFilter;
                if (moved) this.dataView.RowFilter = rowFilter;
            }
            int count = this.dataView == null ? 0 : this.dataView.Count;
            this.row = count == 0 ? -1 : moved ? 0 : Math.Max(-1, Math.Min(this.row, count - 1));
        }
    }

    public class EpiTransaction : IEpiTransaction
    {
        public enum NotifyType { Initialize, Insert, Delete, Update }

        private readonly List<EpiDataView> views = new List<EpiDataView>();
        private readonly List<Bond> bonds = new List<Bond>();
        private readonly Stack<string> status = new Stack<string>();
        private EpiDataView lastView;
        private TransactionEvent currentEvent;
        private bool refreshing, refreshAgain;

        public EpiTransaction(object sender)
        {
            EpiBaseLaunch launch = sender as EpiBaseLaunch;
            if (launch != null) this.Session = launch.Session;
        }

        public object Session { get; private set; }
        public string Name { get; set; }
        public bool DialogReject { get; private set; }
        public event EpiViewChanging EpiViewChanging;

        /// <summary>The view of the bound control that last took the focus; the first view until then.</summary>
        public EpiDataView LastView { get { return this.lastView ?? this.views.FirstOrDefault(); } }

        public virtual void TransactionLoad() { }
        public virtual void Dispose(bool disposing) { }
        protected virtual void OnButtonClick(string EpiBinding) { }

        public void Add(string name, EpiDataView view)
        {
            view.ViewName = name;
            view.Trans = this;
            this.views.Add(view);
            view.dataView.Table.ColumnChanged += delegate { this.RefreshAll(); };
        }

        internal EpiDataView View(string name) { return this.views.FirstOrDefault(v => v.ViewName == name); }

        public void NotifyAll()
        {
            foreach (EpiDataView view in this.views) view.Notify(new EpiNotifyArgs(this, view.Row, view.Column));
        }

        public void NotifyAll(bool force) { this.NotifyAll(); }

        public void SetCurrentEvent(TransactionEvent transactionEvent) { this.currentEvent = transactionEvent; }

        /// <summary>
        /// Asks "save changes?" only while the current event is EditSaveChanges: No sets
        /// DialogReject, Cancel answers false. The event is used up by the question.
        /// </summary>
        public bool ConfirmUpdate(bool unused)
        {
            this.DialogReject = false;
            if (this.currentEvent != TransactionEvent.EditSaveChanges) return true;
            this.currentEvent = TransactionEvent.None;
            DialogResult answer = Ice.Lib.EpiMessageBox.Show("Save changes?", "Save", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            this.DialogReject = answer == DialogResult.No;
            return answer != DialogResult.Cancel;
        }

        public bool ConfirmDelete(bool unused)
        {
            return Ice.Lib.EpiMessageBox.Show("Delete this record?", "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        public bool ConfirmUndo(bool unused)
        {
            return Ice.Lib.EpiMessageBox.Show("Undo the changes?", "Undo", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        public bool ConfirmAddNew(bool unused) { return true; }

        public void PushStatusText(string text, bool wait) { this.status.Push(text); }
        public void PopStatus() { if (this.status.Count > 0) this.status.Pop(); }

        public IDisposable PushDisposableStatusText(string text, bool wait)
        {
            this.PushStatusText(text, wait);
            return new Popper(this);
        }

        private class Popper : IDisposable
        {
            private readonly EpiTransaction trans;
            public Popper(EpiTransaction trans) { this.trans = trans; }
            public void Dispose() { this.trans.PopStatus(); }
        }

        internal void ButtonClicked(string binding) { this.OnButtonClick(binding); }

        internal void WorkIn(EpiDataView view) { this.lastView = view; }

        /// <summary>
        /// Before LastView changes, EpiViewChanging may keep it by throwing a UIException. The
        /// event it sets ends with it.
        /// </summary>
        internal void Entered(EpiDataView view)
        {
            if (view == this.LastView) return;
            try
            {
                if (this.EpiViewChanging != null) this.EpiViewChanging(new EpiViewChangingArgs(this.LastView));
                this.lastView = view;
            }
            catch (UIException) { }
            catch (Exception ex) { ExceptionBox.Show(ex); }
            finally { this.currentEvent = TransactionEvent.None; }
        }

        /// <summary>Ties every control of a loading form whose EpiBinding names a view of this transaction.</summary>
        internal void Bind(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                IEpiBound bound = control as IEpiBound;
                string binding = bound == null ? null : bound.EpiBinding;
                EpiDataView view = string.IsNullOrEmpty(binding) ? null : this.View(binding.Split('.')[0]);
                if (view != null)
                {
                    Bond bond = new Bond(this, view, binding, control);
                    this.bonds.Add(bond);
                    bound.Attach(bond);
                    control.Enter += delegate { this.Entered(view); };
                }
                this.Bind(control);
            }
            this.RefreshAll();
        }

        /// <summary>
        /// Brings each child view to its parent's row, then shows every bound control's value and
        /// whether it may be edited, by the columns' ReadOnly and the row rules in force.
        /// </summary>
        internal void RefreshAll()
        {
            if (this.refreshing) { this.refreshAgain = true; return; }
            this.refreshing = true;
            try
            {
                do
                {
                    this.refreshAgain = false;
                    foreach (EpiDataView view in this.views) view.Clamp(true);
                    HashSet<string> disabled = new HashSet<string>(), enabled = new HashSet<string>();
                    foreach (EpiDataView view in this.views)
                    {
                        if (!view.HasRow) continue;
                        foreach (RowRule rule in view.Rules)
                        {
                            if (!rule.InForce(view)) continue;
                            foreach (RuleAction action in rule.Actions)
                                (action.Style == SettingStyle.Disabled ? disabled : enabled).UnionWith(action.Keys);
                        }
                    }
                    this.bonds.RemoveAll(b => b.Control.IsDisposed);
                    foreach (Bond bond in this.bonds.ToArray()) bond.Refresh(disabled, enabled);
                } while (this.refreshAgain);
            }
            finally { this.refreshing = false; }
        }
    }

    /// <summary>Implemented by the controls that can be bound to a view column (or, for a grid, a view).</summary>
    internal interface IEpiBound
    {
        string EpiBinding { get; }
        void Attach(Bond bond);
        void Show(object value, bool enabled);
    }

    /// <summary>One control tied to a view, or to a column of the view's current row.</summary>
    internal class Bond
    {
        internal readonly EpiTransaction Trans;
        internal readonly EpiDataView View;
        internal readonly string Binding, Column;
        internal readonly Control Control;

        internal Bond(EpiTransaction trans, EpiDataView view, string binding, Control control)
        {
            this.Trans = trans;
            this.View = view;
            this.Binding = binding;
            this.Column = binding.Contains(".") ? binding.Substring(binding.IndexOf('.') + 1) : null;
            this.Control = control;
        }

        private DataColumn DataColumn
        {
            get { return this.Column == null || this.View.dataView == null ? null : this.View.dataView.Table.Columns[this.Column]; }
        }

        internal void Refresh(HashSet<string> disabled, HashSet<string> enabled)
        {
            DataRow row = this.View.CurrentRow;
            DataColumn column = this.DataColumn;
            bool readOnly = column != null && true.Equals(column.ExtendedProperties["ReadOnly"]);
            bool keyField = this.Control is EpiButton ? ((EpiButton)this.Control).EpiKeyField : this.Control is EpiTextEditor && ((EpiTextEditor)this.Control).EpiKeyField;
            bool editable = (row != null || keyField) && (enabled.Contains(this.Binding) || (!readOnly && !disabled.Contains(this.Binding)));
            ((IEpiBound)this.Control).Show(row != null && column != null ? row[column] : null, editable);
        }

        /// <summary>
        /// Writes what the user entered into the current row, so the table's ColumnChanging and
        /// ColumnChanged handlers run; when they refuse it, the control shows the row's value again.
        /// </summary>
        internal void Write(object value)
        {
            DataRow row = this.View.CurrentRow;
            DataColumn column = this.DataColumn;
            if (row == null || column == null) return;
            try
            {
                if (value == null || "".Equals(value) && column.DataType != typeof(string)) value = DBNull.Value;
                else if (value != DBNull.Value) value = Convert.ChangeType(value, column.DataType);
                if (!Equals(row[column], value)) row[column] = value;
            }
            catch (UIException) { }
            catch (Exception ex) { ExceptionBox.Show(ex); }
            this.Trans.RefreshAll();
        }
    }

    public abstract class EpiBaseLaunch
    {
        protected EpiTransaction lTrans;
        protected EpiBaseForm lForm;

        /// <summary>The session that the host hands in before it starts the entry.</summary>
        public object Session { get; set; }

        protected abstract void InitializeLaunch();

        /// <summary>Creates the transaction and form, loads the transaction and gives the form to run.</summary>
        public EpiBaseForm Start()
        {
            this.InitializeLaunch();
            this.lTrans.TransactionLoad();
            return this.lForm;
        }
    }

    public class EpiBaseForm : Form
    {
        private readonly EpiTransaction trans;

        public EpiBaseForm() { }
        public EpiBaseForm(IEpiTransaction trans) { this.trans = trans as EpiTransaction; }

        public string EpiGuid { get; set; }

        /// <summary>The host lays its forms out at their designed size: the designer's scaling mode is kept, not applied.</summary>
        public new AutoScaleMode AutoScaleMode { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            if (this.trans != null) this.trans.Bind(this);
            base.OnLoad(e);
        }
    }

    public class EpiBasePanel : UserControl
    {
        public string EpiGuid { get; set; }
        public int EpiTabIndex { get; set; }
        public Infragistics.Win.UltraWinDock.UltraDockManager TabDockManager { get; set; }
    }

    public class EpiDockManagerPanel : EpiBasePanel
    {
        protected Infragistics.Win.UltraWinDock.UltraDockManager baseDockManager = new Infragistics.Win.UltraWinDock.UltraDockManager();
    }
}
