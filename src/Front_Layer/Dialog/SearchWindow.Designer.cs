namespace guNa.Front_Layer.Dialog
{
	partial class SearchWindow
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		void InitializeComponent()
		{
			this.SearchDirectionCB = new System.Windows.Forms.ComboBox();
			this.ReplaceCB = new System.Windows.Forms.CheckBox();
			this.SearchWhatLB = new System.Windows.Forms.Label();
			this.SearchWhatTB = new System.Windows.Forms.TextBox();
			this.ReplaceWithLB = new System.Windows.Forms.Label();
			this.ReplaceWithTB = new System.Windows.Forms.TextBox();
			this.SearchDirectionLB = new System.Windows.Forms.Label();
			this.MatchCaseCB = new System.Windows.Forms.CheckBox();
			this.ReplaceBt = new System.Windows.Forms.Button();
			this.ReplaceAllBt = new System.Windows.Forms.Button();
			this.FindBt = new System.Windows.Forms.Button();
			this.CancelBt = new System.Windows.Forms.Button();
			this.MatchWholeCB = new System.Windows.Forms.CheckBox();
			this.UseWildCardCB = new System.Windows.Forms.CheckBox();
			this.UseRegularExpCB = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// SearchDirectionCB
			// 
			this.SearchDirectionCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.SearchDirectionCB.FormattingEnabled = true;
			this.SearchDirectionCB.Items.AddRange(new object[] {
									"All",
									"Down",
									"Up"});
			this.SearchDirectionCB.Location = new System.Drawing.Point(165, 6);
			this.SearchDirectionCB.Name = "SearchDirectionCB";
			this.SearchDirectionCB.Size = new System.Drawing.Size(137, 21);
			this.SearchDirectionCB.TabIndex = 6;
			this.SearchDirectionCB.Visible = false;
			this.SearchDirectionCB.SelectedIndexChanged += new System.EventHandler(this.SearchDirectionCBSelectedIndexChanged);
			// 
			// ReplaceCB
			// 
			this.ReplaceCB.Location = new System.Drawing.Point(12, 1);
			this.ReplaceCB.Name = "ReplaceCB";
			this.ReplaceCB.Size = new System.Drawing.Size(100, 24);
			this.ReplaceCB.TabIndex = 0;
			this.ReplaceCB.Text = "Replace";
			this.ReplaceCB.UseVisualStyleBackColor = true;
			this.ReplaceCB.CheckedChanged += new System.EventHandler(this.ReplaceCBCheckedChanged);
			// 
			// SearchWhatLB
			// 
			this.SearchWhatLB.Location = new System.Drawing.Point(12, 34);
			this.SearchWhatLB.Name = "SearchWhatLB";
			this.SearchWhatLB.Size = new System.Drawing.Size(100, 23);
			this.SearchWhatLB.TabIndex = 1;
			this.SearchWhatLB.Text = "Search What:";
			// 
			// SearchWhatTB
			// 
			this.SearchWhatTB.Location = new System.Drawing.Point(112, 34);
			this.SearchWhatTB.Name = "SearchWhatTB";
			this.SearchWhatTB.Size = new System.Drawing.Size(190, 20);
			this.SearchWhatTB.TabIndex = 0;
			this.SearchWhatTB.TextChanged += new System.EventHandler(this.SearchWhatTBTextChanged);
			// 
			// ReplaceWithLB
			// 
			this.ReplaceWithLB.Location = new System.Drawing.Point(12, 66);
			this.ReplaceWithLB.Name = "ReplaceWithLB";
			this.ReplaceWithLB.Size = new System.Drawing.Size(100, 23);
			this.ReplaceWithLB.TabIndex = 3;
			this.ReplaceWithLB.Text = "Replace With:";
			this.ReplaceWithLB.Visible = false;
			// 
			// ReplaceWithTB
			// 
			this.ReplaceWithTB.Location = new System.Drawing.Point(112, 63);
			this.ReplaceWithTB.Name = "ReplaceWithTB";
			this.ReplaceWithTB.Size = new System.Drawing.Size(190, 20);
			this.ReplaceWithTB.TabIndex = 4;
			this.ReplaceWithTB.Visible = false;
			// 
			// SearchDirectionLB
			// 
			this.SearchDirectionLB.Location = new System.Drawing.Point(91, 4);
			this.SearchDirectionLB.Name = "SearchDirectionLB";
			this.SearchDirectionLB.Size = new System.Drawing.Size(68, 23);
			this.SearchDirectionLB.TabIndex = 5;
			this.SearchDirectionLB.Text = "Search";
			this.SearchDirectionLB.Visible = false;
			// 
			// MatchCaseCB
			// 
			this.MatchCaseCB.Location = new System.Drawing.Point(12, 92);
			this.MatchCaseCB.Name = "MatchCaseCB";
			this.MatchCaseCB.Size = new System.Drawing.Size(104, 24);
			this.MatchCaseCB.TabIndex = 7;
			this.MatchCaseCB.Text = "Match Case";
			this.MatchCaseCB.UseVisualStyleBackColor = true;
			this.MatchCaseCB.CheckedChanged += new System.EventHandler(this.MatchCaseCBCheckedChanged);
			// 
			// ReplaceBt
			// 
			this.ReplaceBt.Location = new System.Drawing.Point(331, 12);
			this.ReplaceBt.Name = "ReplaceBt";
			this.ReplaceBt.Size = new System.Drawing.Size(75, 23);
			this.ReplaceBt.TabIndex = 8;
			this.ReplaceBt.Text = "&Replace";
			this.ReplaceBt.UseVisualStyleBackColor = true;
			this.ReplaceBt.Click += new System.EventHandler(this.ReplaceBtClick);
			// 
			// ReplaceAllBt
			// 
			this.ReplaceAllBt.Location = new System.Drawing.Point(331, 44);
			this.ReplaceAllBt.Name = "ReplaceAllBt";
			this.ReplaceAllBt.Size = new System.Drawing.Size(75, 23);
			this.ReplaceAllBt.TabIndex = 9;
			this.ReplaceAllBt.Text = "Replace &All";
			this.ReplaceAllBt.UseVisualStyleBackColor = true;
			this.ReplaceAllBt.Click += new System.EventHandler(this.ReplaceAllBtClick);
			// 
			// FindBt
			// 
			this.FindBt.Location = new System.Drawing.Point(331, 76);
			this.FindBt.Name = "FindBt";
			this.FindBt.Size = new System.Drawing.Size(75, 23);
			this.FindBt.TabIndex = 10;
			this.FindBt.Text = "&Find Next";
			this.FindBt.UseVisualStyleBackColor = true;
			this.FindBt.Click += new System.EventHandler(this.FindBtClick);
			// 
			// CancelBt
			// 
			this.CancelBt.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelBt.Location = new System.Drawing.Point(331, 108);
			this.CancelBt.Name = "CancelBt";
			this.CancelBt.Size = new System.Drawing.Size(75, 23);
			this.CancelBt.TabIndex = 11;
			this.CancelBt.Text = "&Cancel";
			this.CancelBt.UseVisualStyleBackColor = true;
			this.CancelBt.Click += new System.EventHandler(this.CancelBtClick);
			// 
			// MatchWholeCB
			// 
			this.MatchWholeCB.Location = new System.Drawing.Point(142, 92);
			this.MatchWholeCB.Name = "MatchWholeCB";
			this.MatchWholeCB.Size = new System.Drawing.Size(129, 24);
			this.MatchWholeCB.TabIndex = 12;
			this.MatchWholeCB.Text = "Match Whole Word";
			this.MatchWholeCB.UseVisualStyleBackColor = true;
			this.MatchWholeCB.CheckedChanged += new System.EventHandler(this.MatchWholeCBCheckedChanged);
			// 
			// UseWildCardCB
			// 
			this.UseWildCardCB.Location = new System.Drawing.Point(12, 122);
			this.UseWildCardCB.Name = "UseWildCardCB";
			this.UseWildCardCB.Size = new System.Drawing.Size(104, 24);
			this.UseWildCardCB.TabIndex = 13;
			this.UseWildCardCB.Text = "Use WildCards";
			this.UseWildCardCB.UseVisualStyleBackColor = true;
			this.UseWildCardCB.CheckedChanged += new System.EventHandler(this.UseWildCardCBCheckedChanged);
			// 
			// UseRegularExpCB
			// 
			this.UseRegularExpCB.Location = new System.Drawing.Point(142, 122);
			this.UseRegularExpCB.Name = "UseRegularExpCB";
			this.UseRegularExpCB.Size = new System.Drawing.Size(143, 24);
			this.UseRegularExpCB.TabIndex = 14;
			this.UseRegularExpCB.Text = "Use RegularExpression";
			this.UseRegularExpCB.UseVisualStyleBackColor = true;
			this.UseRegularExpCB.CheckedChanged += new System.EventHandler(this.UseRegularExpCBCheckedChanged);
			// 
			// SearchWindow
			// 
			this.AcceptButton = this.FindBt;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.CancelBt;
			this.ClientSize = new System.Drawing.Size(418, 153);
			this.Controls.Add(this.UseRegularExpCB);
			this.Controls.Add(this.UseWildCardCB);
			this.Controls.Add(this.MatchWholeCB);
			this.Controls.Add(this.CancelBt);
			this.Controls.Add(this.FindBt);
			this.Controls.Add(this.ReplaceAllBt);
			this.Controls.Add(this.ReplaceBt);
			this.Controls.Add(this.MatchCaseCB);
			this.Controls.Add(this.SearchDirectionCB);
			this.Controls.Add(this.SearchDirectionLB);
			this.Controls.Add(this.ReplaceWithTB);
			this.Controls.Add(this.ReplaceWithLB);
			this.Controls.Add(this.SearchWhatTB);
			this.Controls.Add(this.SearchWhatLB);
			this.Controls.Add(this.ReplaceCB);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SearchWindow";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Search and Replace";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.SearchWindowLoad);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		private System.Windows.Forms.CheckBox UseRegularExpCB;
		private System.Windows.Forms.CheckBox UseWildCardCB;
		private System.Windows.Forms.CheckBox MatchWholeCB;
		private System.Windows.Forms.ComboBox SearchDirectionCB;
		private System.Windows.Forms.Button CancelBt;
		private System.Windows.Forms.Button FindBt;
		private System.Windows.Forms.Button ReplaceAllBt;
		private System.Windows.Forms.Button ReplaceBt;
		private System.Windows.Forms.CheckBox MatchCaseCB;
		private System.Windows.Forms.Label SearchDirectionLB;
		private System.Windows.Forms.TextBox ReplaceWithTB;
		private System.Windows.Forms.Label ReplaceWithLB;
		private System.Windows.Forms.TextBox SearchWhatTB;
		private System.Windows.Forms.Label SearchWhatLB;
		private System.Windows.Forms.CheckBox ReplaceCB;
	}
}
