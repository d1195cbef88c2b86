// Stand-in for the server side: the part attribute class data set (Erp.BO), its adapter
// (Erp.Adapters), which keeps its store in one XML file, and the licensable modules (Erp.License).
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Ice.Lib.Searches;

namespace Erp.License
{
    public enum ErpLicensableModules { EpicorCommerceConnectCustomer, EpicorCommerceConnectConsumer }
}

namespace Erp.BO
{
    public class PartAttrClassDataSet : DataSet
    {
        public PartAttrClassDataSet()
        {
            this.DataSetName = "PartAttrClassDataSet";
            DataTable header = this.Tables.Add("PartAttrClass");
            AddColumns(header, typeof(string), "Company", "AttrClassID", "Description", "RowMod");
            AddColumns(header, typeof(bool), "WebAttrClass");
            AddColumns(header, typeof(long), "SysRevID");
            AddColumns(header, typeof(Guid), "SysRowID");
            header.PrimaryKey = new DataColumn[] { header.Columns["Company"], header.Columns["AttrClassID"] };

            DataTable detail = this.Tables.Add("PartAttrClassDtl");
            AddColumns(detail, typeof(string), "Company", "AttrClassID", "AttributeID", "Description", "FieldDataType", "FieldFormat", "FieldLabel", "InitialValue", "InitialCharacter", "ListValues", "RowMod");
            AddColumns(detail, typeof(int), "IncrPrec", "InitialInteger", "BitFlag");
            AddColumns(detail, typeof(decimal), "InitialDecimal", "MaxDecimal", "MinDecimal");
            AddColumns(detail, typeof(DateTime), "InitialDate", "MaxDate", "MinDate");
            AddColumns(detail, typeof(bool), "InitialLogical", "InUse", "WebAttribute");
            AddColumns(detail, typeof(long), "SysRevID");
            AddColumns(detail, typeof(Guid), "SysRowID");
            detail.PrimaryKey = new DataColumn[] { detail.Columns["Company"], detail.Columns["AttrClassID"], detail.Columns["AttributeID"] };
        }

        private static void AddColumns(DataTable table, Type type, params string[] names)
        {
            foreach (string name in names) table.Columns.Add(name, type);
        }

        public DataTable PartAttrClass { get { return this.Tables["PartAttrClass"]; } }
        public DataTable PartAttrClassDtl { get { return this.Tables["PartAttrClassDtl"]; } }
    }
}

namespace Erp.Adapters
{
    /// <summary>
    /// Does the server's work on a store of its own: one XML file, named by the environment
    /// variable PARTATTRCLASS_STORE, by default PartAttrClass.xml in the working folder.
    /// </summary>
    public class PartAttrClassAdapter
    {
        private readonly Erp.BO.PartAttrClassDataSet store = new Erp.BO.PartAttrClassDataSet();
        private string storePath;

        public PartAttrClassAdapter(object sender)
        {
            this.PartAttrClassData = new Erp.BO.PartAttrClassDataSet();
        }

        public Erp.BO.PartAttrClassDataSet PartAttrClassData { get; private set; }

        public void BOConnect()
        {
            this.storePath = Environment.GetEnvironmentVariable("PARTATTRCLASS_STORE");
            if (string.IsNullOrEmpty(this.storePath)) this.storePath = "PartAttrClass.xml";
        }

        /// <summary>Each call reads the store anew, so what another entry stored is seen.</summary>
        private void Read()
        {
            this.store.Clear();
            if (File.Exists(this.storePath)) this.store.ReadXml(this.storePath, XmlReadMode.IgnoreSchema);
            this.store.AcceptChanges();
        }

        public void ClearData() { this.PartAttrClassData.Clear(); }

        public void ClearList() { }

        public bool GetByID(string id)
        {
            this.Read();
            DataRow found = this.store.PartAttrClass.Rows.Find(new object[] { "", id });
            if (found == null) throw new Exception("Part attribute class " + id + " not found.");
            this.PartAttrClassData.Clear();
            this.Load(found);
            return true;
        }

