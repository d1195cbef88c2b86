/*
 * Edits a list of value/description pairs taken from the ListValues column of the transaction's
 * current PartAttrClassDtlView row. The constructor parses that string into trans.itemListTable
 * through ImportFromList, binds the grid to trans.itemListView sorted by Sequence, and wires the
 * grid, button and view handlers. Insert, delete and move operations keep Sequence a gapless
 * 1-based run that fixes row order, while IsValidItem and BeforeExitEditMode reject empty required
 * cells and repeated values. ReturnValue writes the rows back into the same delimited form. All of
 * this shares the transaction's item list view, its table and its showDescription flag.
 */
#pragma warning disable 1591


namespace Erp.UI.App.PartAttrClassEntry
{
	using System;
    using System.Collections;
    using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Data;
	using System.Windows.Forms;
    using System.Linq;
    using System.Text;

	using Ice.Lib.Framework;
	using Ice.Lib.Searches;
	using Ice.Lib;
	
	using Infragistics.Win;
	using Infragistics.Win.UltraWinGrid;

	public partial class ValueDescListForm : Ice.Lib.Framework.EpiBaseForm
	{
        /// <summary>
        /// Transaction whose itemListView and itemListTable hold the rows being edited; every
        /// handler reads and writes through it, so it is set only by the Transaction constructor.
        /// </summary>
        private Transaction trans;
        /// <summary>
        /// Column holding each row's 1-based position; it is both the DataView sort key and the
        /// left side of the Select filters, so it must hold integers.
        /// </summary>
        private string sortByColumn;
        /// <summary>
        /// Columns shown in the grid and required non-empty by IsValidItem; Description is shown
        /// and required only when trans.showDescription is true.
        /// </summary>
        private string[] displayColumns;
        /// <summary>
        /// Separates one item from the next in the ListValues string.
        /// </summary>
        private char listDelimiter;
        /// <summary>
        /// Separates an item's value from its description; a value containing either delimiter is
        /// split into extra items or tokens on the next import.
        /// </summary>
        private char tokenDelimiter;

        #region Events ====================================================

        public Ice.Lib.Framework.EpiRowChanging BeforeRowChange;
        /// <summary>
        /// Optional hooks run before OnDeleteRow or OnInsertRow; one that throws UIException stops
        /// the operation with no error box, because every caller's catch block shows only other
        /// exceptions.
        /// </summary>
        public Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler BeforeRowsDeleted;
        public Infragistics.Win.UltraWinGrid.BeforeRowInsertEventHandler BeforeRowInsert;
        #endregion Events ====================================================


        #region Constructors ====================================================

		/// <summary>
		/// Builds only the designer controls: trans, the sort column, display columns and
		/// delimiters stay unset, and no grid or view handlers are attached.
		/// </summary>
		public ValueDescListForm(Ice.Lib.Framework.Win2WebArgs args)
		{
            InitializeComponent();
        }

        public ValueDescListForm(Transaction iTrans) :
            base((Ice.Lib.Framework.IEpiTransaction)iTrans)
		{
            InitializeComponent(); 
            
            trans = iTrans;
            // These fields must be set before EventSetup and ImportFromList, which both read them.
            sortByColumn = "Sequence";
            displayColumns = new string[] { "Value", "Description" };
            listDelimiter = '~';
            tokenDelimiter = '`';

            // A failure anywhere in this setup is traced and swallowed, so the form can open
            // partly wired; OK and Cancel are still hooked up below.
            try
            {
                EventSetup();
                // Replaces the item table's contents with the parsed ListValues of the detail
                // view's current row.
                ImportFromList(trans.PartAttrClassDtlView.dataView[trans.PartAttrClassDtlView.Row]["ListValues"].ToString());

                btnMoveUp.Appearance.Image = Ice.Lib.EpiUIImages.GetImage("PickerSortUp");
                btnMoveDown.Appearance.Image = Ice.Lib.EpiUIImages.GetImage("PickerSortDown");

                btnDelete.Appearance.Image = Ice.Lib.EpiUIImages.GetImage("Delete");
                btnInsert.Appearance.Image = Ice.Lib.EpiUIImages.GetImage("New");

                // Insert and delete through the grid's own keys are redirected to OnInsertRow and
                // OnDeleteRow by these handlers.
                grdSortableList.BeforeRowsDeleted += new BeforeRowsDeletedEventHandler(grdSortableList_BeforeRowsDeleted);
                grdSortableList.BeforeRowInsert += new BeforeRowInsertEventHandler(grdSortableList_BeforeRowInsert);
                grdSortableList.KeyDown += new System.Windows.Forms.KeyEventHandler(grdSortableList_KeyDown);
                grdSortableList.BeforeExitEditMode += GrdSortableList_BeforeExitEditMode;
                grdSortableList.BeforeCellActivate += new CancelableCellEventHandler(grdSortableList_BeforeCellActivate);
                grdSortableList.BeforeSelectChange += new BeforeSelectChangeEventHandler(grdSortableList_BeforeSelectChange);
            }
            catch (Exception ex)
            {
                Ice.Lib.TraceProvider.TraceCatchException(ex);
            }

            btnCancel.Click += new System.EventHandler(btnCancel_Click);
            btnOK.Click += new System.EventHandler(btnOK_Click);
            //
            // Set the default selection and active cell location. 
            //
            if (grdSortableList.Rows.Count > 0)
            {
                this.grdSortableList.Focus();
                // Selects the first row and opens its editor so typing can start at once.
                grdSortableList.Rows[0].Selected = true;
                grdSortableList.PerformAction(UltraGridAction.EnterEditMode);
            }
		}

