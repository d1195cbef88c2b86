/*
 * A Windows Forms panel that lays out editors bound by EpiBinding strings to PartAttrClassDtl
 * columns. The upper group holds the class and attribute IDs, description, label, data type,
 * format, increment, in-use indicator and web flag. The lower group holds the initial character,
 * logical, decimal and date values, the decimal and date minimums and maximums, and the list
 * values. The constructor builds every control through InitializeComponent, and Dispose releases
 * the designer container before the base class is disposed.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Data;

using Ice.Lib;
using Ice.Lib.Framework;
using Ice.Lib.Searches;
using Ice.Lib.ExtendedProps;
namespace Erp.UI.App.PartAttrClassEntry
{
    public class ChildDetailPanel : EpiBasePanel
    {
        private EpiGroupBox grpUOMCodeDefinitions;
        private EpiLabel lblAttributeID;
        private EpiLabel lblLabel;
        private EpiTextBox txtDesc;
        /// <summary>
        /// Like the three decimal editors, numIncrement is nullable and masked to an optional minus
        /// sign plus up to 15 digits. It alone leaves NumericType unset, while the decimal editors
        /// set it to Decimal.
        /// </summary>
        public EpiNumericEditor numIncrement;
        private EpiLabel lblDesc;
        private EpiTextBox txtAttrClassID;
        private EpiLabel lblAttributeClassID;
        private EpiShape eshInUse;
        private EpiLabel lblDataType;
        public EpiUltraCombo cboDataType;
        private EpiTextBox txtLabel;
        private EpiTextBox txtFormat;
        private EpiGroupBox grpPackageCode;
        private EpiCheckBox cbkInitialLogical;
        private EpiLabel lblCheckBox;
        private EpiTextBox txtListValues;
        /// <summary>
        /// btnListValues is named as the EpiLabel of the multiline txtListValues, and its TabStop
        /// is false, so keyboard tabbing passes over it.
        /// </summary>
        public EpiButton btnListValues;
        internal EpiTextBox txtAttributeID;
        private EpiLabel lblFormat;
        private EpiLabel lblIncrement;
        private EpiLabel lblCharacter;
        public EpiTextBox txtCharacter;
        private EpiLabel lblMaxDate;
        private EpiLabel lblMinDate;
        /// <summary>
        /// Each of the three date editors sets DateTime to 1 January 1753 and then sets Value to
        /// null, so its starting value is null.
        /// </summary>
        public EpiDateTimeEditor dtMaxDate;
        public EpiDateTimeEditor dtMinDate;
        private EpiLabel lblInitialDate;
        public EpiDateTimeEditor dtInitialDate;
        private EpiLabel lblMaxDec;
        public EpiNumericEditor decMaxDecimal;
        private EpiLabel lblMinDec;
        public EpiNumericEditor decMinDecimal;
        public EpiNumericEditor decInitialDecimal;
        private EpiLabel lblNumeric;
        private EpiLabel lblWebAttribute;
        private EpiCheckBox chkWebAttribute;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public ChildDetailPanel()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only when disposing is true; the base Dispose
            // call runs in both cases.
            if (disposing)
            {
                try
                {
                }
                catch
                {
                    EpiMessageBox.Show(EpiString.GetString("EventDeregError") + this.Name);
                }

                if (components != null)
                {
                    components.Dispose();
                }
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
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Erp.UI.App.PartAttrClassEntry.ChildDetailPanel));
            this.grpUOMCodeDefinitions = new Ice.Lib.Framework.EpiGroupBox();
            this.lblIncrement = new Ice.Lib.Framework.EpiLabel();
            this.lblFormat = new Ice.Lib.Framework.EpiLabel();
            this.txtAttributeID = new Ice.Lib.Framework.EpiTextBox();
            this.txtFormat = new Ice.Lib.Framework.EpiTextBox();
            this.txtLabel = new Ice.Lib.Framework.EpiTextBox();
            this.cboDataType = new Ice.Lib.Framework.EpiUltraCombo();
            this.lblDataType = new Ice.Lib.Framework.EpiLabel();
            this.eshInUse = new Ice.Lib.Framework.EpiShape();
            this.txtAttrClassID = new Ice.Lib.Framework.EpiTextBox();
            this.lblAttributeClassID = new Ice.Lib.Framework.EpiLabel();
            this.lblLabel = new Ice.Lib.Framework.EpiLabel();
            this.numIncrement = new Ice.Lib.Framework.EpiNumericEditor();
            this.txtDesc = new Ice.Lib.Framework.EpiTextBox();
            this.lblDesc = new Ice.Lib.Framework.EpiLabel();
            this.lblAttributeID = new Ice.Lib.Framework.EpiLabel();
            this.grpPackageCode = new Ice.Lib.Framework.EpiGroupBox();
            this.lblMaxDate = new Ice.Lib.Framework.EpiLabel();
            this.lblMinDate = new Ice.Lib.Framework.EpiLabel();
            this.dtMaxDate = new Ice.Lib.Framework.EpiDateTimeEditor();
            this.dtMinDate = new Ice.Lib.Framework.EpiDateTimeEditor();
            this.lblInitialDate = new Ice.Lib.Framework.EpiLabel();
            this.dtInitialDate = new Ice.Lib.Framework.EpiDateTimeEditor();
            this.lblMaxDec = new Ice.Lib.Framework.EpiLabel();
            this.decMaxDecimal = new Ice.Lib.Framework.EpiNumericEditor();
            this.lblMinDec = new Ice.Lib.Framework.EpiLabel();
            this.decMinDecimal = new Ice.Lib.Framework.EpiNumericEditor();
            this.decInitialDecimal = new Ice.Lib.Framework.EpiNumericEditor();
            this.lblNumeric = new Ice.Lib.Framework.EpiLabel();
            this.lblCharacter = new Ice.Lib.Framework.EpiLabel();
            this.txtCharacter = new Ice.Lib.Framework.EpiTextBox();
            this.btnListValues = new Ice.Lib.Framework.EpiButton();
            this.cbkInitialLogical = new Ice.Lib.Framework.EpiCheckBox();
            this.lblCheckBox = new Ice.Lib.Framework.EpiLabel();
            this.txtListValues = new Ice.Lib.Framework.EpiTextBox();
            this.lblWebAttribute = new Ice.Lib.Framework.EpiLabel();
            this.chkWebAttribute = new Ice.Lib.Framework.EpiCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.grpUOMCodeDefinitions)).BeginInit();
            this.grpUOMCodeDefinitions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAttributeID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDataType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAttrClassID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numIncrement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDesc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpPackageCode)).BeginInit();
            this.grpPackageCode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtMaxDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtMinDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtInitialDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.decMaxDecimal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.decMinDecimal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.decInitialDecimal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCharacter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbkInitialLogical)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtListValues)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWebAttribute)).BeginInit();
            this.SuspendLayout();
            // 
            // grpUOMCodeDefinitions
            // 
            this.grpUOMCodeDefinitions.Controls.Add(this.chkWebAttribute);
            this.grpUOMCodeDefinitions.Controls.Add(this.lblWebAttribute);
            this.grpUOMCodeDefinitions.Controls.Add(this.lblIncrement);
            this.grpUOMCodeDefinitions.Controls.Add(this.lblFormat);
            this.grpUOMCodeDefinitions.Controls.Add(this.txtAttributeID);
            this.grpUOMCodeDefinitions.Controls.Add(this.txtFormat);
            this.grpUOMCodeDefinitions.Controls.Add(this.txtLabel);
            this.grpUOMCodeDefinitions.Controls.Add(this.cboDataType);
            this.grpUOMCodeDefinitions.Controls.Add(this.lblDataType);
            this.grpUOMCodeDefinitions.Controls.Add(this.eshInUse);
            this.grpUOMCodeDefinitions.Controls.Add(this.txtAttrClassID);
            this.grpUOMCodeDefinitions.Controls.Add(this.lblAttributeClassID);
            this.grpUOMCodeDefinitions.Controls.Add(this.lblLabel);
            this.grpUOMCodeDefinitions.Controls.Add(this.numIncrement);
            this.grpUOMCodeDefinitions.Controls.Add(this.txtDesc);
            this.grpUOMCodeDefinitions.Controls.Add(this.lblDesc);
            this.grpUOMCodeDefinitions.Controls.Add(this.lblAttributeID);
            this.grpUOMCodeDefinitions.EpiGuid = "1cc1d4d5-0a12-4c23-b0f6-08f69ce43db6";
            this.grpUOMCodeDefinitions.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.grpUOMCodeDefinitions.Location = new System.Drawing.Point(6, 6);
            this.grpUOMCodeDefinitions.Name = "grpUOMCodeDefinitions";
            this.grpUOMCodeDefinitions.Size = new System.Drawing.Size(630, 193);
            this.grpUOMCodeDefinitions.TabIndex = 0;
            resources.ApplyResources(this.grpUOMCodeDefinitions, "grpUOMCodeDefinitions");
            // 
            // lblIncrement
            // 
            resources.ApplyResources(appearance2, "appearance2");
            this.lblIncrement.Appearance = appearance2;
            this.lblIncrement.EpiGuid = "10010373-6f96-4dc2-8ada-ad6ec33c1407";
            this.lblIncrement.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblIncrement.Location = new System.Drawing.Point(24, 165);
            this.lblIncrement.Name = "lblIncrement";
            this.lblIncrement.Size = new System.Drawing.Size(151, 20);
            this.lblIncrement.TabIndex = 12;
            resources.ApplyResources(this.lblIncrement, "lblIncrement");
            // 
            // lblFormat
            // 
            resources.ApplyResources(appearance3, "appearance3");
            this.lblFormat.Appearance = appearance3;
            this.lblFormat.EpiGuid = "4a751ca6-2204-4005-b88e-44b4b053e7f2";
            this.lblFormat.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblFormat.Location = new System.Drawing.Point(24, 140);
            this.lblFormat.Name = "lblFormat";
            this.lblFormat.Size = new System.Drawing.Size(151, 20);
            this.lblFormat.TabIndex = 10;
            resources.ApplyResources(this.lblFormat, "lblFormat");
            // 
            // txtAttributeID
            // 
            resources.ApplyResources(appearance4, "appearance4");
            this.txtAttributeID.Appearance = appearance4;
            this.txtAttributeID.AutoSize = false;
            this.txtAttributeID.DBColumn = "AttributeID";
            this.txtAttributeID.EpiBinding = "PartAttrClassDtl.AttributeID";
            this.txtAttributeID.EpiGuid = "531338e9-a68d-49b5-8f66-d1c7184f2f04";
            this.txtAttributeID.EpiLabel = "lblAttributeID";
            this.txtAttributeID.Location = new System.Drawing.Point(179, 39);
            this.txtAttributeID.Name = "txtAttributeID";
            this.txtAttributeID.Size = new System.Drawing.Size(151, 21);
            this.txtAttributeID.TabIndex = 3;
            // 
            // txtFormat
            // 
            resources.ApplyResources(appearance5, "appearance5");
            this.txtFormat.Appearance = appearance5;
            this.txtFormat.AutoSize = false;
            this.txtFormat.DBColumn = "FieldFormat";
            this.txtFormat.EpiBinding = "PartAttrClassDtl.FieldFormat";
            this.txtFormat.EpiGuid = "bbe5a92d-be90-4f89-9d48-05c39f232e8d";
            this.txtFormat.EpiLabel = "lblFormat";
            this.txtFormat.Location = new System.Drawing.Point(179, 139);
            this.txtFormat.Name = "txtFormat";
            this.txtFormat.Size = new System.Drawing.Size(155, 21);
            this.txtFormat.TabIndex = 11;
            // 
            // txtLabel
            // 
            resources.ApplyResources(appearance6, "appearance6");
            this.txtLabel.Appearance = appearance6;
            this.txtLabel.AutoSize = false;
            this.txtLabel.DBColumn = "FieldLabel";
            this.txtLabel.EpiBinding = "PartAttrClassDtl.FieldLabel";
            this.txtLabel.EpiGuid = "4ad84368-20e3-49de-817d-84ae177339a2";
            this.txtLabel.EpiLabel = "lblLabel";
            this.txtLabel.Location = new System.Drawing.Point(179, 89);
            this.txtLabel.Name = "txtLabel";
            this.txtLabel.Size = new System.Drawing.Size(290, 21);
            this.txtLabel.TabIndex = 7;
            // 
            // cboDataType
            // 
            this.cboDataType.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cboDataType.DBColumn = "FieldDataType";
            ultraGridBand1.ColHeadersVisible = false;
            ultraGridBand1.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            ultraGridBand1.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cboDataType.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.cboDataType.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this.cboDataType.EpiBinding = "PartAttrClassDtl.FieldDataType";
            this.cboDataType.EpiFieldName = "FieldDataType";
            this.cboDataType.EpiGuid = "C032ADA2-8614-4119-B249-8BD62787B396";
            this.cboDataType.EpiLabel = "lblDataType";
            this.cboDataType.EpiTableName = "PartAttrClassDtl";
            this.cboDataType.Location = new System.Drawing.Point(179, 114);
            this.cboDataType.Name = "cboDataType";
            this.cboDataType.RetrieveOnActivate = false;
            this.cboDataType.Size = new System.Drawing.Size(112, 22);
            this.cboDataType.TabIndex = 9;
            // 
            // lblDataType
            // 
            resources.ApplyResources(appearance7, "appearance7");
            this.lblDataType.Appearance = appearance7;
            this.lblDataType.EpiGuid = "cd94f871-d21e-458a-b778-2063f63a0ecf";
            this.lblDataType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblDataType.Location = new System.Drawing.Point(9, 114);
            this.lblDataType.Name = "lblDataType";
            this.lblDataType.Size = new System.Drawing.Size(166, 20);
            this.lblDataType.TabIndex = 8;
            resources.ApplyResources(this.lblDataType, "lblDataType");
            // 
            // eshInUse
            // 
            this.eshInUse.DBColumn = "InUse";
            resources.ApplyResources(this.eshInUse, "eshInUse");
            this.eshInUse.EpiBinding = "PartAttrClassDtl.InUse";
            this.eshInUse.EpiGuid = "267b20ef-a939-4c96-ac31-11cc62634e4d";
            this.eshInUse.EpiTransaction = null;
            this.eshInUse.Location = new System.Drawing.Point(462, 39);
            this.eshInUse.Name = "eshInUse";
            this.eshInUse.Size = new System.Drawing.Size(150, 21);
            this.eshInUse.TabIndex = 14;
            // 
            // txtAttrClassID
            // 
            resources.ApplyResources(appearance8, "appearance8");
            this.txtAttrClassID.Appearance = appearance8;
            this.txtAttrClassID.AutoSize = false;
            this.txtAttrClassID.DBColumn = "AttrClassID";
            this.txtAttrClassID.EpiBinding = "PartAttrClassDtl.AttrClassID";
            this.txtAttrClassID.EpiGuid = "f24da4ee-a8fe-4945-a3ee-0ea9827357c6";
            this.txtAttrClassID.EpiLabel = "lblAttributeClassID";
            this.txtAttrClassID.Location = new System.Drawing.Point(179, 15);
            this.txtAttrClassID.Name = "txtAttrClassID";
            this.txtAttrClassID.Size = new System.Drawing.Size(112, 21);
            this.txtAttrClassID.TabIndex = 1;
            // 
            // lblAttributeClassID
            // 
            resources.ApplyResources(appearance9, "appearance9");
            this.lblAttributeClassID.Appearance = appearance9;
            this.lblAttributeClassID.EpiGuid = "f6a63b24-e775-4122-b87d-39bb1c5989c8";
            this.lblAttributeClassID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblAttributeClassID.Location = new System.Drawing.Point(9, 16);
            this.lblAttributeClassID.Name = "lblAttributeClassID";
            this.lblAttributeClassID.Size = new System.Drawing.Size(166, 20);
            this.lblAttributeClassID.TabIndex = 0;
            resources.ApplyResources(this.lblAttributeClassID, "lblAttributeClassID");
            // 
            // lblLabel
            // 
            resources.ApplyResources(appearance10, "appearance10");
            this.lblLabel.Appearance = appearance10;
            this.lblLabel.EpiGuid = "84d58f14-866c-4077-9bfb-6788dea4c6d9";
            this.lblLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblLabel.Location = new System.Drawing.Point(9, 90);
            this.lblLabel.Name = "lblLabel";
            this.lblLabel.Size = new System.Drawing.Size(166, 20);
            this.lblLabel.TabIndex = 6;
            resources.ApplyResources(this.lblLabel, "lblLabel");
            // 
            // numIncrement
            // 
            this.numIncrement.AlwaysInEditMode = true;
            appearance11.ForeColorDisabled = System.Drawing.SystemColors.WindowText;
            this.numIncrement.Appearance = appearance11;
            this.numIncrement.DBColumn = "IncrPrec";
            this.numIncrement.EpiBinding = "PartAttrClassDtl.IncrPrec";
            this.numIncrement.EpiGuid = "2b03c5fe-b3c6-40e0-8aab-9c9bc2218376";
            this.numIncrement.EpiLabel = "lblIncrement";
            this.numIncrement.Location = new System.Drawing.Point(179, 164);
            this.numIncrement.MaskInput = "-nnnnnnnnnnnnnnn";
            this.numIncrement.Name = "numIncrement";
            this.numIncrement.Nullable = true;
            this.numIncrement.PromptChar = ' ';
            this.numIncrement.Size = new System.Drawing.Size(97, 21);
            this.numIncrement.TabIndex = 13;
            // 
            // txtDesc
            // 
            resources.ApplyResources(appearance12, "appearance12");
            this.txtDesc.Appearance = appearance12;
            this.txtDesc.AutoSize = false;
            this.txtDesc.DBColumn = "Description";
            this.txtDesc.EpiBinding = "PartAttrClassDtl.Description";
            this.txtDesc.EpiGuid = "d30ce5f1-e739-4bb1-8ae4-3d60e85bd257";
            this.txtDesc.EpiLabel = "lblDesc";
            this.txtDesc.Location = new System.Drawing.Point(179, 64);
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.Size = new System.Drawing.Size(290, 21);
            this.txtDesc.TabIndex = 5;
            // 
            // lblDesc
            // 
            resources.ApplyResources(appearance13, "appearance13");
            this.lblDesc.Appearance = appearance13;
            this.lblDesc.EpiGuid = "12633e53-e32b-4c30-ac1e-3e35b32f16a7";
            this.lblDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblDesc.Location = new System.Drawing.Point(9, 65);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(166, 20);
            this.lblDesc.TabIndex = 4;
            resources.ApplyResources(this.lblDesc, "lblDesc");
            // 
            // lblAttributeID
            // 
            resources.ApplyResources(appearance14, "appearance14");
            this.lblAttributeID.Appearance = appearance14;
            this.lblAttributeID.EpiGuid = "b02431fc-aa11-4027-85c2-31bd86849dfb";
            this.lblAttributeID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblAttributeID.Location = new System.Drawing.Point(9, 39);
            this.lblAttributeID.Name = "lblAttributeID";
            this.lblAttributeID.Size = new System.Drawing.Size(166, 20);
            this.lblAttributeID.TabIndex = 2;
            resources.ApplyResources(this.lblAttributeID, "lblAttributeID");
            // 
            // grpPackageCode
            // 
            this.grpPackageCode.Controls.Add(this.lblMaxDate);
            this.grpPackageCode.Controls.Add(this.lblMinDate);
            this.grpPackageCode.Controls.Add(this.dtMaxDate);
            this.grpPackageCode.Controls.Add(this.dtMinDate);
            this.grpPackageCode.Controls.Add(this.lblInitialDate);
            this.grpPackageCode.Controls.Add(this.dtInitialDate);
            this.grpPackageCode.Controls.Add(this.lblMaxDec);
            this.grpPackageCode.Controls.Add(this.decMaxDecimal);
            this.grpPackageCode.Controls.Add(this.lblMinDec);
            this.grpPackageCode.Controls.Add(this.decMinDecimal);
            this.grpPackageCode.Controls.Add(this.decInitialDecimal);
            this.grpPackageCode.Controls.Add(this.lblNumeric);
            this.grpPackageCode.Controls.Add(this.lblCharacter);
            this.grpPackageCode.Controls.Add(this.txtCharacter);
            this.grpPackageCode.Controls.Add(this.btnListValues);
            this.grpPackageCode.Controls.Add(this.cbkInitialLogical);
            this.grpPackageCode.Controls.Add(this.lblCheckBox);
            this.grpPackageCode.Controls.Add(this.txtListValues);
            this.grpPackageCode.EpiGuid = "274d6f23-fe50-4023-8948-5699bec5d272";
            this.grpPackageCode.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.grpPackageCode.Location = new System.Drawing.Point(6, 204);
            this.grpPackageCode.Name = "grpPackageCode";
            this.grpPackageCode.Size = new System.Drawing.Size(630, 242);
            this.grpPackageCode.TabIndex = 1;
            resources.ApplyResources(this.grpPackageCode, "grpPackageCode");
            // 
            // lblMaxDate
            // 
            resources.ApplyResources(appearance15, "appearance15");
            this.lblMaxDate.Appearance = appearance15;
            this.lblMaxDate.EpiGuid = "1a78614d-40f3-47f9-8c18-ac70127e09d2";
            this.lblMaxDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblMaxDate.Location = new System.Drawing.Point(453, 85);
            this.lblMaxDate.Name = "lblMaxDate";
            this.lblMaxDate.Size = new System.Drawing.Size(60, 20);
            this.lblMaxDate.TabIndex = 20;
            resources.ApplyResources(this.lblMaxDate, "lblMaxDate");
            // 
            // lblMinDate
            // 
            resources.ApplyResources(appearance16, "appearance16");
            this.lblMinDate.Appearance = appearance16;
            this.lblMinDate.EpiGuid = "b6345f38-2089-45bb-a418-f490d5cc9982";
            this.lblMinDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblMinDate.Location = new System.Drawing.Point(284, 85);
            this.lblMinDate.Name = "lblMinDate";
            this.lblMinDate.Size = new System.Drawing.Size(60, 20);
            this.lblMinDate.TabIndex = 18;
            resources.ApplyResources(this.lblMinDate, "lblMinDate");
            // 
            // dtMaxDate
            // 
            appearance17.ForeColorDisabled = System.Drawing.SystemColors.WindowText;
            this.dtMaxDate.Appearance = appearance17;
            this.dtMaxDate.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.Day;
            this.dtMaxDate.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.dtMaxDate.DBColumn = "MaxDate";
            this.dtMaxDate.EpiBinding = "PartAttrClassDtl.MaxDate";
            this.dtMaxDate.EpiGuid = "d34c45c4-7781-47c9-b0f2-899b902233fc";
            this.dtMaxDate.EpiLabel = "lblMaxDate";
            this.dtMaxDate.Location = new System.Drawing.Point(515, 85);
            this.dtMaxDate.Name = "dtMaxDate";
            this.dtMaxDate.Size = new System.Drawing.Size(97, 21);
            this.dtMaxDate.TabIndex = 7;
            this.dtMaxDate.Value = null;
            // 
            // dtMinDate
            // 
            appearance18.ForeColorDisabled = System.Drawing.SystemColors.WindowText;
            this.dtMinDate.Appearance = appearance18;
            this.dtMinDate.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.Day;
            this.dtMinDate.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.dtMinDate.DBColumn = "MinDate";
            this.dtMinDate.EpiBinding = "PartAttrClassDtl.MinDate";
            this.dtMinDate.EpiGuid = "e80eca10-3691-4494-9792-15961feaec4c";
            this.dtMinDate.EpiLabel = "lblMinDate";
            this.dtMinDate.Location = new System.Drawing.Point(350, 85);
            this.dtMinDate.Name = "dtMinDate";
            this.dtMinDate.Size = new System.Drawing.Size(97, 21);
            this.dtMinDate.TabIndex = 6;
            this.dtMinDate.Value = null;
            // 
            // lblInitialDate
            // 
            resources.ApplyResources(appearance19, "appearance19");
            this.lblInitialDate.Appearance = appearance19;
            this.lblInitialDate.EpiGuid = "e3e37325-e8e2-4480-a40f-66db77b4d716";
            this.lblInitialDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblInitialDate.Location = new System.Drawing.Point(81, 85);
            this.lblInitialDate.Name = "lblInitialDate";
            this.lblInitialDate.Size = new System.Drawing.Size(94, 20);
            this.lblInitialDate.TabIndex = 16;
            resources.ApplyResources(this.lblInitialDate, "lblInitialDate");
            // 
            // dtInitialDate
            // 
            appearance20.ForeColorDisabled = System.Drawing.SystemColors.WindowText;
            this.dtInitialDate.Appearance = appearance20;
            this.dtInitialDate.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.Day;
            this.dtInitialDate.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.dtInitialDate.DBColumn = "InitialDate";
            this.dtInitialDate.EpiBinding = "PartAttrClassDtl.InitialDate";
            this.dtInitialDate.EpiGuid = "4f4ffa0b-8e39-4387-b9c0-6522dc7efbc3";
            this.dtInitialDate.EpiLabel = "lblInitialDate";
            this.dtInitialDate.Location = new System.Drawing.Point(181, 85);
            this.dtInitialDate.Name = "dtInitialDate";
            this.dtInitialDate.Size = new System.Drawing.Size(97, 21);
            this.dtInitialDate.TabIndex = 5;
            this.dtInitialDate.Value = null;
            // 
            // lblMaxDec
            // 
            resources.ApplyResources(appearance21, "appearance21");
            this.lblMaxDec.Appearance = appearance21;
            this.lblMaxDec.EpiGuid = "e7c5cfe8-a488-453e-b3bd-89bbe46c3084";
            this.lblMaxDec.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblMaxDec.Location = new System.Drawing.Point(453, 61);
            this.lblMaxDec.Name = "lblMaxDec";
            this.lblMaxDec.Size = new System.Drawing.Size(60, 20);
            this.lblMaxDec.TabIndex = 14;
            resources.ApplyResources(this.lblMaxDec, "lblMaxDec");
            // 
            // decMaxDecimal
            // 
            this.decMaxDecimal.AlwaysInEditMode = true;
            appearance22.ForeColorDisabled = System.Drawing.SystemColors.WindowText;
            this.decMaxDecimal.Appearance = appearance22;
            this.decMaxDecimal.DBColumn = "MaxDecimal";
            this.decMaxDecimal.EpiBinding = "PartAttrClassDtl.MaxDecimal";
            this.decMaxDecimal.EpiGuid = "1c2450d5-b063-49b1-bae7-c336ad862233";
            this.decMaxDecimal.EpiLabel = "lblMaxDec";
            this.decMaxDecimal.Location = new System.Drawing.Point(515, 60);
            this.decMaxDecimal.MaskInput = "-nnnnnnnnnnnnnnn";
            this.decMaxDecimal.Name = "decMaxDecimal";
            this.decMaxDecimal.Nullable = true;
            this.decMaxDecimal.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.decMaxDecimal.PromptChar = ' ';
            this.decMaxDecimal.Size = new System.Drawing.Size(97, 21);
            this.decMaxDecimal.TabIndex = 4;
            // 
            // lblMinDec
            // 
            resources.ApplyResources(appearance23, "appearance23");
            this.lblMinDec.Appearance = appearance23;
            this.lblMinDec.EpiGuid = "344a733b-b214-41a7-955a-54c8ea525d58";
            this.lblMinDec.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblMinDec.Location = new System.Drawing.Point(284, 60);
            this.lblMinDec.Name = "lblMinDec";
            this.lblMinDec.Size = new System.Drawing.Size(60, 20);
            this.lblMinDec.TabIndex = 12;
            resources.ApplyResources(this.lblMinDec, "lblMinDec");
            // 
            // decMinDecimal
            // 
            this.decMinDecimal.AlwaysInEditMode = true;
            appearance24.ForeColorDisabled = System.Drawing.SystemColors.WindowText;
            this.decMinDecimal.Appearance = appearance24;
            this.decMinDecimal.DBColumn = "MinDecimal";
            this.decMinDecimal.EpiBinding = "PartAttrClassDtl.MinDecimal";
            this.decMinDecimal.EpiGuid = "cefbd59d-e7ae-4711-8b23-f4365d5826d2";
            this.decMinDecimal.EpiLabel = "lblMinDec";
            this.decMinDecimal.Location = new System.Drawing.Point(350, 60);
            this.decMinDecimal.MaskInput = "-nnnnnnnnnnnnnnn";
            this.decMinDecimal.Name = "decMinDecimal";
            this.decMinDecimal.Nullable = true;
            this.decMinDecimal.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.decMinDecimal.PromptChar = ' ';
            this.decMinDecimal.Size = new System.Drawing.Size(97, 21);
            this.decMinDecimal.TabIndex = 3;
            // 
            // decInitialDecimal
            // 
            this.decInitialDecimal.AlwaysInEditMode = true;
            appearance25.ForeColorDisabled = System.Drawing.SystemColors.WindowText;
            this.decInitialDecimal.Appearance = appearance25;
            this.decInitialDecimal.DBColumn = "InitialDecimal";
            this.decInitialDecimal.EpiBinding = "PartAttrClassDtl.InitialDecimal";
            this.decInitialDecimal.EpiGuid = "05e3a768-8e15-4c3d-910c-ac63fd86aabf";
            this.decInitialDecimal.EpiLabel = "lblNumeric";
            this.decInitialDecimal.Location = new System.Drawing.Point(181, 60);
            this.decInitialDecimal.MaskInput = "-nnnnnnnnnnnnnnn";
            this.decInitialDecimal.Name = "decInitialDecimal";
            this.decInitialDecimal.Nullable = true;
            this.decInitialDecimal.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.decInitialDecimal.PromptChar = ' ';
            this.decInitialDecimal.Size = new System.Drawing.Size(97, 21);
            this.decInitialDecimal.TabIndex = 2;
            // 
            // lblNumeric
            // 
            resources.ApplyResources(appearance26, "appearance26");
            this.lblNumeric.Appearance = appearance26;
            this.lblNumeric.EpiGuid = "02e51ab2-3235-4608-b0fc-b88fe76ac76b";
            this.lblNumeric.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblNumeric.Location = new System.Drawing.Point(62, 60);
            this.lblNumeric.Name = "lblNumeric";
            this.lblNumeric.Size = new System.Drawing.Size(113, 20);
            this.lblNumeric.TabIndex = 10;
            resources.ApplyResources(this.lblNumeric, "lblNumeric");
            // 
            // lblCharacter
            // 
            resources.ApplyResources(appearance27, "appearance27");
            this.lblCharacter.Appearance = appearance27;
            this.lblCharacter.EpiGuid = "2e7cf583-9ffc-4bc2-b356-cdec399a8ff0";
            this.lblCharacter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblCharacter.Location = new System.Drawing.Point(24, 13);
            this.lblCharacter.Name = "lblCharacter";
            this.lblCharacter.Size = new System.Drawing.Size(151, 20);
            this.lblCharacter.TabIndex = 0;
            resources.ApplyResources(this.lblCharacter, "lblCharacter");
            // 
            // txtCharacter
            // 
            resources.ApplyResources(appearance28, "appearance28");
            this.txtCharacter.Appearance = appearance28;
            this.txtCharacter.AutoSize = false;
            this.txtCharacter.DBColumn = "InitialCharacter";
            this.txtCharacter.EpiBinding = "PartAttrClassDtl.InitialCharacter";
            this.txtCharacter.EpiGuid = "eed44e23-d478-44de-a04d-0a4a1412b907";
            this.txtCharacter.EpiLabel = "lblCharacter";
            this.txtCharacter.Location = new System.Drawing.Point(181, 12);
            this.txtCharacter.Name = "txtCharacter";
            this.txtCharacter.Size = new System.Drawing.Size(155, 21);
            this.txtCharacter.TabIndex = 0;
            // 
            // btnListValues
            // 
            this.btnListValues.DBColumn = "ListValuesBtn";
            this.btnListValues.EpiBinding = "PartAttrClassDtl.ListValuesBtn";
            this.btnListValues.EpiGuid = "d8c8ee18-d4b9-4868-a3d3-f952e4926f65";
            this.btnListValues.Location = new System.Drawing.Point(32, 110);
            this.btnListValues.Name = "btnListValues";
            this.btnListValues.Size = new System.Drawing.Size(143, 22);
            this.btnListValues.TabIndex = 22;
            this.btnListValues.TabStop = false;
            resources.ApplyResources(this.btnListValues, "btnListValues");
            this.btnListValues.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // cbkInitialLogical
            // 
            this.cbkInitialLogical.BackColorInternal = System.Drawing.Color.Transparent;
            this.cbkInitialLogical.DBColumn = "InitialLogical";
            this.cbkInitialLogical.EpiBinding = "PartAttrClassDtl.InitialLogical";
            this.cbkInitialLogical.EpiGuid = "fca821e1-d9e2-4f73-91d5-1fa19322415f";
            this.cbkInitialLogical.EpiLabel = "lblCheckBox";
            this.cbkInitialLogical.Location = new System.Drawing.Point(181, 38);
            this.cbkInitialLogical.Name = "cbkInitialLogical";
            this.cbkInitialLogical.Size = new System.Drawing.Size(16, 17);
            this.cbkInitialLogical.TabIndex = 1;
            // 
            // lblCheckBox
            // 
            resources.ApplyResources(appearance29, "appearance29");
            this.lblCheckBox.Appearance = appearance29;
            this.lblCheckBox.EpiGuid = "4dac0dc3-04ea-4a18-b43e-ad04ad718fad";
            this.lblCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblCheckBox.Location = new System.Drawing.Point(9, 37);
            this.lblCheckBox.Name = "lblCheckBox";
            this.lblCheckBox.Size = new System.Drawing.Size(166, 20);
            this.lblCheckBox.TabIndex = 2;
            resources.ApplyResources(this.lblCheckBox, "lblCheckBox");
            // 
            // txtListValues
            // 
            resources.ApplyResources(appearance30, "appearance30");
            this.txtListValues.Appearance = appearance30;
            this.txtListValues.AutoSize = false;
            this.txtListValues.DBColumn = "ListValues";
            this.txtListValues.EpiBinding = "PartAttrClassDtl.ListValues";
            this.txtListValues.EpiGuid = "7e1a6830-0194-4baf-9e6e-854c3841ecfb";
            this.txtListValues.EpiLabel = "btnListValues";
            this.txtListValues.Location = new System.Drawing.Point(181, 111);
            this.txtListValues.Multiline = true;
            this.txtListValues.Name = "txtListValues";
            this.txtListValues.Size = new System.Drawing.Size(431, 112);
            this.txtListValues.TabIndex = 8;
            // 
            // lblWebAttribute
            // 
            resources.ApplyResources(appearance1, "appearance1");
            this.lblWebAttribute.Appearance = appearance1;
            this.lblWebAttribute.EpiGuid = "123ec461-9e83-416e-b810-1357356afa30";
            this.lblWebAttribute.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblWebAttribute.Location = new System.Drawing.Point(475, 66);
            this.lblWebAttribute.Name = "lblWebAttribute";
            this.lblWebAttribute.Size = new System.Drawing.Size(115, 20);
            this.lblWebAttribute.TabIndex = 15;
            resources.ApplyResources(this.lblWebAttribute, "lblWebAttribute");
            // 
            // chkWebAttribute
            // 
            this.chkWebAttribute.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkWebAttribute.DBColumn = "WebAttribute";
            this.chkWebAttribute.EpiBinding = "PartAttrClassDtl.WebAttribute";
            this.chkWebAttribute.EpiGuid = "03581c41-c955-4c80-bd33-656e0f72c9d2";
            this.chkWebAttribute.EpiLabel = "lblWebAttribute";
            this.chkWebAttribute.Location = new System.Drawing.Point(596, 69);
            this.chkWebAttribute.Name = "chkWebAttribute";
            this.chkWebAttribute.Size = new System.Drawing.Size(16, 17);
            this.chkWebAttribute.TabIndex = 16;
            resources.ApplyResources(this.chkWebAttribute, "chkWebAttribute");
            // 
            // ChildDetailPanel
            // 
            this.Controls.Add(this.grpPackageCode);
            this.Controls.Add(this.grpUOMCodeDefinitions);
            this.Name = "ChildDetailPanel";
            this.Size = new System.Drawing.Size(639, 467);
            this.Controls.SetChildIndex(this.grpUOMCodeDefinitions, 0);
            this.Controls.SetChildIndex(this.grpPackageCode, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grpUOMCodeDefinitions)).EndInit();
            this.grpUOMCodeDefinitions.ResumeLayout(false);
            this.grpUOMCodeDefinitions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAttributeID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDataType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAttrClassID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numIncrement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDesc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpPackageCode)).EndInit();
            this.grpPackageCode.ResumeLayout(false);
            this.grpPackageCode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtMaxDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtMinDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtInitialDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.decMaxDecimal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.decMinDecimal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.decInitialDecimal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCharacter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbkInitialLogical)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtListValues)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWebAttribute)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
