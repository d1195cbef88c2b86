// Stand-in for the control library's grid (Infragistics.Win.UltraWinGrid.UltraGrid), built on
// DataGridView: it applies the designer's band layout to the columns it shows, and raises the
// grid's Before* events, where a handler's Cancel, or a UIException it throws, stops the action.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// The row and cell wrappers keep nothing but the DataGridView row or cell they wrap, and a new
    /// one is made on each access to a grid property, so two wrappers of one row are different
    /// objects. The grid routes DataGridView's current-cell, row-selection, cell-validation and
    /// command-key hooks through Allowed to raise its Before* events.
    /// </summary>
    public enum UltraGridAction { EnterEditMode, ExitEditMode }

    /// <summary>InEdit while a cell is edited; the bit 1048576 is set while the active cell is its row's last.</summary>
    [Flags]
    public enum UltraGridState { None = 0, InEdit = 1 }

    public class UltraGridCell
    {
        private readonly DataGridViewCell cell;
        internal UltraGridCell(UltraGrid grid, DataGridViewCell cell) { this.cell = cell; this.Row = new UltraGridRow(grid, cell.OwningRow); }
        public UltraGridRow Row { get; private set; }
        public UltraGridColumn Column { get { return new UltraGridColumn(this.cell.OwningColumn.Name); } }
        public object Value { get { return this.cell.Value; } }

        /// <summary>What the cell shows, or what is being typed into it.</summary>
        public string Text
        {
            get
            {
                DataGridView grid = this.cell.DataGridView;
                if (grid.CurrentCell == this.cell && grid.IsCurrentCellInEditMode) return grid.EditingControl.Text;
                return Convert.ToString(this.cell.FormattedValue);
            }
        }

        public void CancelUpdate() { this.cell.DataGridView.CancelEdit(); }
    }

    public class UltraGridRow
    {
        private readonly UltraGrid grid;
        internal readonly DataGridViewRow Row;
        internal UltraGridRow(UltraGrid grid, DataGridViewRow row) { this.grid = grid; this.Row = row; }
        public int Index { get { return this.Row.Index; } }
        /// <summary>
        /// ListIndex here is only the grid row's index, the same as Index; in Infragistics it is
        /// the row's position in the bound list, which can differ from Index once rows are sorted
        /// or filtered.
        /// </summary>
        public int ListIndex { get { return this.Row.Index; } }
        public bool Selected { get { return this.Row.Selected; } set { this.Row.Selected = value; } }
        public UltraGridCell[] Cells { get { return this.Row.Cells.Cast<DataGridViewCell>().Select(c => new UltraGridCell(this.grid, c)).ToArray(); } }

        /// <summary>Makes the row the active one, selected.</summary>
        public void Activate()
        {
            this.grid.ActiveRow = this;
            this.Row.Selected = true;
        }
    }

    public class RowsCollection
    {
        private readonly UltraGrid grid;
        internal RowsCollection(UltraGrid grid) { this.grid = grid; }
        public int Count { get { return this.grid.GridRows.Count; } }
        public UltraGridRow this[int index] { get { return new UltraGridRow(this.grid, this.grid.GridRows[index]); } }
    }

    public class SelectedRows
    {
        internal SelectedRows(List<UltraGridRow> rows) { this.Rows = rows; }
        public List<UltraGridRow> Rows { get; private set; }
    }

    public class CancelableCellEventArgs : CancelEventArgs
    {
        public CancelableCellEventArgs(UltraGridCell cell) { this.Cell = cell; }
        public UltraGridCell Cell { get; private set; }
    }

    public class BeforeSelectChangeEventArgs : CancelEventArgs
    {
        public BeforeSelectChangeEventArgs(SelectedRows newSelections) { this.NewSelections = newSelections; }
        public SelectedRows NewSelections { get; private set; }
    }

    public class BeforeRowsDeletedEventArgs : CancelEventArgs
    {
        /// <summary>
        /// The displayPromptMsg argument is dropped, and ProcessCmdKey deletes without asking. In
        /// Infragistics these arguments expose DisplayPromptMsg, and while it is true the grid asks
        /// the user to confirm the deletion.
        /// </summary>
        public BeforeRowsDeletedEventArgs(UltraGridRow[] rows, bool displayPromptMsg) { this.Rows = rows; }
        public UltraGridRow[] Rows { get; private set; }
    }

    public class BeforeRowInsertEventArgs : CancelEventArgs
    {
        /// <summary>
        /// Band and parentRow are ignored and nothing is exposed, unlike Infragistics, whose
        /// arguments carry Band and ParentRow.
        /// </summary>
        public BeforeRowInsertEventArgs(UltraGridBand band, UltraGridRow parentRow) { }
    }

    public class BeforeExitEditModeEventArgs : CancelEventArgs
    {
        public BeforeExitEditModeEventArgs(bool forceExit, bool cancellingEditOperation)
        {
            this.ForceExit = forceExit;
            this.CancellingEditOperation = cancellingEditOperation;
        }
        public bool ForceExit { get; private set; }
        public bool CancellingEditOperation { get; private set; }
    }

    public delegate void CancelableCellEventHandler(object sender, CancelableCellEventArgs e);
    public delegate void BeforeSelectChangeEventHandler(object sender, BeforeSelectChangeEventArgs e);
    public delegate void BeforeRowsDeletedEventHandler(object sender, BeforeRowsDeletedEventArgs e);
    public delegate void BeforeRowInsertEventHandler(object sender, BeforeRowInsertEventArgs e);
    public delegate void BeforeExitEditModeEventHandler(object sender, BeforeExitEditModeEventArgs e);

    public class UltraGrid : DataGridView
    {
        private bool inMouseDown, refused;

        public UltraGrid()
        {
            this.DisplayLayout = new UltraGridLayout();
            this.AllowUserToAddRows = false;
            this.AllowUserToDeleteRows = false;
            this.RowHeadersVisible = false;
            this.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        public UltraGridLayout DisplayLayout { get; private set; }
        internal DataGridViewRowCollection GridRows { get { return base.Rows; } }
        public new RowsCollection Rows { get { return new RowsCollection(this); } }

        public event CancelableCellEventHandler BeforeCellActivate;
        public event BeforeSelectChangeEventHandler BeforeSelectChange;
        public event BeforeRowsDeletedEventHandler BeforeRowsDeleted;
        public event BeforeRowInsertEventHandler BeforeRowInsert;
        public event BeforeExitEditModeEventHandler BeforeExitEditMode;
        /// <summary>Raised for each key pressed in the grid or in the cell being edited.</summary>
        public new event KeyEventHandler KeyDown;

        public UltraGridRow ActiveRow
        {
            get { return this.CurrentRow == null ? null : new UltraGridRow(this, this.CurrentRow); }
            set
            {
                int column = this.CurrentCell != null ? this.CurrentCell.ColumnIndex : this.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.Index).FirstOrDefault();
                this.CurrentCell = value.Row.Cells[column];
            }
        }

        public UltraGridCell ActiveCell
        {
            get { return this.CurrentCell == null ? null : new UltraGridCell(this, this.CurrentCell); }
            set { this.CurrentCell = base.Rows[value.Row.Index].Cells[value.Column.Key]; }
        }

        public IEnumerable<UltraGridRow> SelectedRowsIncludingDescendants
        {
            get { return base.SelectedRows.Cast<DataGridViewRow>().Select(r => new UltraGridRow(this, r)).ToList(); }
        }

        public UltraGridState CurrentState
        {
            get
            {
                UltraGridState state = this.IsCurrentCellInEditMode ? UltraGridState.InEdit : UltraGridState.None;
                if (this.InLastColumn(false)) state |= (UltraGridState)1048576;
                return state;
            }
        }

        /// <summary>Whether the active cell is the last of its row that can be edited.</summary>
        public bool isLastEnabledCell() { return this.InLastColumn(true); }

        private bool InLastColumn(bool editable)
        {
            DataGridViewColumn last = this.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible && !(editable && c.ReadOnly)).OrderBy(c => c.DisplayIndex).LastOrDefault();
            return this.CurrentCell != null && last != null && this.CurrentCell.ColumnIndex == last.Index;
        }

        public void PerformAction(UltraGridAction action)
        {
            if (action == UltraGridAction.EnterEditMode) this.BeginEdit(true);
            else this.EndEdit();
        }

        /// <summary>Raises a Before* event; false when a handler cancels it or throws a UIException.</summary>
        private bool Allowed<T>(Action<object, T> handler, T args) where T : CancelEventArgs
        {
            if (handler == null) return true;
            try { handler(this, args); }
            catch (Ice.Lib.Framework.UIException) { return false; }
            return !args.Cancel;
        }

        protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex, bool setAnchorCellAddress, bool validateCurrentCell, bool throughMouseClick)
        {
            bool another = rowIndex >= 0 && columnIndex >= 0 && (this.CurrentCell == null || this.CurrentCell.RowIndex != rowIndex || this.CurrentCell.ColumnIndex != columnIndex);
            if (another && this.BeforeCellActivate != null && !this.Allowed<CancelableCellEventArgs>(this.BeforeCellActivate.Invoke, new CancelableCellEventArgs(new UltraGridCell(this, base.Rows[rowIndex].Cells[columnIndex]))))
            {
                // A refused click selects nothing either.
                this.refused = this.inMouseDown;
                return false;
            }
            return base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick);
        }

        protected override void SetSelectedRowCore(int rowIndex, bool selected)
        {
            if (this.refused) return;
            if (selected && !base.Rows[rowIndex].Selected && this.BeforeSelectChange != null)
            {
                SelectedRows rows = new SelectedRows(new List<UltraGridRow> { new UltraGridRow(this, base.Rows[rowIndex]) });
                if (!this.Allowed<BeforeSelectChangeEventArgs>(this.BeforeSelectChange.Invoke, new BeforeSelectChangeEventArgs(rows))) return;
            }
            base.SetSelectedRowCore(rowIndex, selected);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            this.inMouseDown = true;
            try { base.OnMouseDown(e); }
            finally { this.inMouseDown = this.refused = false; }
        }

        protected override void OnCellValidating(DataGridViewCellValidatingEventArgs e)
        {
            if (this.IsCurrentCellInEditMode && this.BeforeExitEditMode != null && !this.Allowed<BeforeExitEditModeEventArgs>(this.BeforeExitEditMode.Invoke, new BeforeExitEditModeEventArgs(false, false)))
                e.Cancel = true;
            base.OnCellValidating(e);
        }

        /// <summary>
        /// Every key reaches KeyDown; the Delete key, outside a cell's edit, deletes the selected
        /// rows after BeforeRowsDeleted.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            KeyEventArgs args = new KeyEventArgs(keyData);
            if (this.KeyDown != null) this.KeyDown(this, args);
            if (args.Handled) return true;
            if (keyData == Keys.Delete && !this.IsCurrentCellInEditMode)
            {
                UltraGridRow[] rows = this.SelectedRowsIncludingDescendants.ToArray();
                if (this.BeforeRowsDeleted == null || this.Allowed<BeforeRowsDeletedEventArgs>(this.BeforeRowsDeleted.Invoke, new BeforeRowsDeletedEventArgs(rows, true)))
                    foreach (UltraGridRow row in rows) ((System.Data.DataRowView)row.Row.DataBoundItem).Delete();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
        {
            base.OnDataBindingComplete(e);
            this.DisplayLayout.ApplyTo(this);
        }
    }
}