        /// <summary>
        /// Blocks a Value edit that matches, ignoring case, the Value of any other row; edits to
        /// Description are not checked. The loop pairs each view row with a counter compared to
        /// ActiveRow.Index, so it relies on the grid showing rows in the view's Sequence order.
        /// Example: with rows A and B, typing "a" into row 1 matches row 0, the message shows and
        /// e.Cancel keeps the editor open. When the grid forces the exit, the cell's edit is
        /// reverted instead.
        /// </summary>
        private void GrdSortableList_BeforeExitEditMode(object sender, BeforeExitEditModeEventArgs e)
        {
            if (e.CancellingEditOperation)
                return;

            if (grdSortableList.ActiveCell.Column.Key.Equals("Description", StringComparison.OrdinalIgnoreCase))
                return;

            int currRow = 0;
            foreach (DataRowView row in trans.itemListView.dataView)
            {
                if (currRow != grdSortableList.ActiveRow.Index)
                {
                    if (grdSortableList.ActiveCell.Text.ToUpper().Equals(row.Row["Value"].ToString().ToUpper(), StringComparison.OrdinalIgnoreCase))
                    {
                        Ice.Lib.EpiMessageBox.ShowLocale("InvalidListValue", "InvalidItem", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        if (e.ForceExit)
                        {
                            grdSortableList.ActiveCell.CancelUpdate();
                            return;
                        }

                        e.Cancel = true;
                    }
                }
                
                currRow++;
            }
        }
        #endregion Constructors ====================================================

        #region Glue Code ===================================================
        /// <summary>
        /// Neither OK nor Cancel writes anything back; the edited list is exposed only through
        /// ReturnValue.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Moves the transaction's current row to the row being activated, so the HasRow and Row
        /// checks in IsValidItem, OnInsertRow and itemListView_EpiRowChanging test the row the user
        /// is on.
        /// </summary>
        private void grdSortableList_BeforeCellActivate(object sender, CancelableCellEventArgs e)
        {
            trans.itemListView.Row = e.Cell.Row.ListIndex;
        }

        /// <summary>
        /// Prefers the active row, then the first newly selected row; with neither, the view's
        /// current row is set to -1.
        /// </summary>
        private void grdSortableList_BeforeSelectChange(object sender, BeforeSelectChangeEventArgs e)
        {
            int selection = -1;
            if (grdSortableList.ActiveRow != null)
            {
                selection = grdSortableList.ActiveRow.ListIndex;
            }
            else if (e.NewSelections.Rows.Count > 0)
            {
                selection = e.NewSelections.Rows[0].ListIndex;
            }
            
            trans.itemListView.Row = selection; 
        }

		/// <summary>
		/// Cancelling stops the grid's built-in delete, so rows are removed only by OnDeleteRow,
		/// which also renumbers Sequence.
		/// </summary>
		private void grdSortableList_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
		{
            e.Cancel = true;
			try
			{
				if (BeforeRowsDeleted != null)
				{    
					BeforeRowsDeleted(sender,e);

				}
			    OnDeleteRow();
			}
			catch (Exception oExc)
			{
				if (!(oExc is UIException))
				{   
					ExceptionBox.Show(oExc);
				}
			}
		}

		/// <summary>
		/// Cancelling stops the grid's built-in insert, so each new row comes from OnInsertRow with
		/// its Sequence set.
		/// </summary>
		private void grdSortableList_BeforeRowInsert(object sender, BeforeRowInsertEventArgs e)
		{
            e.Cancel = true;
			try
			{
				if (BeforeRowInsert != null)
				{    
					BeforeRowInsert(sender,e);

				}
			    OnInsertRow();
			}
			catch (Exception oExc)
			{
				if (!(oExc is UIException))
				{   
					ExceptionBox.Show(oExc);
				}
			}
		}

        private void grdSortableList_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            //
            // We're on the last cell and pressed the tab key (without the shift key pressed)
            // We want to implement insert row on tab here.
            // 
            bool inLastCell = ((int)grdSortableList.CurrentState & 1048576) == 1048576;

            // Tab from the last enabled cell adds a row; Shift+Tab is excluded so backward tabbing
            // keeps its normal behavior.
            if (e.KeyCode == System.Windows.Forms.Keys.Tab && e.Modifiers != System.Windows.Forms.Keys.Shift && (inLastCell && grdSortableList.isLastEnabledCell()))
            {
                e.Handled = true;
                try
                {
                    // Leaving edit mode first sends the pending cell text through
                    // BeforeExitEditMode's duplicate check before the current row is validated for
                    // insertion.
                    if ((grdSortableList.CurrentState & UltraGridState.InEdit) == UltraGridState.InEdit)
                        grdSortableList.PerformAction(UltraGridAction.ExitEditMode);
                    if (BeforeRowInsert != null)
                    {
                        // The grid is single-band, so the synthesized args name band 0 with no
                        // parent row.
                        BeforeRowInsert(sender, new BeforeRowInsertEventArgs(grdSortableList.DisplayLayout.Bands[0], null));
                    }

                    OnInsertRow();
                }
                catch (Exception oExc)
                {
                    if (!(oExc is UIException))
                    {
                        ExceptionBox.Show(oExc);
                    }

                }

            }
        }
        #endregion Glue Code ===================================================

