using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace Erp.UI.App.PartAttrClassEntry
{
    public class DetailPanel : Ice.Lib.Framework.EpiBasePanel
    {
        private Ice.Lib.Framework.EpiGroupBox groupBox1;
        private Ice.Lib.Framework.EpiLabel lblDesc;
        private Ice.Lib.Framework.EpiLabel lblWebClass;
        public Ice.Lib.Framework.EpiTextBox txtDescription;
        public Ice.Lib.Framework.EpiButton btnKeyField;
        public Ice.Lib.Framework.EpiTextBox txtKeyField;
        private Ice.Lib.Framework.EpiCheckBox chkWebClass;
        private System.ComponentModel.IContainer components;

        public DetailPanel()
        {
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetailPanel));
            this.groupBox1 = new Ice.Lib.Framework.EpiGroupBox();
            this.lblDesc = new Ice.Lib.Framework.EpiLabel();
            this.txtDescription = new Ice.Lib.Framework.EpiTextBox();
            this.btnKeyField = new Ice.Lib.Framework.EpiButton();
            this.txtKeyField = new Ice.Lib.Framework.EpiTextBox();
            this.lblWebClass = new Ice.Lib.Framework.EpiLabel();
            this.chkWebClass = new Ice.Lib.Framework.EpiCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKeyField)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWebClass)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkWebClass);
            this.groupBox1.Controls.Add(this.lblWebClass);
            this.groupBox1.Controls.Add(this.lblDesc);
            this.groupBox1.Controls.Add(this.txtDescription);
            this.groupBox1.Controls.Add(this.btnKeyField);
            this.groupBox1.Controls.Add(this.txtKeyField);
            this.groupBox1.EpiGuid = "810241f6-e91e-4112-be62-f77982737f3c";
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(481, 116);
            this.groupBox1.TabIndex = 0;
            // 
            // lblDesc
            // 
            resources.ApplyResources(appearance2, "appearance2");
            this.lblDesc.Appearance = appearance2;
            this.lblDesc.EpiGuid = "b4dd9bb0-60e8-48ec-b901-e1bb6f2e02d1";
            this.lblDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblDesc.Location = new System.Drawing.Point(19, 38);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(125, 20);
            this.lblDesc.TabIndex = 2;
            resources.ApplyResources(this.lblDesc, "lblDesc");
            // 
            // txtDescription
            // 
            resources.ApplyResources(appearance3, "appearance3");
            this.txtDescription.Appearance = appearance3;
            this.txtDescription.AutoSize = false;
            this.txtDescription.DBColumn = "Description";
            this.txtDescription.EpiBinding = "PartAttrClass.Description";
            this.txtDescription.EpiGuid = "0205375d-6fef-44be-95b4-ef770b579ad2";
            this.txtDescription.EpiLabel = "lblDesc";
            this.txtDescription.Location = new System.Drawing.Point(150, 38);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(322, 20);
            this.txtDescription.TabIndex = 3;
            // 
            // btnKeyField
            // 
            this.btnKeyField.DBColumn = "SearchScreen";
            this.btnKeyField.EpiBinding = "PartAttrClass.SearchScreen";
            this.btnKeyField.EpiGuid = "9d23bb59-ae37-4fca-9a3a-bd97b548cc98";
            this.btnKeyField.EpiKeyField = true;
            this.btnKeyField.Location = new System.Drawing.Point(19, 11);
            this.btnKeyField.Name = "btnKeyField";
            this.btnKeyField.Size = new System.Drawing.Size(125, 22);
            this.btnKeyField.TabIndex = 0;
            this.btnKeyField.TabStop = false;
            resources.ApplyResources(this.btnKeyField, "btnKeyField");
            this.btnKeyField.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // txtKeyField
            // 
            resources.ApplyResources(appearance4, "appearance4");
            this.txtKeyField.Appearance = appearance4;
            this.txtKeyField.AutoSize = false;
            this.txtKeyField.DBColumn = "AttrClassID";
            this.txtKeyField.EpiBinding = "PartAttrClass.AttrClassID";
            this.txtKeyField.EpiGuid = "46567b2e-6bc0-4967-be35-a0ec6843838f";
            this.txtKeyField.EpiKeyField = true;
            this.txtKeyField.EpiLabel = "btnKeyField";
            this.txtKeyField.Location = new System.Drawing.Point(150, 12);
            this.txtKeyField.Name = "txtKeyField";
            this.txtKeyField.Size = new System.Drawing.Size(164, 20);
            this.txtKeyField.TabIndex = 1;
            // 
            // lblWebClass
            // 
            resources.ApplyResources(appearance1, "appearance1");
            this.lblWebClass.Appearance = appearance1;
            this.lblWebClass.EpiGuid = "d17cde6f-2889-43c7-bb4d-70fce6c85627";
            this.lblWebClass.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblWebClass.Location = new System.Drawing.Point(6, 64);
            this.lblWebClass.Name = "lblWebClass";
            this.lblWebClass.Size = new System.Drawing.Size(138, 20);
            this.lblWebClass.TabIndex = 4;
            resources.ApplyResources(this.lblWebClass, "lblWebClass");
            // 
            // chkWebClass
            // 
            this.chkWebClass.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkWebClass.DBColumn = "WebAttrClass";
            this.chkWebClass.EpiBinding = "PartAttrClass.WebAttrClass";
            this.chkWebClass.EpiGuid = "dfaac35e-dbbb-43b1-b806-fe9022ef4e6e";
            this.chkWebClass.EpiLabel = "lblWebClass";
            this.chkWebClass.Location = new System.Drawing.Point(150, 67);
            this.chkWebClass.Name = "chkWebClass";
            this.chkWebClass.Size = new System.Drawing.Size(16, 17);
            this.chkWebClass.TabIndex = 5;
            resources.ApplyResources(this.chkWebClass, "chkWebClass");
            // 
            // DetailPanel
            // 
            this.Controls.Add(this.groupBox1);
            this.Name = "DetailPanel";
            this.Size = new System.Drawing.Size(490, 126);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKeyField)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWebClass)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
