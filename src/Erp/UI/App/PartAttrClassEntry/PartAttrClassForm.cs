/*
 * Builds the part attribute class window and connects it to its transaction. Every toolbar button
 * goes to one click handler, which first validates what is being typed and then calls the matching
 * transaction action. The transaction reports back through two events. One says whether a class
 * exists, which enables or disables attribute work; the other gives a changed field format, which
 * becomes the input mask of the Detail tab's number or date editors. The constructor fills the
 * data type lists and hooks the events only after InitializeComponent has created the panels.
 */
using System;
using System.Windows.Forms;

namespace Erp.UI.App.PartAttrClassEntry
{
    /// <summary>
    /// The main window: the class at the top, its attributes below, and the tools that call the
    /// transaction.
    /// </summary>
    public class PartAttrClassForm : Ice.Lib.Framework.EpiBaseForm
    {
        private Transaction trans;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnNewClass;
        private System.Windows.Forms.ToolStripButton btnNewAttribute;
        private System.Windows.Forms.ToolStripButton btnSave;
        private System.Windows.Forms.ToolStripButton btnDelete;
        private System.Windows.Forms.ToolStripButton btnUndo;
        private System.Windows.Forms.ToolStripButton btnRefresh;
        private System.Windows.Forms.ToolStripButton btnClear;
        public Erp.UI.App.PartAttrClassEntry.DetailPanel detailPanel1;
        public Erp.UI.App.PartAttrClassEntry.ChildDockPanel childDockPanel1;

        public PartAttrClassForm(Ice.Lib.Framework.EpiTransaction trans) : base(trans)
        {
            InitializeComponent();
            // The cast throws if the host passes any other EpiTransaction type, and the event
            // hookups below need this class.
            this.trans = (Transaction)trans;
            // The data types that the transaction's row rules name.
            string[] dataTypes = new string[] {"Character", "CheckBox", "ComboBox", "Date", "Decimal", "Integer"};
            this.childDockPanel1.childDetailPanel1.cboDataType.Items.AddRange(dataTypes);
            this.childDockPanel1.childListPanel1.cboDataType.Items.AddRange(dataTypes);
            this.trans.AttrClassChanged += new Transaction.AttrClassChangedHandler(this.trans_AttrClassChanged);
            this.trans.FieldFormatChanged += new Transaction.FieldFormatChangedHandler(this.trans_FieldFormatChanged);
            this.detailPanel1.txtKeyField.Validating += new System.ComponentModel.CancelEventHandler(this.txtKeyField_Validating);
            // Called directly so the window opens with New Attribute and the attribute panel
            // disabled until the transaction reports a class.
            this.trans_AttrClassChanged(false);
        }

        #region Event handlers

        /// <summary>
        /// The cancel argument is never set here, so this handler never holds the focus in the key
        /// field.
        /// </summary>
        private void txtKeyField_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.trans.ValidateKeyField(this.detailPanel1.txtKeyField);
        }

        private void tool_Click(object sender, EventArgs e)
        {
            // The tools take no focus, so what is being typed is validated and written first.
            this.ValidateChildren();
            // ValidateChildren's result is ignored, so the action still runs when a validation was
            // cancelled; a sender not listed here does nothing.
            if (sender == this.btnNewClass) this.trans.GetNew();
            else if (sender == this.btnNewAttribute) this.trans.GetNewPartAttrClassDtl();
            else if (sender == this.btnSave) this.trans.Update();
            else if (sender == this.btnDelete) this.trans.Delete();
            else if (sender == this.btnUndo) this.trans.Undo();
            else if (sender == this.btnRefresh) this.trans.Refresh();
            else if (sender == this.btnClear) this.trans.ClearDataSets();
        }

        private void trans_AttrClassChanged(bool exists)
        {
            this.btnNewAttribute.Enabled = exists;
            this.childDockPanel1.Enabled = exists;
        }

        /// <summary>The format becomes the mask of the Detail tab's editors of that data type.</summary>
        private void trans_FieldFormatChanged(string dataType, string dataFormat)
        {
            ChildDetailPanel detail = this.childDockPanel1.childDetailPanel1;
            // Integer shares the decimal editors, and formats for Character, CheckBox and ComboBox
            // change no mask.
            if (dataType == "Decimal" || dataType == "Integer")
            {
                detail.decInitialDecimal.MaskInput = dataFormat;
                detail.decMinDecimal.MaskInput = dataFormat;
                detail.decMaxDecimal.MaskInput = dataFormat;
            }
            else if (dataType == "Date")
            {
                detail.dtInitialDate.MaskInput = dataFormat;
                detail.dtMinDate.MaskInput = dataFormat;
                detail.dtMaxDate.MaskInput = dataFormat;
            }
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Every button shares tool_Click. The Fill panel is added to Controls first so it docks
        /// last, taking the space left under the tool strip and the Top-docked detail panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnNewClass = new System.Windows.Forms.ToolStripButton();
            this.btnNewAttribute = new System.Windows.Forms.ToolStripButton();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.btnUndo = new System.Windows.Forms.ToolStripButton();
            this.btnRefresh = new System.Windows.Forms.ToolStripButton();
            this.btnClear = new System.Windows.Forms.ToolStripButton();
            this.detailPanel1 = new Erp.UI.App.PartAttrClassEntry.DetailPanel();
            this.childDockPanel1 = new Erp.UI.App.PartAttrClassEntry.ChildDockPanel();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnNewClass,
            this.btnNewAttribute,
            this.btnSave,
            this.btnDelete,
            this.btnUndo,
            this.btnRefresh,
            this.btnClear});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(640, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // btnNewClass
            // 
            this.btnNewClass.Name = "btnNewClass";
            this.btnNewClass.Text = "New Class";
            this.btnNewClass.Click += new System.EventHandler(this.tool_Click);
            // 
            // btnNewAttribute
            // 
            this.btnNewAttribute.Name = "btnNewAttribute";
            this.btnNewAttribute.Text = "New Attribute";
            this.btnNewAttribute.Click += new System.EventHandler(this.tool_Click);
            // 
            // btnSave
            // 
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.tool_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.tool_Click);
            // 
            // btnUndo
            // 
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.Text = "Undo";
            this.btnUndo.Click += new System.EventHandler(this.tool_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.tool_Click);
            // 
            // btnClear
            // 
            this.btnClear.Name = "btnClear";
            this.btnClear.Text = "Clear";
            this.btnClear.Click += new System.EventHandler(this.tool_Click);
            // 
            // detailPanel1
            // 
            this.detailPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.detailPanel1.Location = new System.Drawing.Point(0, 25);
            this.detailPanel1.Name = "detailPanel1";
            this.detailPanel1.Size = new System.Drawing.Size(640, 126);
            this.detailPanel1.TabIndex = 1;
            // 
            // childDockPanel1
            // 
            this.childDockPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.childDockPanel1.Location = new System.Drawing.Point(0, 151);
            this.childDockPanel1.Name = "childDockPanel1";
            this.childDockPanel1.Size = new System.Drawing.Size(640, 489);
            this.childDockPanel1.TabIndex = 2;
            // 
            // PartAttrClassForm
            // 
            this.ClientSize = new System.Drawing.Size(640, 640);
            this.Controls.Add(this.childDockPanel1);
            this.Controls.Add(this.detailPanel1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "PartAttrClassForm";
            this.Text = "Part Attribute Classes";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