        private void Load(DataRow header)
        {
            this.PartAttrClassData.PartAttrClass.ImportRow(header);
            foreach (DataRow detail in this.store.PartAttrClassDtl.Select(OfClass(header), "AttributeID"))
                this.PartAttrClassData.PartAttrClassDtl.ImportRow(detail);
            this.PartAttrClassData.AcceptChanges();
        }

        public void GetNewPartAttrClass()
        {
            DataRow row = NewRow(this.PartAttrClassData.PartAttrClass);
            this.PartAttrClassData.PartAttrClass.Rows.Add(row);
        }

        public bool GetNewPartAttrClassDtl(string attrClassID)
        {
            DataRow row = NewRow(this.PartAttrClassData.PartAttrClassDtl);
            row["AttrClassID"] = attrClassID;
            this.PartAttrClassData.PartAttrClassDtl.Rows.Add(row);
            return true;
        }

        /// <summary>A row of empty or zero values, RowMod "A", dates left empty.</summary>
        private static DataRow NewRow(DataTable table)
        {
            DataRow row = table.NewRow();
            foreach (DataColumn column in table.Columns)
            {
                if (column.DataType == typeof(string)) row[column] = "";
                else if (column.DataType == typeof(bool)) row[column] = false;
                else if (column.DataType == typeof(Guid)) row[column] = Guid.NewGuid();
                else if (column.DataType != typeof(DateTime)) row[column] = Convert.ChangeType(0, column.DataType);
            }
            row["RowMod"] = "A";
            return row;
        }

        /// <summary>
        /// Stores the added and changed rows. A class or attribute without an ID, or a new class
        /// whose ID is stored already, is refused before anything is stored.
        /// </summary>
        public bool Update()
        {
            this.Read();
            foreach (DataRow row in Edited(this.PartAttrClassData.PartAttrClass))
            {
                if (row["AttrClassID"].ToString().Trim() == "") throw new Exception("The attribute class ID is required.");
                if (row.RowState == DataRowState.Added && this.store.PartAttrClass.Rows.Find(new object[] { row["Company"], row["AttrClassID"] }) != null)
                    throw new Exception("Attribute class " + row["AttrClassID"] + " already exists.");
            }
            foreach (DataRow row in Edited(this.PartAttrClassData.PartAttrClassDtl))
            {
                if (row["AttributeID"].ToString().Trim() == "") throw new Exception("The attribute ID is required.");
                if (row.RowState == DataRowState.Added && this.store.PartAttrClassDtl.Rows.Find(new object[] { row["Company"], row["AttrClassID"], row["AttributeID"] }) != null)
                    throw new Exception("Attribute " + row["AttributeID"] + " already exists.");
            }
            foreach (DataTable table in this.PartAttrClassData.Tables)
            {
                foreach (DataRow row in Edited(table))
                {
                    row["RowMod"] = "";
                    this.Store(table.TableName, row);
                }
            }
            this.Save();
            this.PartAttrClassData.AcceptChanges();
            return true;
        }

        /// <summary>Removes a row, and a class's attributes, from the store and the data set.</summary>
        public bool Delete(DataRow row)
        {
            this.Read();
            string table = row.Table.TableName;
            if (table == "PartAttrClass")
            {
                string filter = OfClass(row);
                foreach (DataRow detail in this.store.PartAttrClassDtl.Select(filter)) detail.Delete();
                foreach (DataRow detail in this.PartAttrClassData.PartAttrClassDtl.Select(filter)) detail.Delete();
            }
            DataRow stored = this.store.Tables[table].Rows.Find(KeyOf(row));
            if (stored != null) stored.Delete();
            row.Delete();
            this.Save();
            this.PartAttrClassData.AcceptChanges();
            return true;
        }

