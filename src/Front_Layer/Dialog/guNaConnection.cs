/*
 * Connection dialog. The caller first feeds stored rows through AddRowToView, then calls Run,
 * which checks that the ODBC driver manager loads and preselects the last driver and the first
 * row, and then shows the form. Picking a row fills the fields; Connect builds
 * connectionStructure, opens a test connection and closes with isCancelled false.
 * GetAutoConnectString instead fills the structure from the first auto-connect row, for
 * CheckConnection to test.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Windows.Forms;
using guNa.Back_Layer.Connection;
using guNa.Back_Layer.Utilities;

namespace guNa.Front_Layer.Dialog
{
	/// <summary>
	/// Lists the stored connections and takes a new one. Stored passwords are scrambled with
	/// Secure; only the connection string carries the clear one.
	/// </summary>
	public class guNaConnection : Form
	{
		public ConnectionStructure connectionStructure = new ConnectionStructure();
		/// <summary>
		/// Stays true unless Connect succeeds, so closing by the title bar also counts as
		/// cancelled.
		/// </summary>
		public bool isCancelled = true;
		/// <summary>
		/// True only when saving was asked for and the DSN and user pair is not stored yet.
		/// </summary>
		public bool isChanged;
		/// <summary>
		/// Stored rows as Connection reads them: DSN, Driver, UserName, Password, AutoConnect.
		/// </summary>
		private List<string[]> storedRows = new List<string[]>();

		public guNaConnection()
		{
			InitializeComponent();
		}

		public void AddRowToView(string[] row)
		{
			// storedRows and the list items are appended together, so a list index is also a
			// storedRows index; the password column is left out of the view.
			storedRows.Add(row);
			connectionLV.Items.Add(new ListViewItem(new string[] { row[0], row[1], row[2], row[4] }));
		}

		/// <summary>
		/// Readies the dialog; false only when the ODBC driver manager cannot be loaded at all.
		/// </summary>
		public bool Run()
		{
			try
			{
				// The open is expected to fail; only the kind of exception it throws matters here.
				using (OdbcConnection probe = new OdbcConnection("DSN=guNa_probe"))
				{
					probe.Open();
				}
			}
			catch (OdbcException)
			{
				// The driver manager answered, so connections can be made.
			}
			catch (Exception ex)
			{
				MessageBox.Show("The ODBC driver manager cannot be loaded: " + ex.Message, "guNa");
				return false;
			}
			driverCB.SelectedIndex = driverCB.Items.Count - 1;
			if (connectionLV.Items.Count > 0)
			{
				connectionLV.Items[0].Selected = true;
			}
			return true;
		}

		public bool GetAutoConnectString()
		{
			foreach (string[] row in storedRows)
			{
				// Matches the exact text bool.ToString gives for true, as ConnectBtClick stores
				// it; the first such row wins.
				if (row[4] == "True")
				{
					// The stored password is unscrambled so FillStructure can put the clear one in
					// the connection string and scramble it again.
					FillStructure(row[0], row[1], row[2], new Secure().DeCrypt(row[3]), row[4], false);
					return true;
				}
			}
			return false;
		}

		public bool CheckConnection()
		{
			try
			{
				using (OdbcConnection connection = new OdbcConnection(connectionStructure.connectionString))
				{
					connection.Open();
					connectionStructure.database = connection.Database;
					// The vendor is taken from the driver picked in the combo, not read from the
					// connection.
					connectionStructure.databaseVendor = connectionStructure.driver;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "guNa Connection");
				return false;
			}
			return true;
		}

		private void FillStructure(string dsn, string driver, string userName, string password, string autoConnect, bool saveSettings)
		{
			connectionStructure.dsn = dsn;
			connectionStructure.driver = driver;
			connectionStructure.userName = userName;
			connectionStructure.password = new Secure().EnCrypt(password);
			connectionStructure.autoConnect = autoConnect;
			connectionStructure.saveSettings = saveSettings;
			// Example: DSN Sales, user u and password p give DSN=Sales;UID=u;PWD=p.
			connectionStructure.connectionString = "DSN=" + dsn + ";UID=" + userName + ";PWD=" + password;
		}

		private void ConnectionLVSelectedIndexChanged(object sender, EventArgs e)
		{
			if (connectionLV.SelectedIndices.Count == 0)
			{
				return;
			}
			string[] row = storedRows[connectionLV.SelectedIndices[0]];
			dsnTB.Text = row[0];
			// A driver name not in the combo gives -1, so the first driver is selected instead.
			driverCB.SelectedIndex = Math.Max(0, driverCB.FindStringExact(row[1]));
			userNameTB.Text = row[2];
			passwordTB.Text = new Secure().DeCrypt(row[3]);
			autoConnectCB.Checked = row[4] == "True";
			// By default, choosing a stored row never asks to save it again.
			saveSettingsCB.Checked = false;
		}

		private void ConnectBtClick(object sender, EventArgs e)
		{
			if (dsnTB.Text.Trim().Length == 0)
			{
				MessageBox.Show("Please enter a DSN", "guNa Connection");
				return;
			}
			// The DSN is trimmed, while the user name and password are taken as typed.
			FillStructure(dsnTB.Text.Trim(), driverCB.Text, userNameTB.Text, passwordTB.Text, autoConnectCB.Checked.ToString(), saveSettingsCB.Checked);
			if (!CheckConnection())
			{
				return;
			}
			// A stored DSN and user pair with a new password does not count as changed.
			isChanged = saveSettingsCB.Checked && !IsStored(connectionStructure.dsn, connectionStructure.userName);
			isCancelled = false;
			this.Close();
		}

		private bool IsStored(string dsn, string userName)
		{
			foreach (string[] row in storedRows)
			{
				if (row[0] == dsn && row[2] == userName)
				{
					return true;
				}
			}
			return false;
		}

		private void CancelBtClick(object sender, EventArgs e)
		{
			isCancelled = true;
			this.Close();
		}

		#region UI_Specs
		private System.Windows.Forms.ListView connectionLV;
		private System.Windows.Forms.ColumnHeader dsnColumn;
		private System.Windows.Forms.ColumnHeader driverColumn;
		private System.Windows.Forms.ColumnHeader userNameColumn;
		private System.Windows.Forms.ColumnHeader autoConnectColumn;
		private System.Windows.Forms.GroupBox connectionGB;
		private System.Windows.Forms.Label dsnLB;
		public System.Windows.Forms.TextBox dsnTB;
		private System.Windows.Forms.Label driverLB;
		public System.Windows.Forms.ComboBox driverCB;
		private System.Windows.Forms.Label userNameLB;
		public System.Windows.Forms.TextBox userNameTB;
		private System.Windows.Forms.Label passwordLB;
		public System.Windows.Forms.TextBox passwordTB;
		public System.Windows.Forms.CheckBox autoConnectCB;
		public System.Windows.Forms.CheckBox saveSettingsCB;
		private System.Windows.Forms.Button connectBt;
		private System.Windows.Forms.Button cancelBt;
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		void InitializeComponent()
		{
			this.connectionLV = new System.Windows.Forms.ListView();
			this.dsnColumn = new System.Windows.Forms.ColumnHeader();
			this.driverColumn = new System.Windows.Forms.ColumnHeader();
			this.userNameColumn = new System.Windows.Forms.ColumnHeader();
			this.autoConnectColumn = new System.Windows.Forms.ColumnHeader();
			this.connectionGB = new System.Windows.Forms.GroupBox();
			this.dsnLB = new System.Windows.Forms.Label();
			this.dsnTB = new System.Windows.Forms.TextBox();
			this.driverLB = new System.Windows.Forms.Label();
			this.driverCB = new System.Windows.Forms.ComboBox();
			this.userNameLB = new System.Windows.Forms.Label();
			this.userNameTB = new System.Windows.Forms.TextBox();
			this.passwordLB = new System.Windows.Forms.Label();
			this.passwordTB = new System.Windows.Forms.TextBox();
			this.autoConnectCB = new System.Windows.Forms.CheckBox();
			this.saveSettingsCB = new System.Windows.Forms.CheckBox();
			this.connectBt = new System.Windows.Forms.Button();
			this.cancelBt = new System.Windows.Forms.Button();
			this.connectionGB.SuspendLayout();
			this.SuspendLayout();
			// 
			// connectionLV
			// 
			this.connectionLV.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
									this.dsnColumn,
									this.driverColumn,
									this.userNameColumn,
									this.autoConnectColumn});
			this.connectionLV.FullRowSelect = true;
			this.connectionLV.HideSelection = false;
			this.connectionLV.Location = new System.Drawing.Point(12, 12);
			this.connectionLV.MultiSelect = false;
			this.connectionLV.Name = "connectionLV";
			this.connectionLV.Size = new System.Drawing.Size(360, 110);
			this.connectionLV.TabIndex = 0;
			this.connectionLV.View = System.Windows.Forms.View.Details;
			this.connectionLV.SelectedIndexChanged += new System.EventHandler(this.ConnectionLVSelectedIndexChanged);
			// 
			// dsnColumn
			// 
			this.dsnColumn.Text = "DSN";
			this.dsnColumn.Width = 100;
			// 
			// driverColumn
			// 
			this.driverColumn.Text = "Driver";
			this.driverColumn.Width = 80;
			// 
			// userNameColumn
			// 
			this.userNameColumn.Text = "User Name";
			this.userNameColumn.Width = 90;
			// 
			// autoConnectColumn
			// 
			this.autoConnectColumn.Text = "Auto Connect";
			this.autoConnectColumn.Width = 85;
			// 
			// connectionGB
			// 
			this.connectionGB.Controls.Add(this.dsnLB);
			this.connectionGB.Controls.Add(this.dsnTB);
			this.connectionGB.Controls.Add(this.driverLB);
			this.connectionGB.Controls.Add(this.driverCB);
			this.connectionGB.Controls.Add(this.userNameLB);
			this.connectionGB.Controls.Add(this.userNameTB);
			this.connectionGB.Controls.Add(this.passwordLB);
			this.connectionGB.Controls.Add(this.passwordTB);
			this.connectionGB.Controls.Add(this.autoConnectCB);
			this.connectionGB.Controls.Add(this.saveSettingsCB);
			this.connectionGB.Location = new System.Drawing.Point(12, 128);
			this.connectionGB.Name = "connectionGB";
			this.connectionGB.Size = new System.Drawing.Size(360, 160);
			this.connectionGB.TabIndex = 1;
			this.connectionGB.TabStop = false;
			this.connectionGB.Text = "Connection";
			// 
			// dsnLB
			// 
			this.dsnLB.Location = new System.Drawing.Point(12, 22);
			this.dsnLB.Name = "dsnLB";
			this.dsnLB.Size = new System.Drawing.Size(80, 20);
			this.dsnLB.TabIndex = 0;
			this.dsnLB.Text = "DSN";
			// 
			// dsnTB
			// 
			this.dsnTB.Location = new System.Drawing.Point(100, 19);
			this.dsnTB.Name = "dsnTB";
			this.dsnTB.Size = new System.Drawing.Size(240, 20);
			this.dsnTB.TabIndex = 1;
			// 
			// driverLB
			// 
			this.driverLB.Location = new System.Drawing.Point(12, 48);
			this.driverLB.Name = "driverLB";
			this.driverLB.Size = new System.Drawing.Size(80, 20);
			this.driverLB.TabIndex = 2;
			this.driverLB.Text = "Driver";
			// 
			// driverCB
			// 
			this.driverCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.driverCB.FormattingEnabled = true;
			this.driverCB.Items.AddRange(new object[] {
									"Netezza",
									"Oracle",
									"Unknown"});
			this.driverCB.Location = new System.Drawing.Point(100, 45);
			this.driverCB.Name = "driverCB";
			this.driverCB.Size = new System.Drawing.Size(240, 21);
			this.driverCB.TabIndex = 3;
			// 
			// userNameLB
			// 
			this.userNameLB.Location = new System.Drawing.Point(12, 74);
			this.userNameLB.Name = "userNameLB";
			this.userNameLB.Size = new System.Drawing.Size(80, 20);
			this.userNameLB.TabIndex = 4;
			this.userNameLB.Text = "User Name";
			// 
			// userNameTB
			// 
			this.userNameTB.Location = new System.Drawing.Point(100, 71);
			this.userNameTB.Name = "userNameTB";
			this.userNameTB.Size = new System.Drawing.Size(240, 20);
			this.userNameTB.TabIndex = 5;
			// 
			// passwordLB
			// 
			this.passwordLB.Location = new System.Drawing.Point(12, 100);
			this.passwordLB.Name = "passwordLB";
			this.passwordLB.Size = new System.Drawing.Size(80, 20);
			this.passwordLB.TabIndex = 6;
			this.passwordLB.Text = "Password";
			// 
			// passwordTB
			// 
			this.passwordTB.Location = new System.Drawing.Point(100, 97);
			this.passwordTB.Name = "passwordTB";
			this.passwordTB.PasswordChar = '*';
			this.passwordTB.Size = new System.Drawing.Size(240, 20);
			this.passwordTB.TabIndex = 7;
			// 
			// autoConnectCB
			// 
			this.autoConnectCB.Location = new System.Drawing.Point(100, 126);
			this.autoConnectCB.Name = "autoConnectCB";
			this.autoConnectCB.Size = new System.Drawing.Size(110, 24);
			this.autoConnectCB.TabIndex = 8;
			this.autoConnectCB.Text = "Auto Connect";
			// 
			// saveSettingsCB
			// 
			this.saveSettingsCB.Location = new System.Drawing.Point(220, 126);
			this.saveSettingsCB.Name = "saveSettingsCB";
			this.saveSettingsCB.Size = new System.Drawing.Size(120, 24);
			this.saveSettingsCB.TabIndex = 9;
			this.saveSettingsCB.Text = "Save Settings";
			// 
			// connectBt
			// 
			this.connectBt.Location = new System.Drawing.Point(216, 298);
			this.connectBt.Name = "connectBt";
			this.connectBt.Size = new System.Drawing.Size(75, 23);
			this.connectBt.TabIndex = 2;
			this.connectBt.Text = "C&onnect";
			this.connectBt.UseVisualStyleBackColor = true;
			this.connectBt.Click += new System.EventHandler(this.ConnectBtClick);
			// 
			// cancelBt
			// 
			this.cancelBt.Location = new System.Drawing.Point(297, 298);
			this.cancelBt.Name = "cancelBt";
			this.cancelBt.Size = new System.Drawing.Size(75, 23);
			this.cancelBt.TabIndex = 3;
			this.cancelBt.Text = "&Cancel";
			this.cancelBt.UseVisualStyleBackColor = true;
			this.cancelBt.Click += new System.EventHandler(this.CancelBtClick);
			// 
			// guNaConnection
			// 
			this.AcceptButton = this.connectBt;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelBt;
			this.ClientSize = new System.Drawing.Size(384, 333);
			this.Controls.Add(this.connectionLV);
			this.Controls.Add(this.connectionGB);
			this.Controls.Add(this.connectBt);
			this.Controls.Add(this.cancelBt);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "guNaConnection";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "guNa Connection";
			this.connectionGB.ResumeLayout(false);
			this.connectionGB.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
