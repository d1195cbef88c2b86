/*
 * Runs a maintenance screen for attribute classes and their detail rows on top of a server adapter
 * whose dataset holds a parent PartAttrClass table and a child PartAttrClassDtl table, plus a
 * local item list table of value and description pairs. TransactionLoad must run before anything
 * else: it connects the adapter, wraps the tables in named views, links child rows to the parent
 * on AttrClassID, wires column and row events and registers the row rules that switch detail
 * columns on and off. Search, navigation, new, delete and refresh all call Update first, so
 * pending edits are saved or discarded before other data is loaded. Undo rejects pending changes
 * across the whole dataset, not just one table. Two events tell the form whether a class is loaded
 * and which data type and format the current detail row has, so the form can preview that format.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Ice.Core;
using Ice.Lib.Framework;
using Ice.Lib.ExtendedProps;
using Ice.Lib;
using Ice.Lib.Searches;

using Erp.Adapters;


namespace Erp.UI.App.PartAttrClassEntry {
    public class Transaction : EpiTransaction {
        #region Declarations

        /// <summary>
        /// Raised with true when the parent view holds a class after a load, search, new or delete,
        /// and with false when it is empty or has been cleared.
        /// </summary>
        public delegate void AttrClassChangedHandler(bool exists);
        public event AttrClassChangedHandler AttrClassChanged;
        /// <summary>
        /// Only fires when a handler is attached; derived classes can override this to intercept
        /// the notification.
        /// </summary>
        protected virtual void OnAttrClassChanged(bool exists) {
            if(this.AttrClassChanged != null) {
                this.AttrClassChanged(exists);
            }
        }
        /// <summary>
        /// Carries the current detail row's FieldDataType and FieldFormat text; raised after loads,
        /// detail row moves and non-blank FieldFormat edits.
        /// </summary>
        public delegate void FieldFormatChangedHandler(string dataType, string dataFormat);
        public event FieldFormatChangedHandler FieldFormatChanged;
        protected virtual void OnFieldFormatChanged(string dataType, string dataFormat) {
            if(this.FieldFormatChanged != null) {
                this.FieldFormatChanged(dataType, dataFormat);
            }
        }

        /// <summary>
        /// Created and connected in TransactionLoad; every other member uses it, so they all depend
        /// on TransactionLoad having run.
        /// </summary>
        private Erp.Adapters.PartAttrClassAdapter adapter;

        private EpiDataView partAttrClassView = new EpiDataView(true, "NewPartAttrClass", "New");
        private EpiDataView partAttrClassDtlView = new EpiDataView(true, "NewPartAttrClassDtl", "New");

        /// <summary>
        /// Backed by itemListTable; CreateNewItemListRow adds to it and ClearDataSets empties it.
        /// </summary>
        public EpiDataView itemListView = new EpiDataView();
        public DataTable itemListTable;

        /// <summary>
        /// Set to true by the ListValuesBtn click just before the list dialog opens;
        /// invokeValueDescListForm writes ListValues back only while it is true.
        /// </summary>
        public bool showDescription;
        #endregion
        #region Constructor, destructor
        public Transaction(object Sender) : base (Sender) {
        }

        /// <summary>
        /// Order matters here: the adapter must be connected before its dataset tables can be
        /// wrapped in DataViews, and the view names given to base.Add are the prefixes the row
        /// rules and OnButtonClick bindings use.
        /// </summary>
        public override void TransactionLoad() {
            this.adapter = new Erp.Adapters.PartAttrClassAdapter(this);
            this.adapter.BOConnect();
            itemListTable = new DataTable("ItemListTable");
            // SysRowID is given a fresh Guid per row by CreateNewItemListRow, so rows stay
            // distinct even with the same Sequence and Value.
            itemListTable.Columns.AddRange(new DataColumn[] {new DataColumn("Sequence", typeof(int)), new DataColumn("Value", typeof(string)), new DataColumn("Description", typeof(string)), new DataColumn("SysRowID", typeof(Guid))});

            this.partAttrClassView.dataView = new DataView(this.adapter.PartAttrClassData.PartAttrClass);
            base.Add("PartAttrClass", this.partAttrClassView);
            this.partAttrClassDtlView.dataView = new DataView(this.adapter.PartAttrClassData.PartAttrClassDtl);
            base.Add("PartAttrClassDtl", this.partAttrClassDtlView);
            this.itemListView.dataView = new DataView(itemListTable);
            base.Add("ItemList", this.itemListView);

            // Filters the detail view to rows whose AttrClassID equals the current parent row's
            // AttrClassID, so it follows parent navigation.
            this.partAttrClassDtlView.SetParentView(this.partAttrClassView, "AttrClassID", "AttrClassID");

            // ColumnChanging handlers run before a value is stored and can reject it by throwing;
            // ColumnChanged handlers run after it is stored and react to it.
            this.adapter.PartAttrClassData.PartAttrClass.ColumnChanging += new DataColumnChangeEventHandler(PartAttrClass_ColumnChanging);
            this.adapter.PartAttrClassData.PartAttrClassDtl.ColumnChanging += new DataColumnChangeEventHandler(this.PartAttrClassDtl_ColumnChanging);
            this.adapter.PartAttrClassData.PartAttrClassDtl.ColumnChanged += new DataColumnChangeEventHandler(PartAttrClassDtl_ColumnChanged);
            this.adapter.PartAttrClassData.PartAttrClass.ColumnChanged += new DataColumnChangeEventHandler(this.PartAttrClass_ColumnChanged);

            // These handlers save pending edits before the user leaves a view or parent row; a
            // failed or refused save throws UIException to cancel the move.
            base.EpiViewChanging += new EpiViewChanging(Transaction_EpiViewChanging);
            this.partAttrClassView.EpiRowChanging += new EpiRowChanging(this.view_EpiRowChanging);
            this.partAttrClassDtlView.EpiRowChanged += new EpiRowChanged(this.partAttrClassDtlView_EpiRowChanged);

            // I disabled this field because it is a key of the table, 
            // if user wants to create a new attrclass with the same set of dtl, now it can be done
            this.adapter.PartAttrClassData.PartAttrClassDtl.Columns["AttrClassID"].ExtendedProperties["ReadOnly"] = true;
            // I disabled this field because we don't want users to update it manually
            this.adapter.PartAttrClassData.PartAttrClassDtl.Columns["ListValues"].ExtendedProperties["ReadOnly"] = true;


            #region Searches Extended Properties
            // The AttrClassID control gets the Enabled setting whenever the current parent row's
            // RowMod is not "A".
            RowRule r1 = new RowRule("RowMod", RuleCondition.NotEqual, "A");
            RuleAction i1 = RuleAction.AddControlSettings(this, "PartAttrClass.AttrClassID", SettingStyle.Enabled);
            r1.AddAction(i1);
            this.partAttrClassView.AddRowRuleRange(new RowRule[] {r1});
            #endregion

            #region AttribDtl Extended Properties
            // AttributeID is disabled on detail rows whose RowMod is not "A", so it can only be
            // typed on a row still marked "A".
            RowRule r2 = new RowRule("RowMod", RuleCondition.NotEqual, "A");
            RuleAction i2 = RuleAction.AddControlSettings(this, "PartAttrClassDtl.AttributeID", SettingStyle.Disabled);
            r2.AddAction(i2);
            this.partAttrClassDtlView.AddRowRule(r2);

            #region Toggle Initial values depending on FieldDataType
            // Each FieldDataType value disables the columns that do not apply to it; for
            // "Character" only InitialCharacter and FieldFormat stay open among these fields.
            RuleAction d1 = RuleAction.DisableColumns(this, "PartAttrClassDtl", new string[] {"InitialLogical", "InitialInteger", "InitialDate", "InitialDecimal", "MaxDate", "MaxDecimal", "MinDate", "MinDecimal", "ListValuesBtn"});
            RowRule tx2 = new RowRule("FieldDataType", RuleCondition.Equals, "Character", d1);
            this.partAttrClassDtlView.AddRowRule(tx2);

            // A CheckBox type leaves InitialLogical as the only open initial value and also locks
            // FieldFormat.
            RuleAction d1_1 = RuleAction.DisableColumns(this, "PartAttrClassDtl", new string[] {"InitialCharacter", "InitialInteger", "InitialDate", "InitialDecimal", "MaxDate", "MaxDecimal", "MinDate", "MinDecimal", "ListValuesBtn", "FieldFormat"});
            RowRule tx1_1 = new RowRule("FieldDataType", RuleCondition.Equals, "CheckBox", d1_1);
            this.partAttrClassDtlView.AddRowRule(tx1_1);

            // A ComboBox type locks every initial, min and max column and FieldFormat, leaving
            // ListValuesBtn as the way to define its values.
            RuleAction d1_2 = RuleAction.DisableColumns(this, "PartAttrClassDtl", new string[] {"InitialCharacter", "InitialInteger", "InitialDate", "InitialDecimal", "MaxDate", "MaxDecimal", "MinDate", "MinDecimal", "InitialLogical", "FieldFormat"});
            RowRule tx1_2 = new RowRule("FieldDataType", RuleCondition.Equals, "ComboBox", d1_2);
            this.partAttrClassDtlView.AddRowRule(tx1_2);

            // For "Date" only InitialDate, MinDate and MaxDate stay open; FieldFormat is locked
            // because choosing Date sets it to "{date}" in PartAttrClassDtl_ColumnChanged.
            RuleAction d1_3 = RuleAction.DisableColumns(this, "PartAttrClassDtl", new string[] {"InitialCharacter", "InitialInteger", "InitialDecimal", "InitialLogical", "MaxDecimal", "MinDecimal", "ListValuesBtn", "FieldFormat"});
            RowRule tx1_3 = new RowRule("FieldDataType", RuleCondition.Equals, "Date", d1_3);
            this.partAttrClassDtlView.AddRowRule(tx1_3);

            // Decimal leaves InitialDecimal, MinDecimal, MaxDecimal and FieldFormat open.
            RuleAction d2_1 = RuleAction.DisableColumns(this, "PartAttrClassDtl", new string[] {"InitialCharacter", "InitialInteger", "InitialLogical", "ListValuesBtn", "InitialDate", "MaxDate", "MinDate"});
            RowRule tx2_1 = new RowRule("FieldDataType", RuleCondition.Equals, "Decimal", d2_1);
            this.partAttrClassDtlView.AddRowRule(tx2_1);

            // Integer uses the same list as Decimal, so both types leave the decimal initial and
            // range columns open.
            RuleAction d2_2 = RuleAction.DisableColumns(this, "PartAttrClassDtl", new string[] {"InitialCharacter", "InitialInteger", "InitialLogical", "ListValuesBtn", "InitialDate", "MaxDate", "MinDate"});
            RowRule tx2_2 = new RowRule("FieldDataType", RuleCondition.Equals, "Integer", d2_2);
            this.partAttrClassDtlView.AddRowRule(tx2_2);

            // A blank FieldDataType locks all value and range columns and the list button, leaving
            // FieldFormat open.
            RuleAction d2_3 = RuleAction.DisableColumns(this, "PartAttrClassDtl", new string[] {"InitialCharacter", "InitialLogical", "InitialInteger", "InitialDate", "InitialDecimal", "MaxDate", "MaxDecimal", "MinDate", "MinDecimal", "ListValuesBtn"});
            RowRule tx2_3 = new RowRule("FieldDataType", RuleCondition.Equals, "", d2_3);
            this.partAttrClassDtlView.AddRowRule(tx2_3);

            // When InUse is true the type itself, IncrPrec and FieldFormat are locked along with
            // all value columns, so the attribute's type and format cannot be changed.
            RuleAction d2_4 = RuleAction.DisableColumns(this, "PartAttrClassDtl", new string[] {"InitialCharacter", "InitialLogical", "InitialInteger", "InitialDate", "InitialDecimal", "MaxDate", "MaxDecimal", "MinDate", "MinDecimal", "ListValuesBtn", "FieldDataType", "IncrPrec", "FieldFormat"});
            RowRule tx2_4 = new RowRule("InUse", RuleCondition.Equals, true, d2_4);
            this.partAttrClassDtlView.AddRowRule(tx2_4);

            // The InUse control is disabled whenever InUse is not true, so it can only be edited
            // on rows where it is already set.
            RowRule r6 = new RowRule("InUse", RuleCondition.NotEqual, true);
            RuleAction i6 = RuleAction.AddControlSettings(this, "PartAttrClassDtl.InUse", SettingStyle.Disabled);
            r6.AddAction(i6);
            this.partAttrClassDtlView.AddRowRule(r6);
            #endregion

            #region Disable Increment when data type is neither Integer nor Decimal
            // A delegate rule: disableIncrement decides per row, so IncrPrec is disabled unless
            // the detail row's type is Integer or Decimal.
            RowRule r3 = new RowRule(null, this.disableIncrement, null);
            r3.AddAction(RuleAction.AddControlSettings(this, "PartAttrClassDtl.IncrPrec", SettingStyle.Disabled));
            this.partAttrClassDtlView.AddRowRule(r3);
            #endregion


            #region Disable WebAttrClass when user doesn't own Commerce license
            // disableWebAttrClass returns true unless the session has either of two commerce
            // licenses, disabling WebAttrClass.
            RowRule r4 = new RowRule(null, this.disableWebAttrClass, null);
            r4.AddAction(RuleAction.AddControlSettings(this, "PartAttrClass.WebAttrClass", SettingStyle.Disabled));
            this.partAttrClassView.AddRowRule(r4);
            #endregion

            #region Disable WebAttribute when WebAttrClass is off
            // Although registered on the detail view, this condition reads the parent's
            // WebAttrClass, so every detail row's WebAttribute follows the parent flag.
            RowRule r5 = new RowRule("PartAttrClass.WebAttrClass", RuleCondition.Equals, false);
            r5.AddAction(RuleAction.AddControlSettings(this, "PartAttrClassDtl.WebAttribute", SettingStyle.Disabled));
            this.partAttrClassDtlView.AddRowRule(r5);
            #endregion

            #endregion
        }

        /// <summary>
        /// Returns the current parent row's AttrClassID, or an empty string when the parent view
        /// has no row; ValidateKeyField compares typed text against it.
        /// </summary>
        public string KeyField {
            get {
                if(this.partAttrClassView.HasRow) return this.partAttrClassView.dataView[this.partAttrClassView.Row]["AttrClassID"].ToString();
                else return "";
            }
        }

        /// <summary>
        /// Unhooks every handler wired in TransactionLoad; if any removal throws, a message naming
        /// this transaction is shown and base.Dispose still runs.
        /// </summary>
        public override void Dispose(bool disposing) {
            if(disposing) {
                try {
                    this.adapter.PartAttrClassData.PartAttrClass.ColumnChanged -= new DataColumnChangeEventHandler(PartAttrClass_ColumnChanged);   adapter.PartAttrClassData.PartAttrClassDtl.ColumnChanged -= new DataColumnChangeEventHandler(PartAttrClassDtl_ColumnChanged);   this.partAttrClassDtlView.EpiRowChanged -= new EpiRowChanged(this.partAttrClassDtlView_EpiRowChanged);   this.partAttrClassView.EpiRowChanging -= new EpiRowChanging(this.view_EpiRowChanging);   base.EpiViewChanging -= new EpiViewChanging(this.Transaction_EpiViewChanging);   adapter.PartAttrClassData.PartAttrClassDtl.ColumnChanging -= new DataColumnChangeEventHandler(this.PartAttrClassDtl_ColumnChanging);   adapter.PartAttrClassData.PartAttrClass.ColumnChanging -= new DataColumnChangeEventHandler(this.PartAttrClass_ColumnChanging);
                }
                catch {
                    EpiMessageBox.Show(EpiString.GetString("EventDeregError") + this.Name);
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        public EpiDataView PartAttrClassView { get { return this.partAttrClassView; } }
        public EpiDataView PartAttrClassDtlView { get { return this.partAttrClassDtlView; } }

        /// <summary>
        /// Clears only after Undo succeeds, so if the user refuses to discard changes nothing is
        /// cleared and false is returned. Both views are reinitialized with row -1 and
        /// AttrClassChanged(false) is raised; any exception during clearing yields false.
        /// </summary>
        public bool ClearDataSets() {
            bool success = false;
            if(this.Undo()) {
                try {
                    this.adapter.ClearData();
                    this.adapter.ClearList();
                    OnAttrClassChanged(false);
                    this.partAttrClassView.Notify(new EpiNotifyArgs(this, -1, EpiTransaction.NotifyType.Initialize));
					itemListTable.Clear();
                    itemListView.Notify(new EpiNotifyArgs(this, -1, EpiTransaction.NotifyType.Initialize));
                    success = true;
                }
                catch { success = false; }
            }
            return success;
        }

        #region Field Validations

        /// <summary>
        /// Handles a typed class ID: returns true at once when the text equals the current key or
        /// the current parent row is newly added. Otherwise it saves pending changes, then loads
        /// the typed ID, and if loading fails it starts a new record carrying that ID.
        /// </summary>
        public bool ValidateKeyField(EpiTextBox tb) {
            bool success = true;

            if(this.KeyField == tb.Text) return true;
            if(isNew("PartAttrClass")) return true;

            // The typed ID is kept aside because Update can notify bound controls and overwrite
            // the text box.
            string AttrClassID = tb.Text;

            if(Update() == false) {
                // A failed or refused save puts the previous key back into the box.
                tb.Text = this.KeyField;
                return false;
            }
            else {
                tb.Text = AttrClassID;
                if(!isNew("PartAttrClass")) {
                    // GetByID reports false only when the adapter call throws, which is the case
                    // that falls through to creating a new record.
                    if(!this.GetByID(AttrClassID)) {
                        // The event is set before GetNew so its save and add-new confirmations run
                        // under the begin-data-entry event.
                        SetCurrentEvent(TransactionEvent.EditBeginDataEntry);
                        if(this.GetNew()) {
                            tb.Text = AttrClassID;
                        }
                        else {
                            success = false;
                            // When GetNew fails, the old key is restored and pending changes are
                            // rejected.
                            tb.Text = this.KeyField;
                            this.Undo();
                        }
                    }
                }
            }
            return success;
        }
        #endregion

        #region Helper & Utility Methods


        /// <summary>
        /// Returns true only when the named view has rows and its current row's RowState is Added;
        /// an empty view or any other view name gives false.
        /// </summary>
        private bool isNew(string viewName) {

            bool success = false;

            switch(viewName) {
                case "PartAttrClass": {
                    if(this.partAttrClassView.dataView.Count <= 0) {
                        success = false;
                        break;
                    }
                    success = this.partAttrClassView.dataView[this.partAttrClassView.Row].Row.RowState == DataRowState.Added;
                    break;
                }
                case "PartAttrClassDtl": {
                    if(this.partAttrClassDtlView.dataView.Count <= 0) {
                        success = false;
                        break;
                    }
                    success = this.partAttrClassDtlView.dataView[this.partAttrClassDtlView.Row].Row.RowState == DataRowState.Added;
                    break;
                }
            }
            return success;
        }

        /// <summary>
        /// Compares IDs case-insensitively via ToUpper and scans Table.Rows, so the result is a
        /// zero-based position in the table, not the DataView. Example: rows "A1" and "b2" with ID
        /// "B2" return 1; no match returns -1.
        /// </summary>
        public int FindID(string ID) {
            int pos = -1;
            int counter = 0;
            foreach(DataRow row in this.partAttrClassView.dataView.Table.Rows) {
                if(row["AttrClassID"].ToString().ToUpper() == ID.ToUpper()) {
                    pos = counter;
                    break;
                }
                ++counter;
            }
            return pos;
        }

        /// <summary>
        /// Any exception is turned into false, and PopStatus still runs afterward because the catch
        /// does not rethrow. When rows are loaded the parent view is initialized at its last index
        /// and FieldFormatChanged is raised for the current detail row; an empty result raises
        /// AttrClassChanged(false) and still returns true.
        /// </summary>
        private bool GetByID(string id) {
            bool success = true;
            this.PushStatusText(EpiString.GetString("retrievingData"), true);
            try {
                this.adapter.GetByID(id);
                if(this.partAttrClassView.dataView.Count > 0) {
                    OnAttrClassChanged(true);
                    this.partAttrClassView.Notify(new EpiNotifyArgs(this, this.partAttrClassView.dataView.Count - 1, EpiTransaction.NotifyType.Initialize));
					if(this.partAttrClassDtlView.dataView.Count > 0) {
 						int row = this.partAttrClassDtlView.Row; 						OnFieldFormatChanged(this.partAttrClassDtlView.dataView[row]["FieldDataType"].ToString(), this.partAttrClassDtlView.dataView[row]["FieldFormat"].ToString());
					}
                }
                else {
                    OnAttrClassChanged(false);
                }
            }
            catch { success = false; }
            this.PopStatus();
            return success;
        }

        /// <summary>
        /// Dispatches on the binding string of the clicked button; unknown bindings are ignored.
        /// </summary>
        protected override void OnButtonClick(string EpiBinding) {
            //inside this method, you can filter events comming from EpiBindingSource
            switch(EpiBinding) {
                case "PartAttrClass.SearchScreen": {
                    // Opens the search as a modal dialog returning full rows into the adapter's
                    // dataset.
                    SearchOptions opts = new SearchOptions(SearchMode.ShowDialog);
                    opts.DataSetMode = DataSetMode.RowsDataSet;
                    this.InvokeSearch(opts);
                    break;
                }
                case "PartAttrClassDtl.ListValuesBtn" : {
                    showDescription = true;
                    invokeValueDescListForm();
                    break;
                }
            }
        }

        /// <summary>
        /// Saves first and returns silently if the save fails or is refused. Only a dialog result
        /// of OK changes state: loaded rows initialize the parent view at row 0, an empty result
        /// raises AttrClassChanged(false).
        /// </summary>
        public void InvokeSearch(SearchOptions opts) {
            SetCurrentEvent(TransactionEvent.EditSearch);
            if(!this.Update())
                return;

            this.PushStatusText(EpiString.GetString("retrievingData"), true);
            try {
                if(this.adapter.InvokeSearch(opts) == DialogResult.OK) {
                    if(this.partAttrClassView.dataView.Count > 0) {
                        OnAttrClassChanged(true);
                        this.partAttrClassView.Notify(new EpiNotifyArgs(this, 0, EpiTransaction.NotifyType.Initialize));
                    } else OnAttrClassChanged(false);
                }
            }
            catch(Exception ex) {
                ExceptionBox.Show(ex);
            }
            finally { opts = null; }
            this.PopStatus();
        }

        #endregion

        #region Transaction Methods

        /// <summary>
        /// Returns true without prompting when the dataset has no changes, and false when the
        /// confirmation is cancelled. NotifyAll(true) refreshes every bound view after the adapter
        /// save; an exception is shown and gives false.
        /// </summary>
        public bool Update() {
            bool success;

            if(this.adapter.PartAttrClassData.HasChanges() == false) {
                return true;
            }

            if(ConfirmUpdate(false) == false) {
                return false;
            }

            // DialogReject means the user chose not to save: changes are discarded and true is
            // returned so the caller goes on.
            if(base.DialogReject) {
                this.Undo();
                return true;
            }

            this.PushStatusText(EpiString.GetString("savingData"), true);
            try {
                success = this.adapter.Update();
                base.NotifyAll(true);
            }
            catch(Exception ex) {
                success = false;
                ExceptionBox.Show(ex);
            }
            this.PopStatus();
            return success;
        }

        /// <summary>
        /// Acts on base.LastView, which can be either the parent or detail view, and does nothing
        /// when that view is empty.
        /// </summary>
        public void Delete() {
            if(base.LastView.dataView.Count <= 0)
                return;

            // Collects the current row's primary key values in key-column order so Rows.Find can
            // locate the same row in the adapter's table of the same name.
            object[] Key = new object[base.LastView.dataView.Table.PrimaryKey.Length];
            int i1 = 0;
            foreach(DataColumn col in base.LastView.dataView.Table.PrimaryKey) {
                Key[i1] = base.LastView.dataView[base.LastView.Row][col.ColumnName];
                ++i1;
            }
            DataRow row = this.adapter.PartAttrClassData.Tables[base.LastView.dataView.Table.TableName].Rows.Find(Key);
            if(row != null) {
                // A row never saved needs no server call: confirming the delete rejects the
                // pending changes instead.
                if(row.RowState == DataRowState.Added) {
                    SetCurrentEvent(TransactionEvent.EditRowDelete);
                    if(ConfirmDelete(false)) {
                        this.Undo();
                        return;
                    }
                }
                else {
                    SetCurrentEvent(TransactionEvent.EditCommittedDelete);
                    if(!ConfirmDelete(false))
                        return;

                    this.PushStatusText(EpiString.GetString("deleting"), true);
                    try {
                        this.adapter.Delete(row);
                        // Steps the current index back when it now points past the end. Example: 3
                        // rows with Row 2; after the delete Count is 2, 2 - 1 = 1 < 2, so Row
                        // becomes 1.
                        if((base.LastView.dataView.Count - 1) < base.LastView.Row)
                            --base.LastView.Row;
                        base.NotifyAll();
                    }
                    catch(Exception ex) {
                        ExceptionBox.Show(ex);
                    }
                    finally {
                        this.PopStatus();
                    }
                }
                // Reached after a committed delete attempt or a declined delete of a new row;
                // reports whether any parent rows remain.
                if(this.partAttrClassView.dataView.Count > 0) {
                    OnAttrClassChanged(true);
                }
                else {
                    OnAttrClassChanged(false);
                }
            }
        }

        /// <summary>
        /// Saves and confirms first; either refusal returns false before the adapter is called. The
        /// Insert notification uses the last index, relying on the new row being appended at the
        /// end of the view.
        /// </summary>
        public bool GetNew() {
            if(this.Update() == false)
                return false;

            if(ConfirmAddNew(false) == false)
                return false;

            this.PushStatusText(EpiString.GetString("getNew"), true);
            try {
                this.adapter.GetNewPartAttrClass();
            }
            catch(Exception ex) {
                ExceptionBox.Show(ex);
                this.PopStatus();
                return false;
            }
            OnAttrClassChanged(true);
            this.partAttrClassView.Notify(new EpiNotifyArgs(this, this.partAttrClassView.dataView.Count - 1, EpiTransaction.NotifyType.Insert));
            this.PopStatus();

            return true;
        }

        /// <summary>
        /// Rejects changes in the whole dataset, so edits in both the parent and detail tables are
        /// discarded together.
        /// </summary>
        public bool Undo() {
            try {
                // When the current row is newly added the event becomes EditRowRejected, so the
                // confirmation reflects discarding a new row.
                if(isNew(base.LastView.ViewName)) {
                    SetCurrentEvent(TransactionEvent.EditRowRejected);
                }

                if(this.adapter.PartAttrClassData.HasChanges() == false) return true;

                if(ConfirmUndo(false) == false) return false;

                this.adapter.PartAttrClassData.RejectChanges();

                // Rejecting an added row shrinks the view; if the old index is now past the end,
                // the previous row is notified. Example: Row 2 with Count now 2 notifies row 1.
                if(base.LastView.Row > (base.LastView.dataView.Count - 1)) {
                    base.LastView.Notify(new EpiNotifyArgs(this, (base.LastView.Row - 1), base.LastView.Column));
                }
                else {
                    base.LastView.Notify(new EpiNotifyArgs(this, base.LastView.Row, base.LastView.Column));
                }
            }
            catch(Exception ex) {
                ExceptionBox.Show(ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs only when a parent row exists and its RowMod is not "A". Pending changes are
        /// undone, then the same AttrClassID is reloaded; EditRowRefresh is set even when an
        /// exception was shown.
        /// </summary>
        public void Refresh() {
            if(this.partAttrClassView.HasRow && this.partAttrClassView.dataView[this.partAttrClassView.Row]["RowMod"].ToString() != "A") {
                SetCurrentEvent(TransactionEvent.EditBeginRefresh);
                try {
                    if(this.Undo()) {
                        using(this.PushDisposableStatusText(EpiString.GetString("retrievingData"), true)) {
                            this.adapter.GetByID(this.partAttrClassView.dataView[this.partAttrClassView.Row]["AttrClassID"].ToString());
                            if(this.partAttrClassDtlView.dataView.Count > 0) {
                                int row = this.partAttrClassDtlView.Row;
                                OnFieldFormatChanged(this.partAttrClassDtlView.dataView[row]["FieldDataType"].ToString(), this.partAttrClassDtlView.dataView[row]["FieldFormat"].ToString());
                            }
                            base.NotifyAll();
                        }
                    }
                }
                catch(Exception ex) {
                    ExceptionBox.Show(ex);
                }
                SetCurrentEvent(TransactionEvent.EditRowRefresh);
            }
        }
		/// <summary>
		/// Requires a current parent row and a successful save, then asks the adapter for a detail
		/// row under the parent's AttrClassID. The detail view is notified at its last index; an
		/// exception is shown and false is returned.
		/// </summary>
		public bool GetNewPartAttrClassDtl() {
			if(!this.partAttrClassView.HasRow) return false;
            if(Update() == false) return false;
			
			this.PushStatusText(EpiString.GetString("getNew"), true);			
			try {
				if(this.partAttrClassView.dataView.Count > 0) {
					bool success = this.adapter.GetNewPartAttrClassDtl(this.partAttrClassView.dataView[this.partAttrClassView.Row]["AttrClassID"].ToString());
					this.partAttrClassDtlView.Notify(new EpiNotifyArgs(this, this.partAttrClassDtlView.dataView.Count - 1, EpiTransaction.NotifyType.Insert));
					this.PopStatus();
					return success;
				}
			}
			catch(Exception ex) {
				ExceptionBox.Show(ex);
			}
			this.PopStatus();
            return false;
		}
        #endregion

        /// <summary>
        /// Adds the row to itemListTable before returning it, so callers get a row that is already
        /// part of the table; Sequence is stored as given without checks.
        /// </summary>
        public DataRow CreateNewItemListRow(int sequence, string valueDescToken, string description) {
            DataRow newRow = itemListTable.NewRow();
            newRow["Sequence"] = sequence;
            newRow["Value"] = valueDescToken;
            newRow["Description"] = description;
            newRow["SysRowID"] = Guid.NewGuid();
            itemListTable.Rows.Add(newRow);
			return newRow;
        }

        /// <summary>
        /// On OK with a non-null ReturnValue, its string form is written to ListValues of the
        /// current detail row; since ListValues is read-only in the grid, this is the path that
        /// sets it here.
        /// </summary>
        private void invokeValueDescListForm() {
            using(ValueDescListForm form = new ValueDescListForm(this)) {
                try {
                    if ((form.ShowDialog() == DialogResult.OK) && (form.ReturnValue != null)) {
                        this.partAttrClassDtlView.dataView[this.partAttrClassDtlView.Row].BeginEdit();
						if (showDescription)
						{
							this.partAttrClassDtlView.dataView[this.partAttrClassDtlView.Row]["ListValues"] = form.ReturnValue.ToString();
						}
						this.partAttrClassDtlView.dataView[this.partAttrClassDtlView.Row].EndEdit();
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Returns true (disable) only when a detail row exists and its type is neither Integer nor
        /// Decimal. Example: "Date" gives true, "Integer" gives false, no detail row gives false.
        /// </summary>
        bool disableIncrement(Ice.Lib.ExtendedProps.RowRuleDelegateArgs args) {
            if(this.partAttrClassDtlView.HasRow && this.partAttrClassDtlView.dataView[this.partAttrClassDtlView.Row]["FieldDataType"].ToString() != "Integer" && this.partAttrClassDtlView.dataView[this.partAttrClassDtlView.Row]["FieldDataType"].ToString() != "Decimal"){
                return true;
            } 
            return false;
        }

        /// <summary>
        /// Returns false (keep enabled) only when the session is a Session and either commerce
        /// module is licensed; a failed cast also disables the field.
        /// </summary>
        bool disableWebAttrClass(Ice.Lib.ExtendedProps.RowRuleDelegateArgs args) {
            Session session = this.Session as Session;
            if (session != null && (session.ModuleLicensed(Erp.License.ErpLicensableModules.EpicorCommerceConnectCustomer) || session.ModuleLicensed(Erp.License.ErpLicensableModules.EpicorCommerceConnectConsumer))) {
                return false;
            }
            return true;
        }

        private void PartAttrClass_ColumnChanging(object sender, DataColumnChangeEventArgs e) {
            string col = e.Column.ColumnName;

            switch(col) {
                case "StubCaseToKeepMethod": { break; }
            }
        }

        /// <summary>
        /// Throwing UIException from ColumnChanging rejects the proposed value, so an invalid
        /// format is never stored.
        /// </summary>
        private void PartAttrClassDtl_ColumnChanging(object sender, DataColumnChangeEventArgs e) {
            string col = e.Column.ColumnName;

            switch(col) {
                case "StubCaseToKeepMethod": { break; }
                case "FieldFormat": 
                    {
                        SetRowMod(e.Row);
                        string val = e.ProposedValue.ToString().Trim();
                        // Blank or whitespace-only formats skip adapter validation; the untrimmed
                        // value is what gets validated.
                        if(!string.IsNullOrEmpty(val))
                        {
                            if(!adapter.ValidateFormat(e.ProposedValue.ToString())) throw new UIException();
                        }
                        break;
                    }
                    
            }
        }
		/// <summary>
		/// Only an Unchanged row gets RowMod "U"; rows already Added or Modified keep their RowMod.
		/// Writing the column moves the row's RowState to Modified.
		/// </summary>
		public static void SetRowMod(DataRow dr)
		{
			if(dr.RowState == DataRowState.Unchanged)
            {
				dr.BeginEdit();
				dr["RowMod"] = "U";
				dr.EndEdit();
			}
		}
        private void PartAttrClass_ColumnChanged(object sender, DataColumnChangeEventArgs e) {
            // Ends the pending row edit so each column change is committed to the row right away.
            e.Row.EndEdit();
        }

        private void PartAttrClassDtl_ColumnChanged(object sender, DataColumnChangeEventArgs e) {
            e.Row.EndEdit();

            string col = e.Column.ColumnName;
            switch(col) {
                // Bind default initial value to corresponding initial column
                // and set up the format to {date} if fielddatatype is "Date"
                case "FieldDataType": 
                    {
                        try {
                            // The adapter is told about the new type; any error is shown instead
                            // of thrown, so the type change itself stays.
                            adapter.OnChangeAttributeID(e.ProposedValue.ToString());

                            if(e.ProposedValue.ToString().CompareTo("Date") == 0)
							{
								// Assigning FieldFormat here goes through the FieldFormat
								// ColumnChanging and ColumnChanged handlers, so "{date}" is
								// validated and previewed.
								e.Row["FieldFormat"] = "{date}";
							}
                        }
                        catch(Exception ex) {
                            ExceptionBox.Show(ex);
                        }
                        break;
                    }
                // preview new format when field format has been changed
                case "FieldFormat": 
                    {
                        string val = e.ProposedValue.ToString().Trim();
                        // Blank formats do not raise a preview.
                        if(!string.IsNullOrEmpty(val)){
                            OnFieldFormatChanged(e.Row["FieldDataType"].ToString(), e.ProposedValue.ToString());
                        }
                        break;
                    }
            }
        }

        private void Transaction_EpiViewChanging(EpiViewChangingArgs args) {
            // A refused or failed save throws UIException to cancel the view switch; otherwise the
            // current view is notified with its current row and column.
            SetCurrentEvent(TransactionEvent.EditSaveChanges);
            if(!Update()) {
                throw new UIException("");
            }
            args.CurrentView.Notify(new EpiNotifyArgs(this, args.CurrentView.Row, args.CurrentView.Column, true));
        }

        private void view_EpiRowChanging(EpiRowChangingArgs args) {
            // Same save-or-cancel step as for view switches, applied before the parent row moves.
            SetCurrentEvent(TransactionEvent.EditSaveChanges);
            if(!Update()) {
                throw new UIException("");
            }
            this.partAttrClassView.Notify(new EpiNotifyArgs(this, this.partAttrClassView.Row, this.partAttrClassView.Column, true));
        }

        /// <summary>
        /// Runs after the detail row has moved: saves, then raises the format preview for the new
        /// current row only when the view has a row.
        /// </summary>
        private void partAttrClassDtlView_EpiRowChanged(EpiRowChangedArgs args) {
            SetCurrentEvent(TransactionEvent.EditSaveChanges);
            if(!Update()) {
                throw new UIException("");
            }
            int row = this.partAttrClassDtlView.Row;
            if(this.partAttrClassDtlView.HasRow)
                OnFieldFormatChanged(this.partAttrClassDtlView.dataView[row]["FieldDataType"].ToString(), this.partAttrClassDtlView.dataView[row]["FieldFormat"].ToString());
            this.partAttrClassDtlView.Notify(new EpiNotifyArgs(this, this.partAttrClassDtlView.Row, this.partAttrClassDtlView.Column, true));
        }
    }
}
