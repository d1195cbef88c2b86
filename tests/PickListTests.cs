/*
 * Exercises the List Values dialog of a ComboBox attribute, whose ListValues column holds items as
 * value`description pairs joined by ~. OpenList starts a form, writes the list into the attribute
 * row and clicks the List Values button. While the dialog is open, a timer tick runs the case's
 * checks through the Dialog helper, which reaches the dialog's grid by field name and as a plain
 * DataGridView. What the dialog wrote back is then read from the row with ListValues.
 */
using System;
using System.Data;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Erp.UI.App.PartAttrClassEntry;
using Ice.Lib;
using Ice.Lib.Framework;
using Xunit;

namespace PartAttrClassEntry.Tests
{
    /// <summary>The List Values dialog, opened by the attribute's List Values button as the transaction opens it.</summary>
    public class PickListTests
    {
        /// <summary>
        /// Wraps one open dialog. Grid and Cells are the same control: Cells views it as
        /// DataGridView, so the base Rows, CurrentCell and selection can be reached past
        /// UltraGrid's own Rows.
        /// </summary>
        private class Dialog
        {
            public ValueDescListForm Form;
            public EpiUltraGrid Grid { get { return Ui.Field<EpiUltraGrid>(this.Form, "grdSortableList"); } }
            public DataGridView Cells { get { return this.Grid; } }
            public void Click(string button) { Ui.Field<Button>(this.Form, button).PerformClick(); }
            /// <summary>
            /// Shows each row as it appears in ListValues: "A`Alpha~B`Beta" gives "A`Alpha" and
            /// "B`Beta".
            /// </summary>
            public string[] Values { get { return this.Cells.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Value"].Value + "`" + r.Cells["Description"].Value).ToArray(); } }
            public void Activate(int row) { this.Cells.CurrentCell = this.Cells.Rows[row].Cells["Value"]; }
            /// <summary>
            /// The first given row becomes current, and the selection is then cleared so that only
            /// the given rows end up selected. rows must not be empty.
            /// </summary>
            public void Select(params int[] rows)
            {
                this.Activate(rows[0]);
                this.Cells.ClearSelection();
                foreach (int row in rows) this.Cells.Rows[row].Selected = true;
            }
            public void Key(Keys key)
            {
                // ProcessCmdKey is protected, so it is called by reflection with an empty Message.
                // In the stub this raises KeyDown and handles Delete without reading the message.
                typeof(Infragistics.Win.UltraWinGrid.UltraGrid).GetMethod("ProcessCmdKey", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this.Grid, new object[] { new Message(), key });
            }
        }

        /// <summary>
        /// A ComboBox attribute whose ListValues are given; its List Values button opens the
        /// dialog, where act runs, then the dialog is cancelled unless act closed it.
        /// </summary>
        private static PartAttrClassForm OpenList(string listValues, Action<Dialog> act)
        {
            PartAttrClassForm form = Ui.Start();
            Ui.AddClass(form, "CLS", "A class");
            Ui.AddAttribute(form, "PICK", "ComboBox");
            Ui.Row(Ui.Trans(form).PartAttrClassDtlView)["ListValues"] = listValues;
            // act runs inside a timer tick while the click is still running. Any exception, a
            // failed assertion included, is kept and thrown after the dialog has closed and the
            // click has returned, with its stack trace preserved by ExceptionDispatchInfo.
            ExceptionDispatchInfo failure = null;
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                ValueDescListForm open = Application.OpenForms.OfType<ValueDescListForm>().FirstOrDefault(f => f.Visible);
                if (open == null) return;
                timer.Stop();
                try { act(new Dialog { Form = open }); }
                catch (Exception ex) { failure = ExceptionDispatchInfo.Capture(ex); }
                if (open.Visible) open.DialogResult = DialogResult.Cancel;
            };
            timer.Start();
            Ui.Detail(form).btnListValues.PerformClick();
            // The timer is disposed only after the click has returned.
            timer.Dispose();
            if (failure != null) failure.Throw();
            return form;
        }

        private static string ListValues(PartAttrClassForm form) { return Ui.Row(Ui.Trans(form).PartAttrClassDtlView)["ListValues"].ToString(); }

        [Fact]
        public void OpeningShowsTheItemsInOrderWithTheFirstSelected()
        {
            Ui.Run(() => OpenList("A`Alpha~B`Beta~C`Gamma", d =>
            {
                Assert.Equal(new[] { "A`Alpha", "B`Beta", "C`Gamma" }, d.Values);
                Assert.Equal(new[] { "Value", "Description" }, d.Cells.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.Name));
                // These are the column widths the dialog's layout is expected to give the two
                // visible columns.
                Assert.Equal(122, d.Cells.Columns["Value"].Width);
                Assert.Equal(207, d.Cells.Columns["Description"].Width);
                Assert.True(d.Cells.Rows[0].Selected);
            }));
        }

