// Stand-in for the host framework's controls (Ice.Lib.Framework): plain Windows Forms controls
// that accept what the designer code sets and show and write the value of the view column that
// their EpiBinding names.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace Ice.Lib.Framework
{
    /// <summary>A text box that shows a bound value and writes what the user typed on leaving.</summary>
    public abstract class EpiTextEditor : TextBox, ISupportInitialize, IEpiBound
    {
        private Bond bond;
        private bool loading, dirty, validating;
        private object shown;

        protected EpiTextEditor() { this.Appearance = new Infragistics.Win.Appearance(); }

        public Infragistics.Win.Appearance Appearance { get; set; }
        public string DBColumn { get; set; }
        public string EpiBinding { get; set; }
        public string EpiGuid { get; set; }
        public string EpiLabel { get; set; }
        public bool EpiKeyField { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        protected virtual string Display(object value) { return Convert.ToString(value); }
        protected virtual object Parse(string text) { return text; }

        void IEpiBound.Attach(Bond bond) { this.bond = bond; }

        void IEpiBound.Show(object value, bool enabled)
        {
            this.Enabled = enabled;
            this.shown = value;
            if (!(this.Focused && this.dirty && !this.validating)) this.ShowValue(value);
        }

        /// <summary>Shows the value last bound again, for example through a new mask.</summary>
        protected void ShowAgain()
        {
            if (!this.dirty) this.ShowValue(this.shown);
        }

        private void ShowValue(object value)
        {
            this.loading = true;
            this.Text = value == null || value == DBNull.Value ? "" : this.Display(value);
            this.loading = false;
            this.dirty = false;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (!this.loading) this.dirty = true;
            base.OnTextChanged(e);
        }

        /// <summary>While its own Validating handlers run, the box shows what a refresh brings, as when not typed in.</summary>
        protected override void OnValidating(CancelEventArgs e)
        {
            this.validating = true;
            try { base.OnValidating(e); }
            finally { this.validating = false; }
        }

        protected override void OnValidated(EventArgs e)
        {
            base.OnValidated(e);
            if (this.bond == null || !this.dirty) return;
            this.dirty = false;
            object value;
            try { value = this.Text.Trim() == "" ? (object)this.Text : this.Parse(this.Text); }
            catch (FormatException) { value = this.shown; }
            this.bond.Write(value);
        }
    }

    public class EpiTextBox : EpiTextEditor { }

    /// <summary>Shows its number with as many decimals as MaskInput has n after its point.</summary>
    public class EpiNumericEditor : EpiTextEditor
    {
        private string maskInput = "";

        /// <summary>
        /// AlwaysInEditMode, Nullable, PromptChar and NumericType are only stored in this stub,
        /// while in Infragistics' numeric editor they shape editing, such as the prompt character
        /// shown in empty mask positions.
        /// </summary>
        public bool AlwaysInEditMode { get; set; }
        public bool Nullable { get; set; }
        public char PromptChar { get; set; }
        public Infragistics.Win.UltraWinEditors.NumericType NumericType { get; set; }

        /// <summary>
        /// Here the mask only sets how many decimals are shown, and typing is not held to it,
        /// unlike Infragistics' masked editors, where the mask governs entry.
        /// </summary>
        public string MaskInput
        {
            get { return this.maskInput; }
            set { this.maskInput = value ?? ""; this.ShowAgain(); }
        }

        protected override string Display(object value)
        {
            int point = this.maskInput.IndexOf('.');
            int decimals = point < 0 ? 0 : this.maskInput.Substring(point).Count(c => c == 'n');
            return Convert.ToDecimal(value).ToString("F" + decimals, CultureInfo.CurrentCulture);
        }

        protected override object Parse(string text) { return decimal.Parse(text, CultureInfo.CurrentCulture); }
    }

    /// <summary>Shows its date as the short date, which is what the {date} mask means.</summary>
    public class EpiDateTimeEditor : EpiTextEditor
    {
        private string maskInput = "{date}";

        public Infragistics.Win.UltraWinMaskedEdit.AutoFillDate AutoFillDate { get; set; }
        public DateTime DateTime { set { this.Text = this.Display(value); } }
        public object Value { set { this.Text = value == null ? "" : this.Display(value); } }

        public string MaskInput
        {
            get { return this.maskInput; }
            set { this.maskInput = value; this.ShowAgain(); }
        }

        /// <summary>
        /// Every value shows as the short date whatever MaskInput holds, and entry is not held to
        /// the mask, unlike Infragistics, where the mask governs entry.
        /// </summary>
        protected override string Display(object value) { return Convert.ToDateTime(value).ToShortDateString(); }
        protected override object Parse(string text) { return System.DateTime.Parse(text, CultureInfo.CurrentCulture); }
    }

    public class EpiCheckBox : CheckBox, ISupportInitialize, IEpiBound
    {
        private Bond bond;
        private bool loading;

        public Color BackColorInternal { get { return this.BackColor; } set { this.BackColor = value; } }
        public string DBColumn { get; set; }
        public string EpiBinding { get; set; }
        public string EpiGuid { get; set; }
        public string EpiLabel { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        void IEpiBound.Attach(Bond bond) { this.bond = bond; }

        void IEpiBound.Show(object value, bool enabled)
        {
            this.loading = true;
            this.Checked = value is bool && (bool)value;
            this.Enabled = enabled;
            this.loading = false;
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            if (!this.loading && this.bond != null) this.bond.Write(this.Checked);
        }
    }

    /// <summary>A drop-down list whose items the form fills; choosing one writes it at once.</summary>
    public class EpiUltraCombo : ComboBox, ISupportInitialize, IEpiBound
    {
        private Bond bond;
        private bool loading;

        public EpiUltraCombo()
        {
            // A plain drop-down list of the form's strings stands in for Infragistics' grid
            // drop-down, and DisplayLayout, AutoCompleteMode and RetrieveOnActivate are only
            // stored.
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            this.DisplayLayout = new Infragistics.Win.UltraWinGrid.UltraGridLayout();
        }

        public new Infragistics.Win.AutoCompleteMode AutoCompleteMode { get; set; }
        public Infragistics.Win.UltraWinGrid.UltraGridLayout DisplayLayout { get; private set; }
        public string DBColumn { get; set; }
        public string EpiBinding { get; set; }
        public string EpiFieldName { get; set; }
        public string EpiGuid { get; set; }
        public string EpiLabel { get; set; }
        public string EpiTableName { get; set; }
        public bool RetrieveOnActivate { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        void IEpiBound.Attach(Bond bond) { this.bond = bond; }

        void IEpiBound.Show(object value, bool enabled)
        {
            this.loading = true;
            this.SelectedIndex = this.Items.IndexOf(Convert.ToString(value));
            this.Enabled = enabled;
            this.loading = false;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!this.loading && this.bond != null && this.SelectedItem != null) this.bond.Write(this.SelectedItem.ToString());
        }
    }

    /// <summary>Shows its text while its bound value is true.</summary>
    public class EpiShape : Label, IEpiBound
    {
        public string DBColumn { get; set; }
        public string EpiBinding { get; set; }
        public string EpiGuid { get; set; }
        public EpiTransaction EpiTransaction { get; set; }

        void IEpiBound.Attach(Bond bond) { }

        void IEpiBound.Show(object value, bool enabled)
        {
            this.Visible = value is bool && (bool)value;
        }
    }

    /// <summary>A bound button hands its EpiBinding to the transaction's OnButtonClick.</summary>
    public class EpiButton : Button, IEpiBound
    {
        private Bond bond;

        public EpiButton() { this.Appearance = new Infragistics.Win.Appearance(); }

        public Infragistics.Win.Appearance Appearance { get; private set; }
        public string DBColumn { get; set; }
        public string EpiBinding { get; set; }
        public string EpiGuid { get; set; }
        public bool EpiKeyField { get; set; }
        public Infragistics.Win.DefaultableBoolean UseOsThemes { get; set; }
        public bool ReadOnly { get { return !this.Enabled; } set { this.Enabled = !value; } }

        void IEpiBound.Attach(Bond bond) { this.bond = bond; }
        void IEpiBound.Show(object value, bool enabled) { this.Enabled = enabled; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (this.bond != null) this.bond.Trans.ButtonClicked(this.EpiBinding);
        }
    }

    public class EpiLabel : Label
    {
        public EpiLabel() { this.Appearance = new Infragistics.Win.Appearance(); }
        public Infragistics.Win.Appearance Appearance { get; set; }
        public string EpiGuid { get; set; }
    }

    public class EpiGroupBox : GroupBox, ISupportInitialize
    {
        public string EpiGuid { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>
    /// A grid. Bound to a view by the view's name, it shows that view's rows (read only) and
    /// moves the view's row when the user picks one.
    /// </summary>
    public class EpiUltraGrid : Infragistics.Win.UltraWinGrid.UltraGrid, IEpiBound
    {
        private Bond bond;
        private bool loading;

        public string[] BaseCurrencyCols { get; set; }
        public string[] DisabledColumns { get; set; }
        public string[] DocCurrencyCols { get; set; }
        public string[] PreserveColSettings { get; set; }
        public string EpiBinding { get; set; }
        public string EpiGuid { get; set; }
        public Infragistics.Win.UltraWinGrid.UpdateMode UpdateMode { get; set; }
        public bool IsEpiReadOnly { get; set; }

        void IEpiBound.Attach(Bond bond)
        {
            if (bond.Column != null) return;
            this.bond = bond;
            this.ReadOnly = true;
            this.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.MultiSelect = false;
            this.DataSource = bond.View.dataView;
        }

        void IEpiBound.Show(object value, bool enabled)
        {
            if (this.bond == null) return;
            int row = this.bond.View.Row;
            if (row < 0 || row >= this.Rows.Count || this.CurrentCell != null && this.CurrentCell.RowIndex == row) return;
            this.loading = true;
            try { this.CurrentCell = this.GridRows[row].Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible); }
            catch (InvalidOperationException) { }
            this.loading = false;
        }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            // Only the user's pick moves the view, not the grid following its rows.
            if (this.loading || this.bond == null || this.CurrentCell == null || !this.ContainsFocus) return;
            try { this.bond.View.Row = this.CurrentCell.RowIndex; }
            catch (UIException) { }
            catch (Exception ex) { ExceptionBox.Show(ex); }
            this.bond.Trans.RefreshAll();
        }
    }
}