        /// <summary>The filter that selects the attributes of a class.</summary>
        private static string OfClass(DataRow header)
        {
            return "AttrClassID = '" + header["AttrClassID"].ToString().Replace("'", "''") + "'";
        }

        /// <summary>The rows added or changed since the data set last accepted its changes.</summary>
        private static DataRow[] Edited(DataTable table)
        {
            return table.Select("", "", DataViewRowState.Added | DataViewRowState.ModifiedCurrent);
        }

        private static object[] KeyOf(DataRow row)
        {
            DataRowVersion version = row.HasVersion(DataRowVersion.Original) ? DataRowVersion.Original : DataRowVersion.Current;
            return row.Table.PrimaryKey.Select(column => row[column, version]).ToArray();
        }

        private void Store(string table, DataRow row)
        {
            DataTable stored = this.store.Tables[table];
            DataRow old = row.RowState == DataRowState.Added ? null : stored.Rows.Find(KeyOf(row));
            if (old != null) old.ItemArray = row.ItemArray;
            else stored.ImportRow(row);
        }

        private void Save()
        {
            this.store.AcceptChanges();
            this.store.WriteXml(this.storePath, XmlWriteMode.IgnoreSchema);
        }

        /// <summary>
        /// The format language is the editors' mask language: {date}, or a mask of n (digit),
        /// - (sign), , (group separator), at most one . (decimal point), &amp; (any character),
        /// A (letter or digit), &gt; and &lt; (upper and lower case).
        /// </summary>
        public bool ValidateFormat(string format)
        {
            return format == "{date}" || Regex.IsMatch(format, @"^[-n,&A<>]*\.?[-n,&A<>]*$");
        }

        /// <summary>
        /// On each attribute being edited whose data type is dataType, InitialValue takes as text
        /// the value of the initial column that belongs to that type.
        /// </summary>
        public void OnChangeAttributeID(string dataType)
        {
            string column = null;
            switch (dataType)
            {
                case "Character": column = "InitialCharacter"; break;
                case "CheckBox": column = "InitialLogical"; break;
                case "Date": column = "InitialDate"; break;
                case "Decimal": column = "InitialDecimal"; break;
                case "Integer": column = "InitialInteger"; break;
            }
            foreach (DataRow row in Edited(this.PartAttrClassData.PartAttrClassDtl))
            {
                if (row["FieldDataType"].ToString() != dataType) continue;
                row["InitialValue"] = column == null ? "" : Convert.ToString(row[column], CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// With SearchMode.ShowDialog a plain dialog lists the stored classes; OK loads the chosen
        /// ones, with their attributes, into the data set.
        /// </summary>
        public DialogResult InvokeSearch(SearchOptions opts)
        {
            this.Read();
            using (Form dialog = new Form())
            {
                DataGridView list = new DataGridView();
                DataView classes = new DataView(this.store.PartAttrClass, "", "AttrClassID", DataViewRowState.CurrentRows);
                dialog.Text = "Search Part Attribute Classes";
                dialog.Name = "PartAttrClassSearch";
                dialog.Size = new System.Drawing.Size(420, 320);
                list.Dock = DockStyle.Fill;
                list.ReadOnly = true;
                list.AllowUserToAddRows = false;
                list.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                list.DataSource = classes;
                list.DataBindingComplete += delegate
                {
                    foreach (DataGridViewColumn column in list.Columns) column.Visible = column.Name == "AttrClassID" || column.Name == "Description";
                };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
                dialog.Controls.AddRange(new Control[] { list, ok, cancel });
                dialog.AcceptButton = ok;
                dialog.CancelButton = cancel;
                DialogResult result = dialog.ShowDialog();
                if (result != DialogResult.OK) return result;
                this.PartAttrClassData.Clear();
                foreach (DataGridViewRow chosen in list.SelectedRows.Cast<DataGridViewRow>().OrderBy(r => r.Index))
                    this.Load(((DataRowView)chosen.DataBoundItem).Row);
                return result;
            }
        }
    }
}
