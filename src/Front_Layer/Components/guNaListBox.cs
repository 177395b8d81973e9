/*
 * Lists the first column of an ODBC query's rows in a dockable pane, with toolbar buttons to
 * refresh, count and copy entries. The DatabaseObject and ConnectionStructure must both be set
 * through their setters before Fill, which otherwise does nothing. The pane's Name selects the
 * query, and Fill falls back to an alternate query when the main one throws.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using guNa.Back_Layer.Connection;
using guNa.Back_Layer.Database;
using WeifenLuo.WinFormsUI.Docking;

namespace guNa.Front_Layer.Components
{
    public partial class guNaListBox : DockContent
    {
        /// <summary>
        /// Public so owners can reach the items; the designer sets it to sorted, so entries appear
        /// in sorted order rather than query order.
        /// </summary>
        public ListBox listBox;
        private DatabaseObject databaseObject;
        private ConnectionStructure connectionStructure;

        /// <summary>
        /// The name becomes the caption, the form name and the list name; Fill later passes Name as
        /// both arguments when asking for its queries.
        /// </summary>
        public guNaListBox(string name)
        {
            InitializeComponent();
            CloseButton = false;
            TopLevel = false;
            Text = name;
            Name = name;
            listBox.Name = name;
            Icon = new Icon("icon/Tab.ico");
        }

        /// <summary>
        /// The list is not cleared here, so calling this on a filled list appends the rows again.
        /// The wait cursor is shown only while a query runs and is restored on each path through
        /// the method.
        /// </summary>
        public void Fill()
        {
            Cursor originalCursor = Cursor;
            if ((databaseObject != null) && (connectionStructure != null))
            {
                Cursor = Cursors.WaitCursor;
                bool isDynamic = false;
                try
                {
                    string query = databaseObject.GetMainQuery(Name, Name, ref isDynamic);
                    Populate(query, isDynamic);
                    Cursor = originalCursor;
                }
                catch(Exception ex1)
                {
                    // Any exception from the main query, whether from opening, running or reading,
                    // leads here; with no alternate query, the first error is shown.
                    string alternativeQuery  = databaseObject.GetAlternateQuery(Name, Name, ref isDynamic);
                    if(alternativeQuery == null)
                    {
                        MessageBox.Show(ex1.Message);
                        Cursor = originalCursor;
                    }
                    else
                    {
                        try
                        {
                            // Rows the main query listed before it failed are dropped first.
                            listBox.Items.Clear();
                            Populate(alternativeQuery, isDynamic);
                            Cursor = originalCursor;
                        }
                        catch(Exception ex2)
                        {
                            Cursor = originalCursor;
                            MessageBox.Show(ex2.Message);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the :database: and :username: placeholders before running; with database
        /// "sales", the text ':database:' becomes 'sales'. Only column 0 of each row is added. The
        /// connection and command are disposed on leaving the using block, even if reading throws.
        /// </summary>
        private void Populate(string query, bool isDynamic)
        {
            string filledQuery = query.Replace(":database:", connectionStructure.database).Replace(":username:", connectionStructure.userName);
            using (var conn = new System.Data.Odbc.OdbcConnection(connectionStructure.connectionString))
            using (var cmd = new System.Data.Odbc.OdbcCommand(filledQuery, conn))
            {
                if (conn.State != System.Data.ConnectionState.Open)
                {
                    conn.Open();
                }
                var dataReader = cmd.ExecuteReader();
                while (dataReader.Read())
                {
                    listBox.Items.Add(dataReader[0]);
                }
                dataReader.Close();
            }
        }

        /// <summary>
        /// Fill needs this and SetConnectionObject both set before it does anything.
        /// </summary>
        public void SetDatabaseObject(DatabaseObject dbObject)
        {
            databaseObject = dbObject;
        }

        public void SetConnectionObject(ConnectionStructure connStructure)
        {
            connectionStructure = connStructure;
        }

        private void RefreshToolStripBtClick(object sender, EventArgs e)
        {
            RefreshData();
        }

        /// <summary>
        /// Clearing first keeps Fill, which only appends, from listing the rows twice.
        /// </summary>
        public void RefreshData()
        {
            listBox.Items.Clear();
            Fill();
        }

        private void CountToolStripBtClick(object sender, EventArgs e)
        {
            MessageBox.Show(listBox.Items.Count.ToString());
        }

        /// <summary>
        /// Nothing is copied when no item is selected; otherwise the selected item's ToString text
        /// goes to the clipboard.
        /// </summary>
        private void CopyToolStripBtClick(object sender, EventArgs e)
        {
            if (listBox.SelectedIndex >= 0)
            {
                Clipboard.SetDataObject(listBox.SelectedItem.ToString());
            }
        }
    }
}
