/*
 * Builds a query string from a base query given by the caller, adding a WHERE clause and an ORDER
 * BY clause that the user puts together on two tabs. SetSourceColumns must be called after
 * construction to fill both column lists; until then only operators can be picked. Clicking a
 * column or an operator appends it to the WHERE text. The order tab moves column names between an
 * available list and a selected list, and the selected list's order becomes the sort order.
 * FinalQuery writes the combined text into queryTB when the SQL tab is shown and again on OK; the
 * caller reads queryTB and isChanged after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace guNa.Front_Layer.Dialog
{
    public class guNaDataFilter : Form
    {
        /// <summary>
        /// FinalQuery always starts from this base text, so clauses it produced earlier are never
        /// appended a second time.
        /// </summary>
        private String query;
        /// <summary>
        /// OK sets this to true only when there is WHERE text or at least one sort column; nothing
        /// here sets it back to false, and Cancel leaves it as it was.
        /// </summary>
        public bool isChanged;

        public guNaDataFilter(String qry)
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
            query = qry;

            filterTabControl.SelectedIndexChanged += FilterTabControlChanged;
            columnLB.SelectedIndexChanged += ColumnLBChanged;
            operatorLB.SelectedIndexChanged += OperatorLBSelectedIndexChanged;
            unselectOrderBt.Click += UnselectOrderBtClick;
            okBt.Click += OkBtClick;

           
        }

        /// <summary>
        /// Each column name goes into both the where-tab list and the order-tab available list, so
        /// calling this twice adds duplicates. Any exception is shown in a message box, and the
        /// columns after it are skipped.
        /// </summary>
        public void SetSourceColumns(DataColumnCollection columnCollection)
        {
            try
            {
                foreach (DataColumn clm in columnCollection)
                {
                    availableLB.Items.Add(clm.ColumnName);
                    columnLB.Items.Add(clm.ColumnName);

                }
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
            }


        }



        private void OperatorLBSelectedIndexChanged(object sender, EventArgs e)
        {
            // Each pick is appended after a space: starting from an empty box, picking column a
            // and then "=" gives " a =". Literal values are typed into the box directly. The
            // handler runs only when the selection changes, so clicking the item already selected
            // appends nothing.
            whereTB.Text = whereTB.Text + " " + operatorLB.SelectedItem.ToString();
        }

        private void ColumnLBChanged(object sender, EventArgs e)
        {
            whereTB.Text = whereTB.Text + " " + columnLB.SelectedItem.ToString();
        }

        /// <summary>
        /// With base "SELECT * FROM t", WHERE text "a = 1" and selected columns b then c, the
        /// result is three lines: "SELECT * FROM t", "WHERE a = 1", "ORDER BY b,c". Empty parts are
        /// left out, and anything typed into queryTB is replaced.
        /// </summary>
        private void FinalQuery()
        {
            String order = null;
            if (selectedLB.Items.Count > 0)
            {
                order = "ORDER BY " + selectedLB.Items[0].ToString();
                for (int i = 1; i < selectedLB.Items.Count; i++)
                {
                    order = order + "," + selectedLB.Items[i].ToString();
                }
            }
            String where = null;
            if (whereTB.Text.Length > 0)
            {
                where = "WHERE " + whereTB.Text;
            }
            queryTB.Text = query;
            if (where != null)
            {
                queryTB.Text += Environment.NewLine + where;
            }
            if (order != null)
            {
                queryTB.Text += Environment.NewLine + order;
            }
        }

        void FilterTabControlChanged(object sender, EventArgs e)
        {
            //writing the final Query to SQL tab
            if (filterTabControl.SelectedTab.Name.Equals(sqlTab.Name))
            {
                FinalQuery();
            }
        }

        void SelectOrderBtClick(object sender, EventArgs e)
        {
            if (availableLB.SelectedItem != null)
            {

                selectedLB.Items.Add(availableLB.SelectedItem.ToString());
                availableLB.Items.Remove(availableLB.SelectedItem);

            }
        }

        void UnselectOrderBtClick(object sender, EventArgs e)
        {
            if (selectedLB.SelectedItem != null)
            {

                availableLB.Items.Add(selectedLB.SelectedItem.ToString());
                selectedLB.Items.Remove(selectedLB.SelectedItem);

            }
        }

        void OkBtClick(object sender, EventArgs e)
        {
            if(whereTB.Text.Length>0 || selectedLB.Items.Count>0){
            	isChanged = true;
            }
            FinalQuery();
            Close();
        }
        void ClearBtClick(object sender, EventArgs e)
        {
            whereTB.Text = null;
            while (selectedLB.Items.Count > 0)
            {
                // Items return to the end of the available list, so its original column order is
                // not restored.
                availableLB.Items.Add(selectedLB.Items[0]);
                selectedLB.Items.RemoveAt(0);
            }
            queryTB.Text = null;
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListBox selectedLB;
        private System.Windows.Forms.Button unselectOrderBt;
        private System.Windows.Forms.Button selectOrderBt;
        private System.Windows.Forms.ListBox availableLB;
        private System.Windows.Forms.GroupBox selectedGB;
        private System.Windows.Forms.GroupBox available;
        public System.Windows.Forms.TextBox queryTB;
        private System.Windows.Forms.TextBox whereTB;
        public System.Windows.Forms.ListBox columnLB;
        private System.Windows.Forms.GroupBox columnGB;
        private System.Windows.Forms.GroupBox operatorGB;
        private System.Windows.Forms.ListBox operatorLB;
        private System.Windows.Forms.TabPage sqlTab;
        private System.Windows.Forms.TabPage orderTab;
        private System.Windows.Forms.TabPage whereTab;
        private System.Windows.Forms.Panel buttonPanel;
        private System.Windows.Forms.TabControl filterTabControl;
        private System.Windows.Forms.Button okBt;
        private System.Windows.Forms.Button cancelBt;
        private System.Windows.Forms.Button clearBt;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AcceptButton and CancelButton map Enter to okBt and Escape to cancelBt. The DialogResult
        /// on cancelBt closes the form without running OkBtClick.
        /// </summary>
        private void InitializeComponent()
        {
            this.filterTabControl = new System.Windows.Forms.TabControl();
            this.whereTab = new System.Windows.Forms.TabPage();
            this.whereTB = new System.Windows.Forms.TextBox();
            this.columnGB = new System.Windows.Forms.GroupBox();
            this.columnLB = new System.Windows.Forms.ListBox();
            this.operatorGB = new System.Windows.Forms.GroupBox();
            this.operatorLB = new System.Windows.Forms.ListBox();
            this.orderTab = new System.Windows.Forms.TabPage();
            this.selectedGB = new System.Windows.Forms.GroupBox();
            this.selectedLB = new System.Windows.Forms.ListBox();
            this.unselectOrderBt = new System.Windows.Forms.Button();
            this.selectOrderBt = new System.Windows.Forms.Button();
            this.available = new System.Windows.Forms.GroupBox();
            this.availableLB = new System.Windows.Forms.ListBox();
            this.sqlTab = new System.Windows.Forms.TabPage();
            this.queryTB = new System.Windows.Forms.TextBox();
            this.buttonPanel = new System.Windows.Forms.Panel();
            this.clearBt = new System.Windows.Forms.Button();
            this.cancelBt = new System.Windows.Forms.Button();
            this.okBt = new System.Windows.Forms.Button();
            this.filterTabControl.SuspendLayout();
            this.whereTab.SuspendLayout();
            this.columnGB.SuspendLayout();
            this.operatorGB.SuspendLayout();
            this.orderTab.SuspendLayout();
            this.selectedGB.SuspendLayout();
            this.available.SuspendLayout();
            this.sqlTab.SuspendLayout();
            this.buttonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // filterTabControl
            // 
            this.filterTabControl.Controls.Add(this.whereTab);
            this.filterTabControl.Controls.Add(this.orderTab);
            this.filterTabControl.Controls.Add(this.sqlTab);
            this.filterTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.filterTabControl.Location = new System.Drawing.Point(0, 0);
            this.filterTabControl.Name = "filterTabControl";
            this.filterTabControl.SelectedIndex = 0;
            this.filterTabControl.Size = new System.Drawing.Size(383, 338);
            this.filterTabControl.TabIndex = 0;
            // 
            // whereTab
            // 
            this.whereTab.Controls.Add(this.whereTB);
            this.whereTab.Controls.Add(this.columnGB);
            this.whereTab.Controls.Add(this.operatorGB);
            this.whereTab.Location = new System.Drawing.Point(4, 22);
            this.whereTab.Name = "whereTab";
            this.whereTab.Padding = new System.Windows.Forms.Padding(3);
            this.whereTab.Size = new System.Drawing.Size(375, 312);
            this.whereTab.TabIndex = 0;
            this.whereTab.Text = "Where Clause";
            this.whereTab.UseVisualStyleBackColor = true;
            // 
            // whereTB
            // 
            this.whereTB.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.whereTB.Location = new System.Drawing.Point(6, 6);
            this.whereTB.Multiline = true;
            this.whereTB.Name = "whereTB";
            this.whereTB.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.whereTB.Size = new System.Drawing.Size(361, 140);
            this.whereTB.TabIndex = 2;
            // 
            // columnGB
            // 
            this.columnGB.Controls.Add(this.columnLB);
            this.columnGB.Location = new System.Drawing.Point(181, 155);
            this.columnGB.Name = "columnGB";
            this.columnGB.Size = new System.Drawing.Size(189, 111);
            this.columnGB.TabIndex = 1;
            this.columnGB.TabStop = false;
            this.columnGB.Text = "Columns ";
            // 
            // columnLB
            // 
            this.columnLB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.columnLB.FormattingEnabled = true;
            this.columnLB.Location = new System.Drawing.Point(3, 16);
            this.columnLB.Name = "columnLB";
            this.columnLB.Size = new System.Drawing.Size(183, 82);
            this.columnLB.TabIndex = 0;
            // 
            // operatorGB
            // 
            this.operatorGB.Controls.Add(this.operatorLB);
            this.operatorGB.Location = new System.Drawing.Point(3, 155);
            this.operatorGB.Name = "operatorGB";
            this.operatorGB.Size = new System.Drawing.Size(172, 116);
            this.operatorGB.TabIndex = 0;
            this.operatorGB.TabStop = false;
            this.operatorGB.Text = "Operator ";
            // 
            // operatorLB
            // 
            this.operatorLB.ColumnWidth = 50;
            this.operatorLB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.operatorLB.FormattingEnabled = true;
            this.operatorLB.Items.AddRange(new object[] {
                "-",
                "+",
                "*",
                "/",
                "(",
                ")",
                "=",
                "<",
                ">",
                "<=",
                ">=",
                "<>",
                "!=",
                "||",
                "IS",
                "IN",
                "NOT",
                "LIKE",
                "AND",
                "OR"});
            this.operatorLB.Location = new System.Drawing.Point(3, 16);
            this.operatorLB.MultiColumn = true;
            this.operatorLB.Name = "operatorLB";
            this.operatorLB.Size = new System.Drawing.Size(166, 95);
            this.operatorLB.TabIndex = 0;
            // 
            // orderTab
            // 
            this.orderTab.Controls.Add(this.selectedGB);
            this.orderTab.Controls.Add(this.unselectOrderBt);
            this.orderTab.Controls.Add(this.selectOrderBt);
            this.orderTab.Controls.Add(this.available);
            this.orderTab.Location = new System.Drawing.Point(4, 22);
            this.orderTab.Name = "orderTab";
            this.orderTab.Padding = new System.Windows.Forms.Padding(3);
            this.orderTab.Size = new System.Drawing.Size(375, 312);
            this.orderTab.TabIndex = 1;
            this.orderTab.Text = "Order By";
            this.orderTab.UseVisualStyleBackColor = true;
            // 
            // selectedGB
            // 
            this.selectedGB.Controls.Add(this.selectedLB);
            this.selectedGB.Location = new System.Drawing.Point(208, 6);
            this.selectedGB.Name = "selectedGB";
            this.selectedGB.Size = new System.Drawing.Size(156, 258);
            this.selectedGB.TabIndex = 4;
            this.selectedGB.TabStop = false;
            this.selectedGB.Text = "Selected";
            // 
            // selectedLB
            // 
            this.selectedLB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectedLB.FormattingEnabled = true;
            this.selectedLB.Location = new System.Drawing.Point(3, 16);
            this.selectedLB.Name = "selectedLB";
            this.selectedLB.Size = new System.Drawing.Size(150, 238);
            this.selectedLB.TabIndex = 0;
            // 
            // unselectOrderBt
            // 
            this.unselectOrderBt.Location = new System.Drawing.Point(162, 114);
            this.unselectOrderBt.Name = "unselectOrderBt";
            this.unselectOrderBt.Size = new System.Drawing.Size(40, 23);
            this.unselectOrderBt.TabIndex = 3;
            this.unselectOrderBt.Text = "<--";
            this.unselectOrderBt.UseVisualStyleBackColor = true;
            // 
            // selectOrderBt
            // 
            this.selectOrderBt.Location = new System.Drawing.Point(162, 85);
            this.selectOrderBt.Name = "selectOrderBt";
            this.selectOrderBt.Size = new System.Drawing.Size(40, 23);
            this.selectOrderBt.TabIndex = 2;
            this.selectOrderBt.Text = "-->";
            this.selectOrderBt.UseVisualStyleBackColor = true;
            this.selectOrderBt.Click += new System.EventHandler(this.SelectOrderBtClick);
            // 
            // available
            // 
            this.available.Controls.Add(this.availableLB);
            this.available.Location = new System.Drawing.Point(3, 3);
            this.available.Name = "available";
            this.available.Size = new System.Drawing.Size(153, 261);
            this.available.TabIndex = 0;
            this.available.TabStop = false;
            this.available.Text = "Available";
            // 
            // availableLB
            // 
            this.availableLB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.availableLB.FormattingEnabled = true;
            this.availableLB.Location = new System.Drawing.Point(3, 16);
            this.availableLB.Name = "availableLB";
            this.availableLB.Size = new System.Drawing.Size(147, 238);
            this.availableLB.TabIndex = 0;
            // 
            // sqlTab
            // 
            this.sqlTab.Controls.Add(this.queryTB);
            this.sqlTab.Location = new System.Drawing.Point(4, 22);
            this.sqlTab.Name = "sqlTab";
            this.sqlTab.Padding = new System.Windows.Forms.Padding(3);
            this.sqlTab.Size = new System.Drawing.Size(375, 312);
            this.sqlTab.TabIndex = 2;
            this.sqlTab.Text = "SQL";
            this.sqlTab.UseVisualStyleBackColor = true;
            // 
            // queryTB
            // 
            this.queryTB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.queryTB.Location = new System.Drawing.Point(3, 3);
            this.queryTB.Multiline = true;
            this.queryTB.Name = "queryTB";
            this.queryTB.Size = new System.Drawing.Size(369, 306);
            this.queryTB.TabIndex = 0;
            // 
            // buttonPanel
            // 
            this.buttonPanel.Controls.Add(this.clearBt);
            this.buttonPanel.Controls.Add(this.cancelBt);
            this.buttonPanel.Controls.Add(this.okBt);
            this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonPanel.Location = new System.Drawing.Point(0, 292);
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Size = new System.Drawing.Size(383, 46);
            this.buttonPanel.TabIndex = 1;
            // 
            // clearBt
            // 
            this.clearBt.Location = new System.Drawing.Point(293, 17);
            this.clearBt.Name = "clearBt";
            this.clearBt.Size = new System.Drawing.Size(75, 23);
            this.clearBt.TabIndex = 2;
            this.clearBt.Text = "Clear";
            this.clearBt.UseVisualStyleBackColor = true;
            this.clearBt.Click += new System.EventHandler(this.ClearBtClick);
            // 
            // cancelBt
            // 
            this.cancelBt.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBt.Location = new System.Drawing.Point(212, 17);
            this.cancelBt.Name = "cancelBt";
            this.cancelBt.Size = new System.Drawing.Size(75, 23);
            this.cancelBt.TabIndex = 1;
            this.cancelBt.Text = "Cancel";
            this.cancelBt.UseVisualStyleBackColor = true;
            // 
            // okBt
            // 
            this.okBt.Location = new System.Drawing.Point(131, 17);
            this.okBt.Name = "okBt";
            this.okBt.Size = new System.Drawing.Size(75, 23);
            this.okBt.TabIndex = 0;
            this.okBt.Text = "&Ok";
            this.okBt.UseVisualStyleBackColor = true;
            // 
            // guNaDataFilter
            // 
            this.AcceptButton = this.okBt;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.CancelButton = this.cancelBt;
            this.ClientSize = new System.Drawing.Size(383, 338);
            this.Controls.Add(this.buttonPanel);
            this.Controls.Add(this.filterTabControl);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "guNaDataFilter";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Data Filter";
            this.filterTabControl.ResumeLayout(false);
            this.whereTab.ResumeLayout(false);
            this.whereTab.PerformLayout();
            this.columnGB.ResumeLayout(false);
            this.operatorGB.ResumeLayout(false);
            this.orderTab.ResumeLayout(false);
            this.selectedGB.ResumeLayout(false);
            this.available.ResumeLayout(false);
            this.sqlTab.ResumeLayout(false);
            this.sqlTab.PerformLayout();
            this.buttonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
