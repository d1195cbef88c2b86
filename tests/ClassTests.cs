/*
 * Covers the class half of the form: loading by typed ID or by search, new, save, delete, undo,
 * refresh and clear. Several cases open two forms on one Ui.NewStore file, so the second form can
 * learn of the first one's classes only through what was written there. File.ReadAllText and
 * File.Exists on that path show what a save or delete left behind. Message boxes are checked
 * through EpiMessageBox.Shown, and Ui.Answer gives the reply to a question before the tool or move
 * that asks it.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Erp.UI.App.PartAttrClassEntry;
using Ice.Lib;
using Xunit;

namespace PartAttrClassEntry.Tests
{
    /// <summary>Attribute classes, through the form's tools and fields.</summary>
    public class ClassTests
    {
        [Fact]
        public void TypingAStoredIdOpensTheClassWithItsAttributes()
        {
            Ui.Run(() =>
            {
                string store = Ui.NewStore();
                PartAttrClassForm first = Ui.Start(store);
                Ui.AddClass(first, "COLOR", "Colours");
                Ui.AddAttribute(first, "SHADE", "Character");
                // The first form is disposed before the second starts, so COLOR can only come from
                // the store file.
                first.Dispose();

                PartAttrClassForm form = Ui.Start(store);
                form.detailPanel1.txtKeyField.Focus();
                // The ID is typed in lower case, and the field then shows the stored "COLOR", so
                // the lookup ignores case and takes the stored spelling.
                Ui.Type(form.detailPanel1.txtKeyField, "color");
                Assert.Equal("COLOR", form.detailPanel1.txtKeyField.Text);
                // A class loaded from the store counts as unchanged.
                Assert.False(Ui.Trans(form).PartAttrClassView.dataView.Table.DataSet.HasChanges());
                Assert.Equal("Colours", form.detailPanel1.txtDescription.Text);
                Assert.Equal("SHADE", Ui.Field<Control>(Ui.Detail(form), "txtAttributeID").Text);
                // The attribute panel is enabled once a class is loaded; ClearEmptiesTheScreen
                // checks it disabled again with no class.
                Assert.True(form.childDockPanel1.Enabled);
            });
        }

        [Fact]
        public void TypingAnUnknownIdStartsANewClassWithThatId()
        {
            Ui.Run(() =>
            {
                PartAttrClassForm form = Ui.Start();
                Ui.Type(form.detailPanel1.txtKeyField, "SIZE");
                Transaction trans = Ui.Trans(form);
                Assert.Equal("SIZE", Ui.Row(trans.PartAttrClassView)["AttrClassID"]);
                // RowMod "A" marks an added row that has not yet been saved. The same mark is
                // checked after New Class and after a refused save.
                Assert.Equal("A", Ui.Row(trans.PartAttrClassView)["RowMod"]);
            });
        }

        [Fact]
        public void SearchLoadsTheChosenClass()
        {
            Ui.Run(() =>
            {
                PartAttrClassForm form = Ui.Start();
                Ui.AddClass(form, "A1", "First");
                Ui.AddClass(form, "B2", "Second");
                Ui.Tool(form, "Clear");
                // The search dialog is open while the button's click runs, so a timer acts on it.
                // Each tick looks for the form named PartAttrClassSearch and returns until it is
                // open. The timer stops before acting, so the selection is made once. It then
                // selects row 1, the second of the two classes, and closes the dialog with OK by
                // setting DialogResult.
                Timer answer = new Timer { Interval = 50 };
                answer.Tick += delegate
                {
                    Form search = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == "PartAttrClassSearch");
                    if (search == null) return;
                    answer.Stop();
                    DataGridView list = search.Controls.OfType<DataGridView>().Single();
                    list.ClearSelection();
                    list.Rows[1].Selected = true;
                    search.DialogResult = DialogResult.OK;
                };
                answer.Start();
                form.detailPanel1.btnKeyField.PerformClick();
                Assert.Equal("B2", form.detailPanel1.txtKeyField.Text);
                Assert.Equal("Second", form.detailPanel1.txtDescription.Text);
            });
        }

        [Fact]
        public void NewClassToolStartsAnEmptyClassWhoseIdCanBeTyped()
        {
            Ui.Run(() =>
            {
                PartAttrClassForm form = Ui.Start();
                Ui.Tool(form, "New Class");
                Assert.Equal("A", Ui.Row(Ui.Trans(form).PartAttrClassView)["RowMod"]);
                Assert.True(form.detailPanel1.txtKeyField.Enabled);
                Assert.Equal("", form.detailPanel1.txtKeyField.Text);
            });
        }

        [Fact]
        public void TheDescriptionIsEditedWhileTheWebClassStaysOffWithoutTheLicence()
        {
            Ui.Run(() =>
            {
                PartAttrClassForm form = Ui.Start();
                Ui.AddClass(form, "WEB", "Web things");
                Ui.Type(form.detailPanel1.txtDescription, "Shop things");
                Assert.Equal("Shop things", Ui.Row(Ui.Trans(form).PartAttrClassView)["Description"]);
                // The web class box stays disabled while the description can be edited.
                Assert.False(Ui.Field<Control>(form.detailPanel1, "chkWebClass").Enabled);
            });
        }

        [Fact]
        public void SaveStoresTheClass()
        {
            Ui.Run(() =>
            {
                string store = Ui.NewStore();
                // The first form is not kept; that a second form shows "Kept" proves AddClass left
                // the class in the store.
                Ui.AddClass(Ui.Start(store), "KEEP", "Kept");
                PartAttrClassForm form = Ui.Start(store);
                Ui.Type(form.detailPanel1.txtKeyField, "KEEP");
                Assert.Equal("Kept", form.detailPanel1.txtDescription.Text);
            });
        }

        [Fact]
        public void SaveRefusesMissingIdsAndAStoredIdAndStoresNothing()
        {
            Ui.Run(() =>
            {
                string store = Ui.NewStore();
                PartAttrClassForm form = Ui.Start(store);
                Ui.Tool(form, "New Class");
                Ui.Type(form.detailPanel1.txtDescription, "No ID");
                Ui.Tool(form, "Save");
                // A class without an ID is refused: the message is shown, the typed description
                // stays on screen, and the store file is never created.
                Assert.Contains("The attribute class ID is required.", EpiMessageBox.Shown);
                Assert.Equal("No ID", form.detailPanel1.txtDescription.Text);
                Assert.False(File.Exists(store));

                Ui.Type(form.detailPanel1.txtKeyField, "ONE");
                Ui.Tool(form, "Save");
                // Once ONE is saved, a new attribute without an ID is refused the same way.
                Ui.Tool(form, "New Attribute");
                Ui.Tool(form, "Save");
                Assert.Contains("The attribute ID is required.", EpiMessageBox.Shown);

                PartAttrClassForm other = Ui.Start(store);
                Ui.Tool(other, "New Class");
                Ui.Type(other.detailPanel1.txtKeyField, "ONE");
                Ui.Tool(other, "Save");
                // A second form adding the stored ID ONE again gets the duplicate message, and its
                // row stays an unsaved addition.
                Assert.Contains("Attribute class ONE already exists.", EpiMessageBox.Shown);
                Assert.Equal("A", Ui.Row(Ui.Trans(other).PartAttrClassView)["RowMod"]);
            });
        }

        [Fact]
        public void DeleteRemovesTheClassWithItsAttributesFromScreenAndStore()
        {
            Ui.Run(() =>
            {
                string store = Ui.NewStore();
                PartAttrClassForm form = Ui.Start(store);
                Ui.AddClass(form, "GONE", "Going");
                Ui.AddAttribute(form, "PART", "Decimal");
                // Entering the class's description makes Delete remove the class with its
                // attributes. DeleteOfTheLastUsedAttributeKeepsItsClass enters the attribute's
                // txtDesc instead, and only that attribute goes, so the field last entered chooses
                // what Delete removes.
                Ui.Invoke(form.detailPanel1.txtDescription, "OnEnter", EventArgs.Empty);
                Ui.Answer(DialogResult.Yes);
                Ui.Tool(form, "Delete");
                Assert.False(Ui.Trans(form).PartAttrClassView.HasRow);
                Assert.DoesNotContain("GONE", File.ReadAllText(store));
                Assert.DoesNotContain("PART", File.ReadAllText(store));
            });
        }

        [Fact]
        public void DeleteOfTheLastUsedAttributeKeepsItsClass()
        {
            Ui.Run(() =>
            {
                string store = Ui.NewStore();
                PartAttrClassForm form = Ui.Start(store);
                Ui.AddClass(form, "STAY", "Staying");
                Ui.AddAttribute(form, "DROP", "Decimal");
                Ui.Invoke(Ui.Field<Control>(Ui.Detail(form), "txtDesc"), "OnEnter", EventArgs.Empty);
                Ui.Answer(DialogResult.Yes);
                Ui.Tool(form, "Delete");
                Assert.False(Ui.Trans(form).PartAttrClassDtlView.HasRow);
                Assert.True(Ui.Trans(form).PartAttrClassView.HasRow);
                Assert.DoesNotContain("DROP", File.ReadAllText(store));
                Assert.Contains("STAY", File.ReadAllText(store));
            });
        }

        [Fact]
        public void DeleteOfAnUnsavedClassOnlyDiscardsIt()
        {
            Ui.Run(() =>
            {
                string store = Ui.NewStore();
                PartAttrClassForm form = Ui.Start(store);
                Ui.Tool(form, "New Class");
                Ui.Answer(DialogResult.Yes);
                Ui.Tool(form, "Delete");
                Assert.False(Ui.Trans(form).PartAttrClassView.HasRow);
                // A class never saved leaves no store file behind.
                Assert.False(File.Exists(store));
            });
        }

        [Fact]
        public void UndoDiscardsTheChangesAfterAsking()
        {
            Ui.Run(() =>
            {
                PartAttrClassForm form = Ui.Start();
                Ui.AddClass(form, "U", "Before");
                Ui.Type(form.detailPanel1.txtDescription, "After");
                // The No reply leaves "After" in place; only the Yes reply brings back "Before".
                Ui.Answer(DialogResult.No);
                Ui.Tool(form, "Undo");
                Assert.Equal("After", form.detailPanel1.txtDescription.Text);
                Ui.Answer(DialogResult.Yes);
                Ui.Tool(form, "Undo");
                Assert.Equal("Before", form.detailPanel1.txtDescription.Text);
            });
        }

        [Fact]
        public void RefreshReloadsWhatAnotherEntryStored()
        {
            Ui.Run(() =>
            {
                string store = Ui.NewStore();
                PartAttrClassForm form = Ui.Start(store);
                Ui.AddClass(form, "R", "Old");
                PartAttrClassForm other = Ui.Start(store);
                Ui.Type(other.detailPanel1.txtKeyField, "R");
                Ui.Type(other.detailPanel1.txtDescription, "New");
                Ui.Tool(other, "Save");
                // The first form still shows "Old" until Refresh reads the other form's save from
                // the shared store.
                Ui.Tool(form, "Refresh");
                Assert.Equal("New", form.detailPanel1.txtDescription.Text);
            });
        }

        [Fact]
        public void ClearEmptiesTheScreen()
        {
            Ui.Run(() =>
            {
                PartAttrClassForm form = Ui.Start();
                Ui.AddClass(form, "C", "Cleared");
                Ui.Tool(form, "Clear");
                Assert.Equal("", form.detailPanel1.txtKeyField.Text);
                Assert.False(Ui.Trans(form).PartAttrClassView.HasRow);
                Assert.False(form.childDockPanel1.Enabled);
            });
        }

        [Fact]
        public void FindIdAnswersTheTablePositionIgnoringCase()
        {
            Ui.Run(() =>
            {
                PartAttrClassForm form = Ui.Start();
                Ui.AddClass(form, "Find", "Found");
                // FindID gives the zero-based table position: "FIND" matches "Find" at 0, and an
                // unknown ID gives -1.
                Assert.Equal(0, Ui.Trans(form).FindID("FIND"));
                Assert.Equal(-1, Ui.Trans(form).FindID("other"));
            });
        }

        [Fact]
        public void MovingToTheAttributesAsksToSaveTheClassFirst()
        {
            Ui.Run(() =>
            {
                string store = Ui.NewStore();
                PartAttrClassForm form = Ui.Start(store);
                Ui.AddClass(form, "V", "Unsaved");
                Ui.Type(form.detailPanel1.txtDescription, "Saved on leaving");
                Ui.Answer(DialogResult.Yes);
                // Entering an attribute editor while the class has unsaved changes asks "Save
                // changes?", and the Yes given above writes the description to the store.
                Ui.Invoke(Ui.Field<Control>(Ui.Detail(form), "txtDesc"), "OnEnter", EventArgs.Empty);
                Assert.Contains("Save changes?", EpiMessageBox.Shown);
                Assert.Contains("Saved on leaving", File.ReadAllText(store));
            });
        }
    }
}
