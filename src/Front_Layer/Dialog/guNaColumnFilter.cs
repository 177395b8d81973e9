/*
 * Column picker. SetSourceColumns lists each column name of the given collection and checks them
 * all; the Select All and UnSelect All buttons set every check at once; Done only closes. The
 * caller reads the choice from GetSelectedColumns, which hands back the list control itself, so
 * its checked items are the selected columns in source order.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace guNa.Front_Layer.Dialog
{
    public class guNaColumnFilter : Form
    {
        public guNaColumnFilter()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
        }

        void DoneBtClick(object sender, EventArgs e)
        {
            this.Close();
        }

        void UnSelectAllBtClick(object sender, EventArgs e)
        {
            for (int i = 0; i < selectColumnCB.Items.Count; i++)
            {
                selectColumnCB.SetItemChecked(i, false);
            }
        }

        void SelectAllBtClick(object sender, EventArgs e)
        {
            for (int i = 0; i < selectColumnCB.Items.Count; i++)
            {
                selectColumnCB.SetItemChecked(i,true);
            }
        }

        /// <summary>
        /// Names are appended without clearing, so feed one collection per dialog; a second call
        /// lists each name again.
        /// </summary>
        public void SetSourceColumns(DataColumnCollection columnCollection)
        {
            try
            {
                foreach (DataColumn clm in columnCollection)
                {
                    selectColumnCB.Items.Add(clm.ColumnName);
                }
                // The handler ignores its arguments, so passing nulls just checks every item.
                SelectAllBtClick(null, null);

            }
            catch (Exception ex)
            {

                // On failure the names added so far stay listed.
                MessageBox.Show(ex.Message);
            }
        }

        public CheckedListBox GetSelectedColumns()
        {
            return selectColumnCB;
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button doneBt;
        private System.Windows.Forms.Button selectAllBt;
        private System.Windows.Forms.Button unSelectAllBt;
        private System.Windows.Forms.Panel columnPanel;
        private System.Windows.Forms.GroupBox selectColumnGB;
        private System.Windows.Forms.CheckedListBox selectColumnCB;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.columnPanel = new System.Windows.Forms.Panel();
            this.selectAllBt = new System.Windows.Forms.Button();
            this.unSelectAllBt = new System.Windows.Forms.Button();
            this.doneBt = new System.Windows.Forms.Button();
            this.selectColumnCB = new System.Windows.Forms.CheckedListBox();
            this.selectColumnGB = new System.Windows.Forms.GroupBox();
            this.columnPanel.SuspendLayout();
            this.selectColumnGB.SuspendLayout();
            this.SuspendLayout();
            // 
            // columnPanel
            // 
            this.columnPanel.BackColor = System.Drawing.Color.Gainsboro;
            this.columnPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.columnPanel.Controls.Add(this.selectAllBt);
            this.columnPanel.Controls.Add(this.unSelectAllBt);
            this.columnPanel.Controls.Add(this.doneBt);
            this.columnPanel.Location = new System.Drawing.Point(12, 402);
            this.columnPanel.Name = "columnPanel";
            this.columnPanel.Size = new System.Drawing.Size(252, 32);
            this.columnPanel.TabIndex = 24;
            // 
            // selectAllBt
            // 
            this.selectAllBt.BackColor = System.Drawing.Color.LightSteelBlue;
            this.selectAllBt.Location = new System.Drawing.Point(7, 4);
            this.selectAllBt.Name = "selectAllBt";
            this.selectAllBt.Size = new System.Drawing.Size(72, 23);
            this.selectAllBt.TabIndex = 26;
            this.selectAllBt.Text = "Select &All";
            this.selectAllBt.UseVisualStyleBackColor = false;
            this.selectAllBt.Click += new System.EventHandler(this.SelectAllBtClick);
            // 
            // unSelectAllBt
            // 
            this.unSelectAllBt.BackColor = System.Drawing.Color.LightSteelBlue;
            this.unSelectAllBt.Location = new System.Drawing.Point(85, 4);
            this.unSelectAllBt.Name = "unSelectAllBt";
            this.unSelectAllBt.Size = new System.Drawing.Size(84, 23);
            this.unSelectAllBt.TabIndex = 25;
            this.unSelectAllBt.Text = "&UnSelect All";
            this.unSelectAllBt.UseVisualStyleBackColor = false;
            this.unSelectAllBt.Click += new System.EventHandler(this.UnSelectAllBtClick);
            // 
            // doneBt
            // 
            this.doneBt.BackColor = System.Drawing.Color.LightSteelBlue;
            this.doneBt.Location = new System.Drawing.Point(175, 4);
            this.doneBt.Name = "doneBt";
            this.doneBt.Size = new System.Drawing.Size(72, 23);
            this.doneBt.TabIndex = 0;
            this.doneBt.Text = "&Done";
            this.doneBt.UseVisualStyleBackColor = false;
            this.doneBt.Click += new System.EventHandler(this.DoneBtClick);
            // 
            // selectColumnCB
            // 
            this.selectColumnCB.CheckOnClick = true;
            this.selectColumnCB.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.selectColumnCB.Location = new System.Drawing.Point(6, 19);
            this.selectColumnCB.Name = "selectColumnCB";
            this.selectColumnCB.Size = new System.Drawing.Size(242, 356);
            this.selectColumnCB.TabIndex = 0;
            // 
            // selectColumnGB
            // 
            this.selectColumnGB.Controls.Add(this.selectColumnCB);
            this.selectColumnGB.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.selectColumnGB.Location = new System.Drawing.Point(12, 16);
            this.selectColumnGB.Name = "selectColumnGB";
            this.selectColumnGB.Size = new System.Drawing.Size(252, 384);
            this.selectColumnGB.TabIndex = 23;
            this.selectColumnGB.TabStop = false;
            this.selectColumnGB.Text = "Select Columns";
            // 
            // guNaColumnFilter
            // 
            this.AcceptButton = this.doneBt;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(280, 445);
            this.Controls.Add(this.columnPanel);
            this.Controls.Add(this.selectColumnGB);
            this.Name = "guNaColumnFilter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "guNaColumnFilter";
            this.columnPanel.ResumeLayout(false);
            this.selectColumnGB.ResumeLayout(false);
            this.ResumeLayout(false);
        }
  }
}
