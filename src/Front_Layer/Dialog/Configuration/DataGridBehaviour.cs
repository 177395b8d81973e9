/*
 * Settings page for grid behaviour. When built, it loads four stored values into its controls:
 * initial row count, scroll row count, date format and the text shown for nulls. Apply writes them
 * back. All reads and writes go through Back_Layer.Properties.Properties.Instance, keyed by
 * PropertyStructure entries. Restore does nothing.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using guNa.Front_Layer.Components;



namespace guNa.Front_Layer.Dialog.Configuration
{
    public class DataGridBehaviour : IBaseConfiguration
    {
        #region UI Controls
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckBox rememberSettingCB;
        private System.Windows.Forms.Label export;
        private System.Windows.Forms.Label nullLb;
        private System.Windows.Forms.TextBox nullTB;
        private System.Windows.Forms.GroupBox settingGB;
        private System.Windows.Forms.ComboBox dateFormatCB;
        private System.Windows.Forms.Label dateFormatLb;
        private System.Windows.Forms.GroupBox rowGB;
        private System.Windows.Forms.GroupBox dateGB;
        private System.Windows.Forms.ComboBox scrollNumOfRowsCB;
        private System.Windows.Forms.Label scrollNumOfRowsLB;
        private System.Windows.Forms.ComboBox numOfRowsCB;
        private System.Windows.Forms.Label numberOfRowsLb;
        #endregion
        public DataGridBehaviour(string configName)
            : base(configName)
        {
            InitializeComponent();
            // Must follow InitializeComponent, because GetSettings selects items in combo boxes
            // that InitializeComponent creates and fills.
            GetSettings();
        }
        #region UI Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.rowGB = new System.Windows.Forms.GroupBox();
            this.scrollNumOfRowsCB = new System.Windows.Forms.ComboBox();
            this.scrollNumOfRowsLB = new System.Windows.Forms.Label();
            this.numOfRowsCB = new System.Windows.Forms.ComboBox();
            this.numberOfRowsLb = new System.Windows.Forms.Label();
            this.dateGB = new System.Windows.Forms.GroupBox();
            this.dateFormatCB = new System.Windows.Forms.ComboBox();
            this.dateFormatLb = new System.Windows.Forms.Label();
            this.settingGB = new System.Windows.Forms.GroupBox();
            this.rememberSettingCB = new System.Windows.Forms.CheckBox();
            this.export = new System.Windows.Forms.Label();
            this.nullTB = new System.Windows.Forms.TextBox();
            this.nullLb = new System.Windows.Forms.Label();
            this.rowGB.SuspendLayout();
            this.dateGB.SuspendLayout();
            this.settingGB.SuspendLayout();
            this.SuspendLayout();
            // 
            // rowGB
            // 
            this.rowGB.Controls.Add(this.scrollNumOfRowsCB);
            this.rowGB.Controls.Add(this.scrollNumOfRowsLB);
            this.rowGB.Controls.Add(this.numOfRowsCB);
            this.rowGB.Controls.Add(this.numberOfRowsLb);
            this.rowGB.Dock = System.Windows.Forms.DockStyle.Top;
            this.rowGB.Location = new System.Drawing.Point(0, 0);
            this.rowGB.Name = "rowGB";
            this.rowGB.Size = new System.Drawing.Size(400, 87);
            this.rowGB.TabIndex = 0;
            this.rowGB.TabStop = false;
            this.rowGB.Text = "Records";
            // 
            // scrollNumOfRowsCB
            // 
            this.scrollNumOfRowsCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.scrollNumOfRowsCB.FormattingEnabled = true;
            this.scrollNumOfRowsCB.Items.AddRange(new object[] {
            "100",
            "200",
            "300",
            "400",
            "500",
            "600",
            "700",
            "800",
            "900",
            "1000",
            "2000",
            "5000",
            "10000",
            "50000",
            "100000",
            "500000"});
            this.scrollNumOfRowsCB.Location = new System.Drawing.Point(219, 54);
            this.scrollNumOfRowsCB.Name = "scrollNumOfRowsCB";
            this.scrollNumOfRowsCB.Size = new System.Drawing.Size(151, 21);
            this.scrollNumOfRowsCB.TabIndex = 3;
            // 
            // scrollNumOfRowsLB
            // 
            this.scrollNumOfRowsLB.Location = new System.Drawing.Point(22, 54);
            this.scrollNumOfRowsLB.Name = "scrollNumOfRowsLB";
            this.scrollNumOfRowsLB.Size = new System.Drawing.Size(179, 23);
            this.scrollNumOfRowsLB.TabIndex = 2;
            this.scrollNumOfRowsLB.Text = "Scroll Number of Rows";
            // 
            // numOfRowsCB
            // 
            this.numOfRowsCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.numOfRowsCB.FormattingEnabled = true;
            this.numOfRowsCB.Items.AddRange(new object[] {
            "100",
            "200",
            "300",
            "400",
            "500",
            "600",
            "700",
            "800",
            "900",
            "1000",
            "2000",
            "5000",
            "10000",
            "50000",
            "100000",
            "500000"});
            this.numOfRowsCB.Location = new System.Drawing.Point(219, 19);
            this.numOfRowsCB.Name = "numOfRowsCB";
            this.numOfRowsCB.Size = new System.Drawing.Size(151, 21);
            this.numOfRowsCB.TabIndex = 1;
            // 
            // numberOfRowsLb
            // 
            this.numberOfRowsLb.Location = new System.Drawing.Point(22, 19);
            this.numberOfRowsLb.Name = "numberOfRowsLb";
            this.numberOfRowsLb.Size = new System.Drawing.Size(179, 23);
            this.numberOfRowsLb.TabIndex = 0;
            this.numberOfRowsLb.Text = "Initial Number of Rows to be Fetch ";
            // 
            // dateGB
            // 
            this.dateGB.Controls.Add(this.dateFormatCB);
            this.dateGB.Controls.Add(this.dateFormatLb);
            this.dateGB.Dock = System.Windows.Forms.DockStyle.Top;
            this.dateGB.Location = new System.Drawing.Point(0, 87);
            this.dateGB.Name = "dateGB";
            this.dateGB.Size = new System.Drawing.Size(400, 67);
            this.dateGB.TabIndex = 1;
            this.dateGB.TabStop = false;
            this.dateGB.Text = "Date";
            // 
            // dateFormatCB
            // 
            this.dateFormatCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dateFormatCB.FormattingEnabled = true;
            this.dateFormatCB.Items.AddRange(new object[] {
            "MM/dd/yyyy",
            "dddd, dd MMMM yyyy",
            "dddd, dd MMMM yyyy HH:mm",
            "dddd, dd MMMM yyyy hh:mm tt",
            "dddd, dd MMMM yyyy H:mm",
            "dddd, dd MMMM yyyy h:mm tt",
            "dddd, dd MMMM yyyy HH:mm:ss",
            "MM/dd/yyyy HH:mm",
            "MM/dd/yyyy hh:mm tt",
            "MM/dd/yyyy H:mm",
            "MM/dd/yyyy h:mm tt",
            "MM/dd/yyyy HH:mm:ss",
            "dd-MMM-yyyy HH:mm:ss",
            "MMMM dd",
            "MMMM dd",
            "ddd, dd MMM yyyy HH\':\'mm\':\'ss \'GMT\'",
            "ddd, dd MMM yyyy HH\':\'mm\':\'ss \'GMT\'",
            "yyyy\'-\'MM\'-\'dd\'T\'HH\':\'mm\':\'ss",
            "HH:mm",
            "hh:mm tt",
            "H:mm",
            "h:mm tt",
            "HH:mm:ss",
            "yyyy\'-\'MM\'-\'dd HH\':\'mm\':\'ss\'Z\'",
            "dddd, dd MMMM yyyy HH:mm:ss",
            "yyyy MMMM",
            "yyyy MMMM"});
            this.dateFormatCB.Location = new System.Drawing.Point(164, 19);
            this.dateFormatCB.Name = "dateFormatCB";
            this.dateFormatCB.Size = new System.Drawing.Size(206, 21);
            this.dateFormatCB.TabIndex = 4;
            // 
            // dateFormatLb
            // 
            this.dateFormatLb.Location = new System.Drawing.Point(22, 22);
            this.dateFormatLb.Name = "dateFormatLb";
            this.dateFormatLb.Size = new System.Drawing.Size(136, 23);
            this.dateFormatLb.TabIndex = 0;
            this.dateFormatLb.Text = "Date Format";
            // 
            // settingGB
            // 
            this.settingGB.Controls.Add(this.rememberSettingCB);
            this.settingGB.Controls.Add(this.export);
            this.settingGB.Controls.Add(this.nullTB);
            this.settingGB.Controls.Add(this.nullLb);
            this.settingGB.Dock = System.Windows.Forms.DockStyle.Top;
            this.settingGB.Location = new System.Drawing.Point(0, 154);
            this.settingGB.Name = "settingGB";
            this.settingGB.Size = new System.Drawing.Size(400, 114);
            this.settingGB.TabIndex = 2;
            this.settingGB.TabStop = false;
            this.settingGB.Text = "Settings";
            // 
            // rememberSettingCB
            // 
            this.rememberSettingCB.Enabled = false;
            this.rememberSettingCB.Location = new System.Drawing.Point(219, 68);
            this.rememberSettingCB.Name = "rememberSettingCB";
            this.rememberSettingCB.Size = new System.Drawing.Size(104, 24);
            this.rememberSettingCB.TabIndex = 3;
            this.rememberSettingCB.UseVisualStyleBackColor = true;
            // 
            // export
            // 
            this.export.Location = new System.Drawing.Point(22, 68);
            this.export.Name = "export";
            this.export.Size = new System.Drawing.Size(189, 35);
            this.export.TabIndex = 2;
            this.export.Text = "Remember Table setting while Export";
            // 
            // nullTB
            // 
            this.nullTB.Location = new System.Drawing.Point(219, 32);
            this.nullTB.Name = "nullTB";
            this.nullTB.Size = new System.Drawing.Size(154, 20);
            this.nullTB.TabIndex = 1;
            // 
            // nullLb
            // 
            this.nullLb.Location = new System.Drawing.Point(22, 32);
            this.nullLb.Name = "nullLb";
            this.nullLb.Size = new System.Drawing.Size(100, 23);
            this.nullLb.TabIndex = 0;
            this.nullLb.Text = "Null Values";
            // 
            // DataGridBehaviour
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.settingGB);
            this.Controls.Add(this.dateGB);
            this.Controls.Add(this.rowGB);
            this.Name = "DataGridBehaviour";
            this.Size = new System.Drawing.Size(400, 291);
            this.rowGB.ResumeLayout(false);
            this.dateGB.ResumeLayout(false);
            this.settingGB.ResumeLayout(false);
            this.settingGB.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region Public
        /// <summary>
        /// Leaves both the controls and the stored values as they are.
        /// </summary>
        public override void Restore()
        {

        }
        public override void Apply()
        {
            // SelectedItem is null when no item was matched on load; the stored value is then kept.
            if (numOfRowsCB.SelectedItem != null)
                Back_Layer.Properties.Properties.Instance.UpdateValue(PropertyStructure.DataGridBehaviourNumberOfRecords, numOfRowsCB.SelectedItem.ToString());
            if (scrollNumOfRowsCB.SelectedItem != null)
                Back_Layer.Properties.Properties.Instance.UpdateValue(PropertyStructure.DataGridBehaviourScrollNumberOfRecords, scrollNumOfRowsCB.SelectedItem.ToString());
            if (dateFormatCB.SelectedItem != null)
                Back_Layer.Properties.Properties.Instance.UpdateValue(PropertyStructure.DataGridBehaviourDateFormat, dateFormatCB.SelectedItem.ToString());
            // Written every time, even when empty, unlike the three list values above.
            Back_Layer.Properties.Properties.Instance.UpdateValue(PropertyStructure.DataGridBehaviourNullValue, nullTB.Text);
        }
        #endregion

        #region Private
        private void GetSettings()
        {
            string tempChk = Back_Layer.Properties.Properties.Instance.GetValue(PropertyStructure.DataGridBehaviourNumberOfRecords);
            // FindString returns the first item that starts with the stored text, or -1 when none
            // does. -1 leaves nothing selected, so Apply keeps the stored value. Example: a stored
            // "5000" selects "5000", because "500" does not start with "5000".
            numOfRowsCB.SelectedIndex = numOfRowsCB.FindString(tempChk);

            tempChk = Back_Layer.Properties.Properties.Instance.GetValue(PropertyStructure.DataGridBehaviourScrollNumberOfRecords);
            scrollNumOfRowsCB.SelectedIndex = scrollNumOfRowsCB.FindString(tempChk);

            tempChk = Back_Layer.Properties.Properties.Instance.GetValue(PropertyStructure.DataGridBehaviourDateFormat);
            // The format list holds repeated entries, and FindString always picks the first copy.
            dateFormatCB.SelectedIndex = dateFormatCB.FindString(tempChk);

            tempChk = Back_Layer.Properties.Properties.Instance.GetValue(PropertyStructure.DataGridBehaviourNullValue);
            // The null text has no list to match against, so it is copied into the box exactly as
            // stored.
            nullTB.Text = tempChk;
        }
        #endregion
    }
}
