/*
 * Drives the attribute part of the entry form as a user would. Each case runs its body through
 * Ui.Run, opens a form with Ui.Start, adds a class and an attribute, then changes editors found by
 * name on the Detail panel or in the grid on the List tab. Assertions read both the controls'
 * state (Enabled, Text, MaskInput) and the current row of the transaction's PartAttrClassDtlView,
 * so a case checks that a screen change reached the data and the other way round. Cases that pass
 * a Ui.NewStore path read that file afterwards to see what was saved.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Erp.UI.App.PartAttrClassEntry;
using Ice.Lib;
using Ice.Lib.Framework;
using Xunit;

namespace PartAttrClassEntry.Tests
{
    /// <summary>Attributes, through the Detail and List tabs.</summary>
    public class AttributeTests
    {
        /// <summary>
        /// Finds the editor by its field name, so a case can reach any editor on the Detail panel
        /// without knowing the editor's type.
        /// </summary>
        private static Control Editor(PartAttrClassForm form, string name) { return Ui.Field<Control>(Ui.Detail(form), name); }

        /// <summary>
        /// Every case that needs an existing attribute starts from class CLS with one attribute ATT
        /// of the given data type. The store is handed to Ui.Start unchanged.
        /// </summary>
        private static PartAttrClassForm WithAttribute(string dataType, string store = null)
        {
            PartAttrClassForm form = Ui.Start(store);
            Ui.AddClass(form, "CLS", "A class");
            Ui.AddAttribute(form, "ATT", dataType);
            return form;
        }

        [Fact]
        public void NewAttributeBelongsToTheClassAndItsIdIsLockedOnceSaved()
        {
            Ui.Run(() =>
            {
                PartAttrClassForm form = Ui.Start();
                Ui.AddClass(form, "CLS", "A class");
                Ui.Tool(form, "New Attribute");
                // The new attribute takes the class ID in a field that cannot be edited, while its
                // own ID stays open until the first save.
                Assert.Equal("CLS", Editor(form, "txtAttrClassID").Text);
                Assert.False(Editor(form, "txtAttrClassID").Enabled);
                Assert.True(Editor(form, "txtAttributeID").Enabled);
                Ui.Type(Editor(form, "txtAttributeID"), "ATT");
                Ui.Tool(form, "Save");
                Assert.False(Editor(form, "txtAttributeID").Enabled);
            });
        }

        [Fact]
        public void ChoosingDateWritesTheTypeAndTheDateFormat()
        {
            Ui.Run(() =>
            {
                PartAttrClassForm form = WithAttribute("Date");
                Assert.Equal("Date", Ui.Row(Ui.Trans(form).PartAttrClassDtlView)["FieldDataType"]);
                Assert.Equal("{date}", Editor(form, "txtFormat").Text);
                // The list panel's combo offers exactly these six types, in this order.
                Assert.Equal(new[] { "Character", "CheckBox", "ComboBox", "Date", "Decimal", "Integer" }, form.childDockPanel1.childListPanel1.cboDataType.Items.Cast<string>());
            });
        }

        [Fact]
        public void EachDataTypeLeavesOnlyItsOwnEditorsEnabled()
        {
            string[] editors = { "txtCharacter", "cbkInitialLogical", "decInitialDecimal", "decMinDecimal", "decMaxDecimal", "dtInitialDate", "dtMinDate", "dtMaxDate", "btnListValues", "txtFormat", "numIncrement" };
            // The key "" stands for no data type. Each value lists the editors expected to be
            // enabled, in the order of the editors array, because Where keeps that order and
            // Assert.Equal compares in sequence. For example, "Date" must give dtInitialDate,
            // dtMinDate, dtMaxDate.
            Dictionary<string, string[]> enabled = new Dictionary<string, string[]>
            {
                { "", new[] { "txtFormat" } },
                { "Character", new[] { "txtCharacter", "txtFormat" } },
                { "CheckBox", new[] { "cbkInitialLogical" } },
                { "ComboBox", new[] { "btnListValues" } },
                { "Date", new[] { "dtInitialDate", "dtMinDate", "dtMaxDate" } },
                { "Decimal", new[] { "decInitialDecimal", "decMinDecimal", "decMaxDecimal", "txtFormat", "numIncrement" } },
                { "Integer", new[] { "decInitialDecimal", "decMinDecimal", "decMaxDecimal", "txtFormat", "numIncrement" } },
            };
            Ui.Run(() =>
            {
                PartAttrClassForm form = WithAttribute("");
                foreach (KeyValuePair<string, string[]> type in enabled)
                {
                    // The empty key clears the choice with null rather than looking for an empty
                    // item.
                    Ui.Detail(form).cboDataType.SelectedItem = type.Key == "" ? null : type.Key;
                    Assert.Equal(type.Value, editors.Where(e => Editor(form, e).Enabled));
                    // The web attribute box stays disabled whatever the type.
                    Assert.False(Editor(form, "chkWebAttribute").Enabled);
                }
            });
        }

        [Fact]
        public void AnAttributeInUseKeepsItsTypeFormatAndValuesLocked()
        {
            Ui.Run(() =>
            {
                PartAttrClassForm form = WithAttribute("Decimal");
                Transaction trans = Ui.Trans(form);
                // Only the data is changed here, with no typing; the locks must follow from the
                // row's InUse alone.
                Ui.Row(trans.PartAttrClassDtlView)["InUse"] = true;
                foreach (string locked in new[] { "cboDataType", "numIncrement", "txtFormat", "decInitialDecimal", "decMinDecimal", "decMaxDecimal" })
                    Assert.False(Editor(form, locked).Enabled, locked);
                Assert.True(Editor(form, "txtDesc").Enabled);
                Assert.True(Editor(form, "eshInUse").Visible);
            });
        }

        [Fact]
        public void AFormatTheServerRefusesIsNotKeptAndAnEmptyOneIs()
        {
            Ui.Run(() =>
            {
                PartAttrClassForm form = WithAttribute("Decimal");
                DataRow row = Ui.Row(Ui.Trans(form).PartAttrClassDtlView);
                // Traced: "-nn,nnn.nn" is kept. Then "abc" and "nn.n.n" are refused, and the row
                // and the editor both go back to "-nn,nnn.nn". An empty text is accepted and
                // clears the format.
                Ui.Type(Editor(form, "txtFormat"), "-nn,nnn.nn");
                Assert.Equal("-nn,nnn.nn", row["FieldFormat"]);
                Ui.Type(Editor(form, "txtFormat"), "abc");
                Assert.Equal("-nn,nnn.nn", row["FieldFormat"]);
                Assert.Equal("-nn,nnn.nn", Editor(form, "txtFormat").Text);
                Ui.Type(Editor(form, "txtFormat"), "nn.n.n");
                Assert.Equal("-nn,nnn.nn", row["FieldFormat"]);
                Ui.Type(Editor(form, "txtFormat"), "");
                Assert.Equal("", row["FieldFormat"]);
            });
        }

        [Fact]
        public void TheFormatBecomesTheMaskOfTheEditorsOfItsType()
        {
            Ui.Run(() =>
            {
                PartAttrClassForm form = WithAttribute("Decimal");
                Ui.Type(Editor(form, "decInitialDecimal"), "12.5");
                Ui.Type(Editor(form, "txtFormat"), "-nnnn.nn");
                EpiNumericEditor initial = Ui.Detail(form).decInitialDecimal;
                Assert.Equal("-nnnn.nn", initial.MaskInput);
                Assert.Equal("-nnnn.nn", Ui.Detail(form).decMaxDecimal.MaskInput);
                // The expected text is built with the current culture, so the check holds whatever
                // the decimal separator is, for example "12.50".
                Assert.Equal(12.5m.ToString("F2"), initial.Text);
            });
        }

        [Fact]
        public void ATypeChangeSetsTheInitialValueFromTheTypesInitialColumn()
        {
            Ui.Run(() =>
            {
                PartAttrClassForm form = WithAttribute("Character");
                Ui.Type(Editor(form, "txtCharacter"), "red");
                // Going from Character to CheckBox sets "False". Going back must bring back the
                // typed "red", so the value typed for one type survives a visit to another.
                Ui.Detail(form).cboDataType.SelectedItem = "CheckBox";
                Assert.Equal("False", Ui.Row(Ui.Trans(form).PartAttrClassDtlView)["InitialValue"]);
                Ui.Detail(form).cboDataType.SelectedItem = "Character";
                Assert.Equal("red", Ui.Row(Ui.Trans(form).PartAttrClassDtlView)["InitialValue"]);
            });
        }

        /// <summary>
        /// DoEvents handles the messages queued by the tab switch before the grid is focused and
        /// returned.
        /// </summary>
        private static EpiUltraGrid ListTab(PartAttrClassForm form)
        {
            TabControl tabs = Ui.Tabs(form);
            tabs.SelectedIndex = 1;
            Application.DoEvents();
            form.childDockPanel1.childListPanel1.grdList.Focus();
            return form.childDockPanel1.childListPanel1.grdList;
        }

        [Fact]
        public void MovingToAnotherAttributeSavesFirstAndPreviewsItsFormat()
        {
            Ui.Run(() =>
            {
                string store = Ui.NewStore();
                PartAttrClassForm form = WithAttribute("Decimal", store);
                Ui.Type(Editor(form, "txtFormat"), "nnn.n");
                Ui.Tool(form, "Save");
                Ui.AddAttribute(form, "DAY", "Date");
                Ui.Type(Editor(form, "txtLabel"), "Day label");
                // The Yes is given ahead of the move below, which asks "Save changes?" because the
                // label is unsaved.
                Ui.Answer(DialogResult.Yes);
                EpiUltraGrid grid = ListTab(form);
                // The cast reaches DataGridView's own Rows, which UltraGrid hides with its
                // RowsCollection. Setting CurrentCell goes through SetCurrentCellAddressCore,
                // where the grid raises BeforeCellActivate.
                grid.CurrentCell = ((DataGridView)grid).Rows[0].Cells[2];
                Assert.Contains("Save changes?", EpiMessageBox.Shown);
                Assert.Contains("Day label", File.ReadAllText(store));
                // Row 0 is ATT, the Decimal attribute saved with "nnn.n", and its format has
                // become the mask of the initial decimal editor.
                Assert.Equal("nnn.n", Ui.Detail(form).decInitialDecimal.MaskInput);
            });
        }

        [Fact]
        public void TheListTabShowsTheAttributesAndPicksTheCurrentOne()
        {
            Ui.Run(() =>
            {
                string store = Ui.NewStore();
                PartAttrClassForm form = WithAttribute("Decimal", store);
                Ui.AddAttribute(form, "BETA", "Integer");
                EpiUltraGrid grid = ListTab(form);
                Assert.Equal(2, grid.Rows.Count);
                // The bookkeeping columns are hidden and only the data columns such as AttributeID
                // are shown.
                Assert.False(grid.Columns["RowMod"].Visible);
                Assert.False(grid.Columns["SysRowID"].Visible);
                Assert.False(grid.Columns["SysRevID"].Visible);
                Assert.True(grid.Columns["AttributeID"].Visible);
                grid.CurrentCell = ((DataGridView)grid).Rows[0].Cells[2];
                Assert.Equal("ATT", Editor(form, "txtAttributeID").Text);
                Ui.Type(Editor(form, "txtLabel"), "Picked label");
                Ui.Tool(form, "Save");
                // The pick followed by the save shows no message at all, and the label picked on
                // ATT is what is written.
                Assert.Empty(EpiMessageBox.Shown);
                Assert.Contains("Picked label", File.ReadAllText(store));
            });
        }
    }
}