        [Fact]
        public void InsertAppendsARowToTypeInAndIsRefusedWhileTheCurrentRowIsInvalid()
        {
            // The middle item "`" has an empty value and an empty description, so row 1 is invalid
            // from the start.
            Ui.Run(() => OpenList("A`Alpha~`~B`Beta", d =>
            {
                d.Activate(1);
                d.Click("btnInsert");
                // With the invalid row current, Insert shows the message and adds no row.
                Assert.Contains("InvalidItemCannotInsert", EpiMessageBox.Shown);
                Assert.Equal(3, d.Cells.Rows.Count);

                d.Cells.Rows[1].Cells["Value"].Value = "C";
                d.Cells.Rows[1].Cells["Description"].Value = "Gamma";
                d.Click("btnInsert");
                // Once row 1 is complete, Insert appends row 3 and starts editing its Value cell.
                Assert.Equal(4, d.Cells.Rows.Count);
                Assert.Equal(3, d.Cells.CurrentCell.RowIndex);
                Assert.Equal("Value", d.Cells.CurrentCell.OwningColumn.Name);
                Assert.True(d.Cells.IsCurrentCellInEditMode);

                d.Cells.CancelEdit();
                d.Cells.Rows[3].Cells["Value"].Value = "D";
                d.Cells.Rows[3].Cells["Description"].Value = "Delta";
                d.Cells.CurrentCell = d.Cells.Rows[3].Cells["Description"];
                // Tab in Description, the last column of a complete row, appends a further row: 4
                // rows become 5.
                d.Key(Keys.Tab);
                Assert.Equal(5, d.Cells.Rows.Count);
            }));
        }

        [Fact]
        public void DeleteRemovesTheSelectedRowsAndRenumbersTheRest()
        {
            Ui.Run(() => OpenList("A`Alpha~B`Beta~C`Gamma~D`Delta", d =>
            {
                d.Select(1);
                d.Click("btnDelete");
                Assert.Equal(new[] { "A`Alpha", "C`Gamma", "D`Delta" }, d.Values);
                d.Select(0);
                d.Key(Keys.Delete);
                Assert.Equal(new[] { "C`Gamma", "D`Delta" }, d.Values);
                // Sequence is renumbered from 1 after the deletes: C gets 1 and D gets 2.
                Assert.Equal(new[] { 1, 2 }, d.Cells.Rows.Cast<DataGridViewRow>().Select(r => (int)r.Cells["Sequence"].Value));
            }));
        }

        [Fact]
        public void MovingKeepsTheMovedRowSelectedAndActiveAndTheFirstRowCannotRise()
        {
            Ui.Run(() => OpenList("A`Alpha~B`Beta~C`Gamma", d =>
            {
                d.Select(1);
                d.Click("btnMoveUp");
                Assert.Equal(new[] { "B`Beta", "A`Alpha", "C`Gamma" }, d.Values);
                // B moved from row 1 to row 0 and is both active and selected there.
                Assert.Equal(0, d.Grid.ActiveRow.Index);
                Assert.True(d.Cells.Rows[0].Selected);
                // The first row cannot rise: a second Move Up leaves the order as it is.
                d.Click("btnMoveUp");
                Assert.Equal(new[] { "B`Beta", "A`Alpha", "C`Gamma" }, d.Values);
                d.Click("btnMoveDown");
                Assert.Equal(new[] { "A`Alpha", "B`Beta", "C`Gamma" }, d.Values);
                Assert.Equal(1, d.Grid.ActiveRow.Index);

                // With no current cell and no selection, Move Up, Move Down and Delete change
                // nothing and show no message.
                d.Cells.CurrentCell = null;
                d.Cells.ClearSelection();
                d.Click("btnMoveUp");
                d.Click("btnMoveDown");
                d.Click("btnDelete");
                Assert.Equal(new[] { "A`Alpha", "B`Beta", "C`Gamma" }, d.Values);
                Assert.Empty(EpiMessageBox.Shown);
            }));
        }

        [Fact]
        public void AValueThatAnotherRowHasIgnoringCaseStaysInEdit()
        {
            Ui.Run(() => OpenList("A`Alpha~B`Beta", d =>
            {
                d.Activate(1);
                d.Cells.BeginEdit(true);
                // "a" matches row 0's "A" when case is ignored, so ending the edit fails, shows
                // the message and keeps the cell in edit.
                d.Cells.EditingControl.Text = "a";
                Assert.False(d.Cells.EndEdit());
                Assert.Contains("InvalidListValue", EpiMessageBox.Shown);
                Assert.True(d.Cells.IsCurrentCellInEditMode);
            }));
        }

        [Fact]
        public void AnInvalidRowCannotBeLeft()
        {
            Ui.Run(() => OpenList("A`Alpha~`~B`Beta", d =>
            {
                d.Activate(1);
                // Moving from the invalid row 1 to row 0 is refused with a message, and row 1
                // stays current.
                d.Activate(0);
                Assert.Contains("InvalidListValue", EpiMessageBox.Shown);
                Assert.Equal(1, d.Cells.CurrentCell.RowIndex);
            }));
        }

        [Fact]
        public void OkWritesTheListBackAndCancelLeavesIt()
        {
            Ui.Run(() =>
            {
                PartAttrClassForm form = OpenList("A`Alpha~B`Beta", d =>
                {
                    d.Select(1);
                    d.Click("btnMoveUp");
                    d.Click("btnOK");
                });
                // OK writes the moved order back as "B`Beta~A`Alpha". Cancel keeps the list as it
                // was, although a row was deleted in the dialog.
                Assert.Equal("B`Beta~A`Alpha", ListValues(form));

                form = OpenList("A`Alpha~B`Beta", d =>
                {
                    d.Select(1);
                    d.Click("btnDelete");
                    d.Click("btnCancel");
                });
                Assert.Equal("A`Alpha~B`Beta", ListValues(form));
            });
        }

        [Fact]
        public void AListThatStillHasADuplicateComesBackEmpty()
        {
            Ui.Run(() =>
            {
                PartAttrClassForm form = OpenList("A`Alpha~A`Again", d => d.Click("btnOK"));
                // "A" appears twice, and after OK the attribute's ListValues is empty.
                Assert.Equal("", ListValues(form));
            });
        }
    }
}