        #region UI Event-handlers -------------------------

        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            OnClickMoveUp();
        }

        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            OnClickMoveDown();
        }

        /// <summary>
        /// Same hook-then-insert path as the grid's own insert, with args built here because no
        /// grid event supplies them.
        /// </summary>
        private void btnInsert_Click(object sender, EventArgs e)
        {
            try
            {
                if (BeforeRowInsert != null)
                {
                    BeforeRowInsert(sender, new BeforeRowInsertEventArgs(grdSortableList.DisplayLayout.Bands[0], null));
                }
                OnInsertRow();
            }
            catch (Exception oExc)
            {
                if (!(oExc is UIException))
                {
                    ExceptionBox.Show(oExc);
                }
            }
        }

        /// <summary>
        /// Gives the hook the selected rows, or null when the grid reports no selection, then
        /// deletes through OnDeleteRow.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (BeforeRowsDeleted != null)
                {
                    UltraGridRow[] rowsToDelete = null;
                    if (grdSortableList.SelectedRowsIncludingDescendants != null)
                    {
                        rowsToDelete = this.grdSortableList.SelectedRowsIncludingDescendants.ToArray();
                    }

                    BeforeRowsDeleted(sender, new BeforeRowsDeletedEventArgs(rowsToDelete, false));
                }
                OnDeleteRow();
            }
            catch (Exception oExc)
            {
                if (!(oExc is UIException))
                {
                    ExceptionBox.Show(oExc);
                }
            }
        }

        #endregion UI Event-handlers ----------------------

        #region DataView Event-handlers -----------------

        /// <summary>
        /// Runs before the view's current row changes; if the row being left is invalid, the
        /// message shows and UIException blocks the move.
        /// </summary>
        private void itemListView_EpiRowChanging(EpiRowChangingArgs args)
        {
            if (trans.itemListView.HasRow && !IsValidItem(trans.itemListView.dataView[trans.itemListView.Row].Row))
            {
                Ice.Lib.EpiMessageBox.ShowLocale("InvalidListValue", "InvalidItem", MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw new UIException();
            }
        }

        /// <summary>
        /// Any view notification re-derives which buttons are enabled.
        /// </summary>
        private void itemListView_EpiViewNotification(EpiDataView view, EpiNotifyArgs args)
        {
            RefreshDisplay();
        }

        #endregion DataView Event-handlers --------------

        #region User overides ---------------------------

        /// <summary>
        /// Binds the grid to the item view, sorts it by Sequence, and adds one grid column per
        /// table column in table order. Only Value and Description are shown: with showDescription
        /// Value is 122 wide beside a 207-wide Description, and without it Value alone takes 259.
        /// Band 0 is created if the layout has none. The view events subscribed here are removed
        /// again in Dispose.
        /// </summary>
        protected void EventSetup()
        {

            if (trans != null)
            {
                grdSortableList.DataSource = trans.itemListView.dataView;
                // Sorting by Sequence makes view order match position order, which the duplicate
                // check, the move operations and ReturnValue depend on.
                trans.itemListView.dataView.Sort = sortByColumn;

                for (int i = 0; i < trans.itemListView.dataView.Table.Columns.Count; i++)
                {
                    DataColumn col = trans.itemListView.dataView.Table.Columns[i];
                    UltraGridColumn column = new UltraGridColumn(col.ColumnName);
                    column.Header.VisiblePosition = i;

                    if (displayColumns.Contains(col.ColumnName))
                    {
                        column.Hidden = false;
                        if (col.ColumnName.Equals("Value"))
                        {
                            column.Width = (trans.showDescription) ? 122 : 259;
                        }
                        else if (col.ColumnName.Equals("Description"))
                        {
                            column.Width = 207;
                            if (!trans.showDescription)
                                column.Hidden = true;
                        }
                    }
                    else
                    {
                        column.Hidden = true;
                    }

                    if (grdSortableList.DisplayLayout.BandsSerializer.Count <= 0)
                    {
                        grdSortableList.DisplayLayout.BandsSerializer.Add(new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1));
                    }
                    grdSortableList.DisplayLayout.BandsSerializer[0].Columns.Add(column);
                }

                trans.itemListView.EpiRowChanging += new EpiRowChanging(itemListView_EpiRowChanging);
                trans.itemListView.EpiViewNotification += new EpiViewNotification(itemListView_EpiViewNotification);
                RefreshDisplay();
            }
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
        protected override void Dispose(bool disposing)
        {
            // Removing a handler that is not attached does nothing, so repeating these removals
            // here and below does no harm.
            if (disposing)
            {
                try
                {
                    trans.itemListView.EpiRowChanging -= new EpiRowChanging(itemListView_EpiRowChanging);
                    trans.itemListView.EpiViewNotification -= new EpiViewNotification(itemListView_EpiViewNotification);
                    trans.itemListView.EpiRowChanging -= new EpiRowChanging(itemListView_EpiRowChanging);
                    trans.itemListView.EpiViewNotification -= new EpiViewNotification(itemListView_EpiViewNotification);
                }
                catch
                {
                    Ice.Lib.EpiMessageBox.Show(EpiString.GetString("EventDeregError") + this.Name);
                }
            }

            // Grid and button handlers, including those attached in InitializeComponent, are
            // detached before the component container is disposed.
            if (disposing && components != null)
            {
                try
                {
                    grdSortableList.BeforeExitEditMode -= GrdSortableList_BeforeExitEditMode;
                    grdSortableList.BeforeRowsDeleted -= new BeforeRowsDeletedEventHandler(grdSortableList_BeforeRowsDeleted);
                    grdSortableList.BeforeRowInsert -= new BeforeRowInsertEventHandler(grdSortableList_BeforeRowInsert);
                    grdSortableList.KeyDown -= new System.Windows.Forms.KeyEventHandler(grdSortableList_KeyDown);
                    btnCancel.Click -= new System.EventHandler(btnCancel_Click);
                    btnOK.Click -= new System.EventHandler(btnOK_Click);

                    btnDelete.Click -= new System.EventHandler(btnDelete_Click);
                    btnInsert.Click -= new System.EventHandler(btnInsert_Click);
                    btnMoveDown.Click -= new System.EventHandler(btnMoveDown_Click);
                    btnMoveUp.Click -= new System.EventHandler(btnMoveUp_Click);

                    trans.itemListView.EpiRowChanging -= new EpiRowChanging(itemListView_EpiRowChanging);
                    trans.itemListView.EpiViewNotification -= new EpiViewNotification(itemListView_EpiViewNotification);
                }
                catch
                {
                    Ice.Lib.EpiMessageBox.Show(EpiString.GetString("EventDeregError") + this.Name);
                }
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Swaps a run of selected rows with the row just above it. The swap takes the selected
        /// rows as one unbroken run of sequences. Example: rows 1 to 5 with 3 and 4 selected: row 2
        /// is parked at 0, the selected rows become 2 and 3, and row 2 becomes 4. The highlight
        /// index is 3 - 1 = 2, which is grid row 2 (Sequence 3), the last moved row. A run starting
        /// at 1 finds no row at 0 and nothing moves.
        /// </summary>
        protected virtual void OnClickMoveUp()
        {
            DataRow[] selectedRows = getSelectedRows();
            if (selectedRows != null)
            {
                int rowToHighlightSequence = 0;
                int row1Sequence = Convert.ToInt32(selectedRows[0][this.sortByColumn]);
                if (row1Sequence > 0)
                {
                    DataRow newLocation = getRowByQuery(sortByColumn + " = " + (row1Sequence - 1));

                    if (newLocation != null)
                    {
                        // Parks the displaced row at 0, below every real sequence, while the
                        // selected rows shift into its place.
                        newLocation[sortByColumn] = 0;
                        foreach (DataRow row in selectedRows)
                        {
                            row[this.sortByColumn] = Convert.ToInt32(row[this.sortByColumn]) - 1;
                        }
                        newLocation[sortByColumn] = Convert.ToInt32(selectedRows[selectedRows.Length - 1][this.sortByColumn]) + 1;
                        rowToHighlightSequence = Convert.ToInt32(selectedRows[selectedRows.Length - 1][this.sortByColumn]);

                        // Commits the renumbered sequences so the rows carry no pending changes.
                        trans.itemListTable.AcceptChanges();
                        rowToHighlightSequence = Math.Max(rowToHighlightSequence - 1, 0);

                        if (grdSortableList.ActiveRow.Index != grdSortableList.Rows[rowToHighlightSequence].Index)
                        {
                            grdSortableList.Rows[rowToHighlightSequence].Activate();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of OnClickMoveUp for the row just below the run. Example: rows 1 to 5 with 2 and
        /// 3 selected: row 4 is parked at 0, the selected rows become 3 and 4, and row 4 becomes 2.
        /// The highlight goes to grid row 2 (Sequence 3), the first moved row. A run ending at the
        /// table's row count has no row below it and nothing moves.
        /// </summary>
        protected virtual void OnClickMoveDown()
        {
            DataRow[] selectedRows = getSelectedRows();
            if (selectedRows != null)
            {
                int rowToHighlightSequence = 0;
                int lastRowSequence = Convert.ToInt32(selectedRows[(selectedRows.Length - 1)][this.sortByColumn]);
                if (lastRowSequence < trans.itemListTable.Rows.Count)
                {
                    DataRow newLocation = getRowByQuery(sortByColumn + " = " + (lastRowSequence + 1));

                    if (newLocation != null)
                    {
                        newLocation[sortByColumn] = 0;
                        foreach (DataRow row in selectedRows)
                        {
                            row[this.sortByColumn] = Convert.ToInt32(row[this.sortByColumn]) + 1;
                        }
                        newLocation[sortByColumn] = Convert.ToInt32(selectedRows[0][this.sortByColumn]) - 1;
                        rowToHighlightSequence = Convert.ToInt32(selectedRows[0][this.sortByColumn]) - 1;

                        trans.itemListTable.AcceptChanges();

                        if (grdSortableList.ActiveRow.Index != grdSortableList.Rows[rowToHighlightSequence].Index)
                        {
                            grdSortableList.Rows[rowToHighlightSequence].Activate();
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Adds a row only when there is no current row or the current row passes IsValidItem, and
        /// that check also fails on a repeated Value anywhere in the view. The new row's Sequence
        /// is the table's row count plus one, so three rows give 4 and the row sorts last. The row
        /// is appended and announced with an Initialize notification, and the grid's last row is
        /// then activated with its second cell in edit mode.
        /// </summary>
        protected virtual void OnInsertRow()
        {
            if (!trans.itemListView.HasRow || IsValidItem(trans.itemListView.dataView[trans.itemListView.Row].Row))
            {
                DataRow drNew = trans.itemListView.dataView.Table.NewRow();
                drNew[sortByColumn] = trans.itemListView.dataView.Table.Rows.Count + 1;
                trans.itemListView.dataView.Table.Rows.Add(drNew);
                trans.itemListView.Notify(new EpiNotifyArgs(trans, trans.itemListView.dataView.Count, EpiTransaction.NotifyType.Initialize));

                grdSortableList.ActiveRow = grdSortableList.Rows[grdSortableList.Rows.Count - 1];
                grdSortableList.ActiveCell = grdSortableList.ActiveRow.Cells[1];
                grdSortableList.PerformAction(UltraGridAction.EnterEditMode);
            }
            else
            {
                // The current row is not valid, so no new row can be added
                Ice.Lib.EpiMessageBox.ShowLocale("InvalidItemCannotInsert", "InvalidItem", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Removes each selected row, commits, sends a Delete notification, then lowers every
        /// higher Sequence by one to close the gap. Each pass reads the row's current Sequence, so
        /// earlier renumbering is taken into account. Example: deleting rows 2 and 3 of 1 to 4
        /// first removes 2 (3 and 4 become 2 and 3), then removes the former 3, now 2, leaving 1
        /// and 2.
        /// </summary>
        protected virtual void OnDeleteRow()
        {
            if (trans.itemListView.HasRow)
            {
                DataRow[] selectedRows = getSelectedRows();
                foreach (DataRow selectedRow in selectedRows ?? new DataRow[0])
                {
                    if (selectedRow != null)
                    {
                        int deletedRow = Convert.ToInt32(selectedRow[sortByColumn]);

                        trans.itemListView.dataView.Table.Rows.Remove(selectedRow);
                        trans.itemListView.dataView.Table.AcceptChanges();
                        trans.itemListView.Notify(new EpiNotifyArgs(this, trans.itemListView.dataView.Count, EpiTransaction.NotifyType.Delete));

                        int row_sequence = 0;
                        foreach (DataRow row in trans.itemListView.dataView.Table.Rows)
                        {
                            row_sequence = Convert.ToInt32(row[sortByColumn]);
                            if (row_sequence > deletedRow)
                            {
                                row[sortByColumn] = row_sequence - 1;
                            }
                        }
                    }
                }                
            }
        }

        /// <summary>
        /// Insert and delete are always enabled; the move buttons are enabled only while the view
        /// has a current row.
        /// </summary>
        protected virtual void RefreshDisplay()
        {
            this.btnDelete.ReadOnly = false;
            this.btnInsert.ReadOnly = false;
            this.btnMoveUp.ReadOnly = (trans.itemListView.HasRow) ? false : true;
            this.btnMoveDown.ReadOnly = (trans.itemListView.HasRow) ? false : true;
        }

        /// <summary>
        /// Locks or unlocks the editing buttons and the grid together; OK and Cancel are not
        /// affected.
        /// </summary>
        protected virtual void SetReadOnly(bool readOnly)
        {
            btnInsert.ReadOnly = readOnly;
            btnDelete.ReadOnly = readOnly;
            btnMoveDown.ReadOnly = readOnly;
            btnMoveUp.ReadOnly = readOnly;
            grdSortableList.ReadOnly = readOnly;
            grdSortableList.IsEpiReadOnly = readOnly;
        }

        /// <summary>
        /// A row fails if any display column is null or empty, except an empty Description when
        /// descriptions are hidden. It also fails if the view holds any repeated Value, since the
        /// distinct Value count is compared with the view count. Example: Values A, B, A give 2
        /// distinct against 3 rows, so every row fails.
        /// </summary>
        protected virtual bool IsValidItem(DataRow row)
        {
            DataTable listTable = trans.itemListView.dataView.Table;

            //check that all required textboxes have data
            foreach (string col in displayColumns)
            {
                if (row[col].Equals(System.DBNull.Value) || row[col].Equals(string.Empty))
                {
                    if (!col.Equals("Description") || trans.showDescription)
                        return false;
                }
            }

            if (trans.itemListView.dataView.ToTable(true, new String[] { "Value" }).Rows.Count != trans.itemListView.dataView.Count)
                return false;            

            return true;
        }

		/// <summary>
		/// Sorts the selected grid rows by the integer in their first cell and treats that cell as
		/// the Sequence to look up in the table. With nothing selected it falls back to the active
		/// row. The result is null rather than an empty array when nothing matches, and the callers
		/// test for that null.
		/// </summary>
		protected virtual DataRow[] getSelectedRows()
		{
            System.Collections.Generic.IEnumerable<UltraGridRow> orderedSelectedRows = this.grdSortableList.SelectedRowsIncludingDescendants.OrderBy(row => Convert.ToInt32(row.Cells[0].Value));
            int selectedRowCount = orderedSelectedRows.Count();

            DataRow[] selectedRows = null;

            if (selectedRowCount > 0)
            {
                List<DataRow> list = new List<DataRow>();
                string selectedRowValue;

                foreach (UltraGridRow row in orderedSelectedRows)
                {
                    selectedRowValue = row.Cells[0].Value.ToString();
                    list.AddRange(trans.itemListView.dataView.Table.Select(this.sortByColumn + " = " + selectedRowValue, this.sortByColumn));
                }

                selectedRows = list.ToArray();
            }
            else if (grdSortableList.ActiveRow != null)
            {
                string selectedRowValue = grdSortableList.ActiveRow.Cells[0].Value.ToString();
                selectedRows = trans.itemListView.dataView.Table.Select(this.sortByColumn + " = " + selectedRowValue);
            }

			return (selectedRows != null && selectedRows.Length > 0)? selectedRows: null;
		}

		/// <summary>
		/// Returns the first table row matching the filter, or null when none match.
		/// </summary>
		protected virtual DataRow getRowByQuery(string query)
		{
			DataRow[] resultRows = trans.itemListView.dataView.Table.Select(query);
			if (resultRows.Length > 0)
			{
				return resultRows[0];
			}
			return null;
		}
		#endregion User overrides -------------------------

        //========= Return Value Used By Caller ===========
		#region ReturnValue Code ======================
        internal object ReturnValue
        {
            // Builds the list in view (Sequence) order and skips rows that fail IsValidItem. With
            // descriptions each item is written as Value, tokenDelimiter, Description; otherwise
            // only Value is written. Each item ends with listDelimiter. Example: rows (A, x) and
            // (B, y) give "A`x~B`y", or "A~B" without descriptions. No items give "".
            get 
            {
                StringBuilder newList = new StringBuilder();
                foreach (DataRowView row in trans.itemListView.dataView)
                {
                    if (IsValidItem(row.Row))
                    {
                        if (trans.showDescription)
                        {
                            newList.Append(row["Value"].ToString() + tokenDelimiter.ToString() + row["Description"].ToString() + listDelimiter.ToString());
                        }
                        else
                        {
                            newList.Append(row["Value"].ToString() + listDelimiter.ToString());
                        }
                    }
                }
                // Drops the trailing delimiter added after the last item.
                if (newList.Length > 0) { newList.Remove(newList.Length - 1, 1); }

                return newList.ToString();
            }
        
        }

        //
        // Note: This code handles a List of Value,Description tokens delimted by "~"
        //
		public virtual void ImportFromList(string delimitedList)
		{
            // A null or empty list only clears the table: no placeholder row is added and no
            // notification is sent.
            if (string.IsNullOrEmpty(delimitedList))
            {
                trans.itemListTable.Clear();
                return;
            }
            // Example: "A`x~B" gives rows (1, A, x) and (2, B, ""). Any tokens after the second
            // are ignored, and because Split always returns at least one token, an empty item such
            // as the middle of "A~~B" still adds a row with an empty Value.
            string[] rows = delimitedList.Split(listDelimiter);
            int rowCount = 1;
            trans.itemListTable.Clear();
            foreach (string row in rows)
            {
                string[] tokens = row.Split(tokenDelimiter);
                if (tokens.Length >= 1)
                {
                    trans.CreateNewItemListRow(rowCount, tokens[0], ((tokens.Length > 1) ? tokens[1] : string.Empty));
                    rowCount = rowCount + 1;
                }
            }
            //Create dummy record to force an immediate repositioning
            if (trans.itemListView.dataView.Count <= 0)
            {
                trans.CreateNewItemListRow(rowCount, "", "");
            }
            // The Initialize notification points at the last row, and AcceptChanges then leaves
            // the imported rows with no pending changes.
            trans.itemListView.Notify(new EpiNotifyArgs(trans, trans.itemListView.dataView.Count - 1, EpiTransaction.NotifyType.Initialize));
            trans.itemListTable.AcceptChanges();
		}
        #endregion ReturnValue Code ====================

		#region Auto-Generated code ===================================================
		private System.ComponentModel.IContainer components = null;
		private Ice.Lib.Framework.EpiUltraGrid grdSortableList;
		private Ice.Lib.Framework.EpiButton btnDelete;
		private Ice.Lib.Framework.EpiButton btnInsert;
		private Ice.Lib.Framework.EpiButton btnMoveDown;
		private Ice.Lib.Framework.EpiButton btnMoveUp;
		private Ice.Lib.Framework.EpiButton btnOK;
		private Ice.Lib.Framework.EpiButton btnCancel;

		#region InitializeComponent ===================================================
		/// <summary>
		/// Creates and lays out the controls; the Delete, Insert, MoveUp and MoveDown clicks are
		/// wired here, while the OK and Cancel clicks are wired in the Transaction constructor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValueDescListForm));
            this.grdSortableList = new Ice.Lib.Framework.EpiUltraGrid();
            this.btnDelete = new Ice.Lib.Framework.EpiButton();
            this.btnInsert = new Ice.Lib.Framework.EpiButton();
            this.btnMoveDown = new Ice.Lib.Framework.EpiButton();
            this.btnMoveUp = new Ice.Lib.Framework.EpiButton();
            this.btnOK = new Ice.Lib.Framework.EpiButton();
            this.btnCancel = new Ice.Lib.Framework.EpiButton();
            ((System.ComponentModel.ISupportInitialize)(this.grdSortableList)).BeginInit();
            this.SuspendLayout();
            // 
            // grdSortableList
            // 
            this.grdSortableList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdSortableList.BaseCurrencyCols = new string[0];
            this.grdSortableList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.grdSortableList.DisabledColumns = new string[0];
            this.grdSortableList.DisplayLayout.MaxBandDepth = 1;
            this.grdSortableList.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grdSortableList.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grdSortableList.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.grdSortableList.DocCurrencyCols = new string[0];
            this.grdSortableList.EpiGuid = "98df5e73-599e-413d-9882-f4f64ef83180";
            this.grdSortableList.Location = new System.Drawing.Point(0, 3);
            this.grdSortableList.Name = "grdSortableList";
            this.grdSortableList.PreserveColSettings = new string[0];
            this.grdSortableList.Size = new System.Drawing.Size(354, 302);
            this.grdSortableList.TabIndex = 17;
            resources.ApplyResources(this.grdSortableList, "grdSortableList");
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.EpiGuid = "cfe77892-8644-49bf-a291-a7a03e0b080b";
            this.btnDelete.Location = new System.Drawing.Point(360, 41);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(34, 32);
            this.btnDelete.TabIndex = 24;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnInsert
            // 
            this.btnInsert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnInsert.EpiGuid = "e1e1e2c4-c2e8-42d7-947d-60fb348fd515";
            this.btnInsert.Location = new System.Drawing.Point(360, 3);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Size = new System.Drawing.Size(34, 32);
            this.btnInsert.TabIndex = 23;
            this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMoveDown.EpiGuid = "0355c729-6402-4327-b28b-fa50de99fba2";
            this.btnMoveDown.Location = new System.Drawing.Point(360, 117);
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Size = new System.Drawing.Size(34, 32);
            this.btnMoveDown.TabIndex = 22;
            this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMoveUp.EpiGuid = "888e3b57-7107-4a75-9356-b37e9fa69b51";
            this.btnMoveUp.Location = new System.Drawing.Point(360, 79);
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Size = new System.Drawing.Size(34, 32);
            this.btnMoveUp.TabIndex = 21;
            this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.EpiGuid = "84dd8df3-1001-4914-b578-04a9e58f597d";
            this.btnOK.Location = new System.Drawing.Point(221, 315);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(85, 22);
            this.btnOK.TabIndex = 25;
            resources.ApplyResources(this.btnOK, "btnOK");
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.EpiGuid = "751f7caf-5cca-48fe-8277-c1230f647462";
            this.btnCancel.Location = new System.Drawing.Point(312, 315);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 22);
            this.btnCancel.TabIndex = 26;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            // 
            // ValueDescListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(404, 359);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnInsert);
            this.Controls.Add(this.btnMoveDown);
            this.Controls.Add(this.btnMoveUp);
            this.Controls.Add(this.grdSortableList);
            this.EpiGuid = "78f38c4c-8c89-4590-bd05-9653d3ef4243";
            this.Name = "ValueDescListForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.grdSortableList)).EndInit();
            this.ResumeLayout(false);
        }
		#endregion InitializeComponent ===================================================
		#endregion Auto-Generated code ================================================
	}
}
