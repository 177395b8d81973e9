/*
 * Builds and runs the working window for one database connection: a docking form that, once a
 * connection is assigned and the form loads, creates auto-hide side bars of database objects,
 * bottom result grids and tabbed query editors from the vendor's configuration. Selecting an item
 * in a side bar runs each grid's configured query, with placeholders filled from the connection
 * and the selection. Selecting in the DatabaseList bar instead switches the current database and
 * refreshes the other bars. Public menu-style methods pass run, explain, file and edit commands to
 * the first visible editor; results go to the grid named Records and plans to the grid named
 * Explain. The connectionStructure field must be set before the form's Load event fires, because
 * loading, titles and every query read it.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Collections.Generic;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using guNa.Back_Layer.Connection;
using guNa.Back_Layer.Database;
using guNa.Front_Layer.Components;
using guNa.Front_Layer.Configuration;
using guNa.Back_Layer.Properties;

namespace guNa.Middle_Layer
{
    public class DatabaseController : DockContent
    {
        #region private variables
        /// <summary>
        /// Holds only the grid created most recently by LoadDataGrid; the full set lives in
        /// dataGrids.
        /// </summary>
        private guNaDataGrid dataGrid = null;
        private MainController mainController = null;

        #endregion private variables

        #region public variables
        /// <summary>
        /// Vendor configuration that supplies side-bar names, grid names and the main and alternate
        /// queries. It is created in LoadDatabaseObjects, so it stays null when the vendor is
        /// "Unknown".
        /// </summary>
        public DatabaseObject databaseObject = null;
        /// <summary>
        /// Connection details shared with every side bar and grid. SideBarIndexChanged changes its
        /// database member in place when another database is picked.
        /// </summary>
        public ConnectionStructure connectionStructure = null;
        #endregion public variables

        #region private collections
        /// <summary>
        /// Open query editors in creation order. The editor at index 0 hosts the dock pane that
        /// later editors join. An entry is removed when its editor is disposed.
        /// </summary>
        private List<guNaEditor> editorList = null;
        /// <summary>
        /// Side bars that drive result grids. The DatabaseList bar is never added here, and
        /// SideBarIndexChanged relies on that to tell a database switch from an object selection.
        /// </summary>
        private List<guNaListBox> SideBars = null;
        /// <summary>
        /// Result grids in creation order. Index 0 hosts the shared bottom pane, and each grid is
        /// matched by Name to queries and to the Records and Explain roles.
        /// </summary>
        private List<guNaDataGrid> dataGrids = null;
        #endregion private collections

        #region private others
        /// <summary>
        /// Numbers new editors, and it only ever grows. Names stay unique after editors close,
        /// which CloseQueryTool needs because it finds the closed editor by Name.
        /// </summary>
        private int editorCtr = 0;
        private DockPanel dockPanel = null;
        private guNaBrowser browser = null;
        #endregion private others

        #region delegates

        public delegate void simpleDelegate(string temp);
        #endregion delegates

        #region Initialization

        /// <summary>
        /// Wires the Load and Activated handlers and creates the empty collections. No dock content
        /// is built here, because that waits for LoadController, after the caller has assigned
        /// connectionStructure.
        /// </summary>
        public DatabaseController(MainController imainController)
            : base()
        {
            InitializeComponent();

            this.Load += new EventHandler(LoadController);
            this.Activated += new EventHandler(ControllerActivated);

            mainController = imainController;

            editorList = new List<guNaEditor>();
            SideBars = new List<guNaListBox>();
            dataGrids = new List<guNaDataGrid>();

            this.ShowIcon = false;
        }

        ~DatabaseController()
        {
        }

        /// <summary>
        /// Adds one dock panel that fills the whole form, using docking-window document style and
        /// the VS2005 theme. Every side bar, grid, editor and browser is shown inside this panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.dockPanel = new WeifenLuo.WinFormsUI.Docking.DockPanel();
            this.SuspendLayout();

            // dockPanel
            this.dockPanel.ActiveAutoHideContent = null;
            this.dockPanel.AutoSize = true;
            this.dockPanel.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dockPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockPanel.DocumentStyle = WeifenLuo.WinFormsUI.Docking.DocumentStyle.DockingWindow;
            this.dockPanel.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.dockPanel.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.dockPanel.Location = new System.Drawing.Point(0, 0);
            this.dockPanel.Name = "dockPanel";
            this.dockPanel.ShowDocumentIcon = true;
            this.dockPanel.Size = new System.Drawing.Size(638, 464);
            this.dockPanel.TabIndex = 0;
            this.dockPanel.Theme = new WeifenLuo.WinFormsUI.Docking.VS2005Theme();
            // 
            // DatabaseController
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(638, 464);
            this.Controls.Add(this.dockPanel);
            this.Name = "DatabaseController";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.TabText = "Database Window";
            this.Text = "Database Window";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion initialization

        /// <summary>
        /// Runs when the form first loads. Nothing is built if no connection was assigned. An
        /// "Unknown" vendor gets only a Records grid and one editor, because no configuration
        /// exists for side bars or other grids.
        /// </summary>
        private void LoadController(object sender, EventArgs e)
        {
            if (this.connectionStructure != null)
            {
                UpdateTitle();

                if (this.connectionStructure.databaseVendor.Equals("Unknown"))
                {
                    LoadMinimumObjects();
                    
                }
                else
                {
                    LoadDatabaseObjects();
                }
            }
        }

        /// <summary>
        /// Uses the GeneralShowStringOnTitle property, compared exactly with "True". If it matches,
        /// both the window text and the tab text become, for example, "user1@SALES -- Oracle".
        /// Otherwise only the window text is set, to "user1 -- Oracle", and the tab text keeps its
        /// earlier value.
        /// </summary>
        private void UpdateTitle()
        {
            if (guNa.Back_Layer.Properties.Properties.Instance.GetValue(global::PropertyStructure.GeneralShowStringOnTitle) == "True")
            {
                this.Text = this.connectionStructure.userName + "@" + this.connectionStructure.database + " -- " + this.connectionStructure.databaseVendor;
                this.TabText = this.connectionStructure.userName + "@" + this.connectionStructure.database + " -- " + this.connectionStructure.databaseVendor;
            }
            else
            {
                this.Text = this.connectionStructure.userName + " -- " + this.connectionStructure.databaseVendor;
            }
        }

        /// <summary>
        /// Resets the shared status bar and shows this connection's driver each time this window is
        /// activated. The status bar therefore shows whichever database window was activated last.
        /// </summary>
        private void ControllerActivated(object sender, EventArgs e)
        {
            guNaStatusBar.Instance.InitializeStatusBar();

            guNaStatusBar.Instance.UpdateStatusBarDB(this.connectionStructure.driver);
        }

        #region Load Controller

        /// <summary>
        /// Side bars are created before grids, and the query tool comes last. Everything runs in
        /// one try block, so an exception in any step stops the rest of the loading and is shown as
        /// a message box.
        /// </summary>
        private void LoadDatabaseObjects()
        {
            try
            {
                databaseObject = new DatabaseObject();
                // Loads the configuration for the trimmed vendor name. The side-bar and output
                // lists below come from that configuration.
                databaseObject.AddDetails(this.connectionStructure.databaseVendor.Trim());

                List<string> sideObjects = databaseObject.GetSideObjectList();
                if (sideObjects != null)
                {
                    foreach (string objectName in sideObjects)
                    {
                        LoadSideBar(objectName);
                    }
                }
                else
                {
                    // A null list means the configuration has no side objects for this vendor. The
                    // grids and the editor are still loaded after this message.
                    System.Windows.Forms.MessageBox.Show("Configuration is corrupt, No Side Tabs will be loaded");
                }
                this.WindowState = System.Windows.Forms.FormWindowState.Maximized;


                List<string> outputObjects = databaseObject.GetOutputObjectList();
                if (outputObjects != null)
                {
                    foreach (string objectName in outputObjects)
                    {
                        LoadDataGrid(objectName);
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Configuration is corrupt, No Output Panel will be loaded");
                }
                LoadQueryTool();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Fallback layout for an unrecognised vendor. The grid is named "Records" so that
        /// ProcessQuery still sends editor queries to it.
        /// </summary>
        private void LoadMinimumObjects()
        {
            try
            {
                LoadDataGrid("Records");
                LoadQueryTool();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Creates a side bar, fills it through the shared configuration and connection, and
        /// listens for selection changes. Layout is suspended during the build so the panel is
        /// redrawn only once.
        /// </summary>
        public void LoadSideBar(string name)
        {
            dockPanel.SuspendLayout(true);
            
            guNaListBox gl = new guNaListBox(name);
            gl.ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.DockLeftAutoHide;
            gl.SetDatabaseObject(this.databaseObject);
            gl.SetConnectionObject(this.connectionStructure);
            gl.Fill();

            gl.listBox.SelectedIndexChanged += new EventHandler(SideBarIndexChanged);
            this.Controls.Add(gl);
            // The first tracked bar is shown on the dock panel itself, and later bars are placed
            // in its pane as tabs. If DatabaseList is loaded first, the next bar is still shown on
            // the panel, because DatabaseList is not tracked.
            if (SideBars.Count > 0)
            {
                gl.Show(SideBars[0].Pane, null);
            }
            else
            {
                gl.Show(this.dockPanel);
            }
            // DatabaseList is left out of SideBars so that its selections are handled as database
            // switches, not as object selections.
            if (!name.Equals("DatabaseList"))
            {
                SideBars.Add(gl);
            }
            dockPanel.ResumeLayout(true, true);
        }

        /// <summary>
        /// Adds a bottom auto-hide grid named after the configured output object. The name is what
        /// FillDataGrid, ProcessQuery and ExplainQuery later match on.
        /// </summary>
        public void LoadDataGrid(string name)
        {
            dockPanel.SuspendLayout(true);
            dataGrid = new guNaDataGrid(connectionStructure);
            dataGrid.ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.DockBottomAutoHide;
            // Gives the bottom dock area 0.67 of the panel, so the grids take about two thirds of
            // the height when they slide out.
            this.dockPanel.DockBottomPortion = .67;
            dataGrid.SetName(name);
            // The first grid is shown on the dock panel, and each later grid joins its pane as a
            // tab.
            if (dataGrids.Count > 0)
            {
                dataGrid.Show(dataGrids[0].Pane, null);
            }
            else
            {
                dataGrid.Show(this.dockPanel);
            }
            dataGrids.Add(dataGrid);
            dockPanel.ResumeLayout(true, true);
        }

        #endregion Load Controller

        #region SideBar Event

        /// <summary>
        /// Compares the Name of the sending list box with the Name of each tracked side bar. A
        /// match means an object was chosen, so the grids are refilled for that bar and item. No
        /// match can only come from an untracked bar such as DatabaseList, and the selection then
        /// becomes the new database.
        /// </summary>
        private void SideBarIndexChanged(object sender, EventArgs e)
        {
            bool idExists = false;
            for (int i = 0; i < SideBars.Count; i++)
            {
                if (SideBars[i].Name.Equals(((ListBox)sender).Name))
                {
                    idExists = true;
                    FillDataGrid(((ListBox)sender).Name, ((ListBox)sender).SelectedItem.ToString());
                    break;
                }
            }
            if (!idExists)
            {
                // The selected database name is upper-cased before it is stored, so "sales"
                // becomes "SALES". That stored value is what every :database: placeholder is later
                // replaced with.
                connectionStructure.database = ((ListBox)sender).SelectedItem.ToString();
                connectionStructure.database = connectionStructure.database.ToUpper();
                UpdateTitle();

                // Each tracked bar gets the changed connection and reloads, so its lists show
                // objects from the newly chosen database.
                for (int i = 0; i < SideBars.Count; i++)
                {
                    SideBars[i].SetConnectionObject(connectionStructure);
                    SideBars[i].RefreshData();
                }
            }
        }

        #endregion SideBar Event

        #region DataGrid

        /// <summary>
        /// Creates a document-style editor named "Untitled n" and gives it a back-reference to this
        /// controller. The first editor is shown on the dock panel, and later editors open as tabs
        /// in its pane. Disposal is hooked so that the list drops the editor when it closes.
        /// </summary>
        public void LoadQueryTool()
        {
            dockPanel.SuspendLayout(true);
            guNaEditor guNaEditor = new guNaEditor();
            guNaEditor.dbcontroller = this;

            guNaEditor.ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.Document;
            string name = "Untitled " + editorCtr.ToString();
            guNaEditor.Disposed += new EventHandler(CloseQueryTool);
            guNaEditor.TabText = name;
            guNaEditor.Name = name;
            editorCtr++;
            Controls.Add(guNaEditor);
            this.editorList.Add(guNaEditor);
            if (this.editorList.Count > 1)
            {
                guNaEditor.Show(this.editorList[0].Pane, null);
                guNaEditor.VisibleState = DockState.Document;
            }
            else
            {
                guNaEditor.Show(dockPanel);
                guNaEditor.VisibleState = DockState.Document;
            }

            dockPanel.ResumeLayout(true, true);
        }

        /// <summary>
        /// For every grid, asks the configuration for the query that belongs to this side bar and
        /// grid. Each query call also sets isDynamicQuery through the ref argument. A main query is
        /// tried first. If running it throws, the alternate query is tried. If there is no main
        /// query, the alternate is used directly. A grid with neither is emptied.
        /// </summary>
        private void FillDataGrid(string sideBarName, string selectedValue)
        {
            bool isDynamicQuery = false;
            string tempQuery = null;
            string query = null;
            string inputQuote = null;

            for (int i = 0; i < dataGrids.Count; i++)
            {
                tempQuery = databaseObject.GetMainQuery(sideBarName, dataGrids[i].Name, ref isDynamicQuery);
                if (tempQuery != null)
                {
                    // :database: takes the current database, :username: takes the upper-cased user
                    // name, and :input: takes the selected item unquoted. For example, "SELECT *
                    // FROM :input:" with selection EMP becomes "SELECT * FROM EMP".
                    query = tempQuery.Replace(":database:", this.connectionStructure.database);
                    query = query.Replace(":username:", this.connectionStructure.userName.ToUpper());
                    query = query.Replace(":input:", selectedValue);
                    try
                    {
                        if (!isDynamicQuery)
                        {
                            // The grid named Explain is not filled with the query itself. The
                            // query is passed to ExplainGrid, which builds and runs a plan query
                            // for it.
                            if (dataGrids[i].Name.Equals("Explain"))
                            {
                                this.ExplainGrid(i, query);
                            }
                            else
                            {
                                dataGrids[i].Fill(query);
                            }
                        }
                        else
                        {
                            // A dynamic query is SQL whose result is more SQL. ProcessDynamicQuery
                            // returns the first column of the last row it read, and that text gets
                            // the same placeholders and is then run.
                            string tempdynamicquery = ProcessDynamicQuery(query);
                            if (tempdynamicquery != null)
                            {
                                tempdynamicquery = tempdynamicquery.Replace(":database:", this.connectionStructure.database);
                                tempdynamicquery = tempdynamicquery.Replace(":username:", this.connectionStructure.userName);
                                tempdynamicquery = tempdynamicquery.Replace(":input:", selectedValue);

                                // :inputQuote: takes the selection as a quoted SQL literal with
                                // embedded quotes doubled, so O'Brien becomes 'O''Brien'. A null
                                // selection becomes ''.
                                inputQuote = "'" + (selectedValue == null ? null : selectedValue.Replace("'", "''")) + "'";
                                tempdynamicquery = tempdynamicquery.Replace(":inputQuote:", inputQuote);
                                if (dataGrids[i].Name.Equals("Explain"))
                                {
                                    this.ExplainGrid(i, tempdynamicquery);
                                }
                                else
                                {
                                    dataGrids[i].Fill(tempdynamicquery);
                                }    
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // The alternate query goes through the same substitution and dynamic
                        // steps. Its failure is shown as a message instead of being tried again.
                        tempQuery = databaseObject.GetAlternateQuery(sideBarName, dataGrids[i].Name, ref isDynamicQuery);
                        if (tempQuery != null)
                        {
                            query = tempQuery.Replace(":database:", this.connectionStructure.database);
                            query = query.Replace(":username:", this.connectionStructure.userName);
                            query = query.Replace(":input:", selectedValue);

                            try
                            {
                                if (!isDynamicQuery)
                                {
                                    if (dataGrids[i].Name.Equals("Explain"))
                                    {
                                        this.ExplainGrid(i, query);
                                    }
                                    else
                                    {
                                        dataGrids[i].Fill(query);
                                    }
                                }
                                else
                                {
                                    string tempdynamicquery = ProcessDynamicQuery(query);
                                    if (tempdynamicquery != null)
                                    {
                                        tempdynamicquery = tempdynamicquery.Replace(":database:", this.connectionStructure.database);
                                        tempdynamicquery = tempdynamicquery.Replace(":username:", this.connectionStructure.userName);
                                        tempdynamicquery = tempdynamicquery.Replace(":input:", selectedValue);

                                        inputQuote = "'" + (selectedValue == null ? null : selectedValue.Replace("'", "''")) + "'";
                                        tempdynamicquery = tempdynamicquery.Replace(":inputQuote:", inputQuote);
                                        if (dataGrids[i].Name.Equals("Explain"))
                                        {
                                            this.ExplainGrid(i, tempdynamicquery);
                                        }
                                        else
                                        {
                                            dataGrids[i].Fill(tempdynamicquery);
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message);
                            }
                        }
                    }
                }
                else
                {
                    // No main query is configured for this side bar and grid pair, so the
                    // alternate query is used directly. With no alternate either, the grid is
                    // cleared below so that old results do not stay on screen.
                    tempQuery = databaseObject.GetAlternateQuery(sideBarName, dataGrids[i].Name, ref isDynamicQuery);
                    if (tempQuery != null)
                    {
                        query = tempQuery.Replace(":database:", this.connectionStructure.database);
                        query = query.Replace(":username:", this.connectionStructure.userName);
                        query = query.Replace(":input:", selectedValue);
                        try
                        {
                            if (!isDynamicQuery)
                            {
                                dataGrids[i].Fill(query);
                            }
                            else
                            {
                                string tempdynamicquery = ProcessDynamicQuery(query);
                                if (tempdynamicquery != null)
                                {
                                    tempdynamicquery = tempdynamicquery.Replace(":database:", this.connectionStructure.database);
                                    tempdynamicquery = tempdynamicquery.Replace(":username:", this.connectionStructure.userName);
                                    tempdynamicquery = tempdynamicquery.Replace(":input:", selectedValue);

                                    inputQuote = "'" + (selectedValue == null ? null : selectedValue.Replace("'", "''")) + "'";
                                    tempdynamicquery = tempdynamicquery.Replace(":inputQuote:", inputQuote);
                                    dataGrids[i].Fill(tempdynamicquery);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                    }
                    else
                    {
                        dataGrids[i].EmptyGrid();
                    }
                }
            }
        }

        /// <summary>
        /// Sends an editor query to the grid named Records and empties every other grid. A null
        /// query does nothing and leaves the grids unchanged.
        /// </summary>
        public void ProcessQuery(string query)
        {
            if (query == null)
            {
                return;
            }

            for (int dgNumber = 0; dgNumber < this.dataGrids.Count; dgNumber++)
            {
                if (dataGrids[dgNumber].Name.Equals("Records"))
                {
                    if (query != null)
                    {
                        dataGrids[dgNumber].RunEditorQuery(query);
                    }
                }
                else
                {
                    dataGrids[dgNumber].EmptyGrid();
                }
            }
        }

        /// <summary>
        /// Opens a separate ODBC connection from the connection string for each call. It reads
        /// every row and keeps the first column of the last one. The result is null when there are
        /// no rows or when an error is shown as a message box, so callers skip their step on null.
        /// </summary>
        private string ProcessDynamicQuery(string dynamicQuery)
        {
            string result = null;
            OdbcConnection dynamicConnection = new OdbcConnection(this.connectionStructure.connectionString);
            try
            {
                dynamicConnection.Open();
                OdbcCommand dynamiccommand = new OdbcCommand(dynamicQuery, dynamicConnection);
                OdbcDataReader dynamicdataReader = dynamiccommand.ExecuteReader();
                while (dynamicdataReader.Read())
                {
                    result = dynamicdataReader[0].ToString();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Closing the connection also frees its command and reader.
                dynamicConnection.Close();
            }
            return result;
        }

        /// <summary>
        /// Mirror of ProcessQuery for plans. The grid named Explain gets the plan for the query,
        /// and every other grid is emptied.
        /// </summary>
        public void ExplainQuery(string explainQuery)
        {
            if (explainQuery == null)
            {
                return;
            }

            for (int dgNumber = 0; dgNumber < this.dataGrids.Count; dgNumber++)
            {
                if (dataGrids[dgNumber].Name.Equals("Explain"))
                {
                    ExplainGrid(dgNumber, explainQuery);
                }
                else
                {
                    dataGrids[dgNumber].EmptyGrid();
                }
            }
        }

        private void ExplainGrid(int gridNumber, string explainQuery)
        {
            // Create a Explain STATEMENT_ID
            Random r = new Random();
            // Random.Next() yields 0 to 2147483646, so the id looks like 'guna_plan42' and rows
            // an earlier explain left in plan_table are not read with it. The quotes are part of
            // the value so it can be dropped straight into SQL as a literal.
            string statement_id = "'guna_plan" + r.Next() + "'";
            // The statement id is created before the plan is built, because Oracle uses the same
            // id in the EXPLAIN PLAN statement and in the plan_table select. If
            // ProcessExplainQuery returns null for an unsupported vendor, the grid is left
            // untouched.
            explainQuery = this.ProcessExplainQuery(explainQuery, statement_id);
            if (explainQuery != null)
            {
                dataGrids[gridNumber].Fill(explainQuery);
            }
        }

        /// <summary>
        /// Builds the SQL that shows a plan, chosen by vendor name. For Oracle, the plan is first
        /// written to plan_table under the statement id and then read back. For Netezza, "EXPLAIN "
        /// plus the query is returned so the grid runs it directly. Every other vendor gets null.
        /// </summary>
        private string ProcessExplainQuery(string qry, string statement_id)
        {
            string explainQuery = null;
            switch (connectionStructure.databaseVendor)
            {
                case "Oracle":
                    string SetStatementIDQuery = "EXPLAIN PLAN SET STATEMENT_ID = " + statement_id + " FOR " + qry;
                    // Only the side effect of this statement matters, so the value returned by
                    // ProcessDynamicQuery is ignored.
                    this.ProcessDynamicQuery(SetStatementIDQuery);
                    // lpad indents each step by 2*(level-1) spaces, so the root step has none and
                    // a third-level step has four. decode adds "Cost = position" only on the row
                    // with id 0.
                    explainQuery = "SELECT id, parent_id," +
                        "lpad(' ', 2*(level-1))||operation||' '||options||' '||object_name||' '|| decode(id, 0, 'Cost = '||position) \"Query Plan\" " ;
                    explainQuery += "FROM plan_table ";
                    // The tree starts at the root step and follows parent_id links. The statement
                    // id is repeated in both clauses so that rows from other explains in the same
                    // table are never mixed in.
                    explainQuery += "START WITH id = 0 and statement_id = " + statement_id + " CONNECT BY prior id = parent_id and statement_id = " + statement_id;
                    break;
                case "Netezza":
                    explainQuery = "EXPLAIN " + qry;
                    break;
                default:
                    explainQuery = null;
                    break;
            }
            return explainQuery;
        }

        /// <summary>
        /// Takes the query from the first visible editor in creation order, using its ParseQuery.
        /// Nothing runs when no editor is visible or when ParseQuery returns null.
        /// </summary>
        public void RunQuery()
        {
            string qry = null;
            foreach (guNaEditor guNaEditor in editorList)
            {
                if (guNaEditor.Visible)
                {
                    qry = guNaEditor.ParseQuery();
                    break;
                }
            }
            if (qry != null)
            {
                ProcessQuery(qry);
            }
        }

        /// <summary>
        /// Same editor choice as RunQuery, but the query goes to ExplainQuery so that the plan is
        /// shown in the Explain grid.
        /// </summary>
        public void RunExplainQuery()
        {
            string explainQuery = null;
            foreach (guNaEditor guNaEditor in editorList)
            {
                if (guNaEditor.Visible)
                {
                    explainQuery = guNaEditor.ParseQuery();
                    break;
                }
            }
            if (explainQuery != null)
            {
                this.ExplainQuery(explainQuery);
            }
        }

        #endregion DataGrid

        #region Query Tool

        /// <summary>
        /// Brings the first editor to the front as a document. A new editor is created only when
        /// none are open.
        /// </summary>
        public void ViewQueryEditor()
        {
            if (editorList.Count > 0)
            {
                editorList[0].Focus();
                editorList[0].VisibleState = DockState.Document;
                
            }
            else
            {
                LoadQueryTool();
            }
        }

        /// <summary>
        /// Keeps a single browser. It is created and hooked up on the first call, and every call
        /// docks it on the right. After BrowserClosed clears the field, the next call creates a new
        /// browser.
        /// </summary>
        public void WebBrowser()
        {
            if (browser == null)
            {
                browser = new guNaBrowser();
                browser.ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.DockRightAutoHide;
                this.Controls.Add(browser);
                browser.Closed += new EventHandler(BrowserClosed);
                browser.Show(this.dockPanel);
            }
            browser.VisibleState = DockState.DockRight;
        }

        private void BrowserClosed(object sender, EventArgs e)
        {
            browser = null;
        }

        private void FormActivated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Called when an editor is disposed. Removes the list entry with the same Name, which is
        /// unique because editorCtr only ever grows. Then clears the caret position on the status
        /// bar.
        /// </summary>
        private void CloseQueryTool(object sender, EventArgs e)
        {
            string queryName = ((guNaEditor)sender).Name;

            for (int i = 0; i < editorList.Count; i++)
            {
                if (editorList[i].Name.Equals(queryName))
                {
                    editorList.RemoveAt(i);
                    break;
                }
            }

            guNaStatusBar.Instance.UpdateStatusBarCaret("0", "0", "0");
        }

        /// <summary>
        /// This and each following editor command act only on the first visible editor in creation
        /// order. They do nothing when no editor is visible.
        /// </summary>
        public void Save()
        {
            foreach (guNaEditor guNaEditor in editorList)
            {
                if (guNaEditor.Visible)
                {
                    guNaEditor.Save();
                    break;
                }
            }
        }

        public void OpenFile()
        {
            foreach (guNaEditor guNaEditor in editorList)
            {
                if (guNaEditor.Visible)
                {
                    guNaEditor.OpenFile();
                    break;
                }
            }
        }

        public void Undo()
        {
            foreach (guNaEditor guNaEditor in editorList)
            {
                if (guNaEditor.Visible)
                {
                    guNaEditor.Undo();
                    break;
                }
            }
        }

        public void Redo()
        {
            foreach (guNaEditor guNaEditor in editorList)
            {
                if (guNaEditor.Visible)
                {
                    guNaEditor.Redo();
                    break;
                }
            }
        }

        public void Cut()
        {
            foreach (guNaEditor guNaEditor in editorList)
            {
                if (guNaEditor.Visible)
                {
                    guNaEditor.Cut();
                    break;
                }
            }
        }

        public void Copy()
        {
            foreach (guNaEditor guNaEditor in editorList)
            {
                if (guNaEditor.Visible)
                {
                    guNaEditor.Copy();
                    break;
                }
            }
        }

        public void Paste()
        {
            foreach (guNaEditor guNaEditor in editorList)
            {
                if (guNaEditor.Visible)
                {
                    guNaEditor.Paste();
                    break;
                }
            }
        }

        public void SelectAll()
        {
            foreach (guNaEditor guNaEditor in editorList)
            {
                if (guNaEditor.Visible)
                {
                    guNaEditor.SelectAll();
                    break;
                }
            }
        }

        /// <summary>
        /// The editor is moved to the top dock before its find is opened. Replace below does the
        /// same.
        /// </summary>
        public void Find()
        {
            foreach (guNaEditor guNaEditor in editorList)
            {
                if (guNaEditor.Visible)
                {
                    guNaEditor.VisibleState = DockState.DockTop;
                    guNaEditor.Find();
                    break;
                }
            }
        }

        public void Replace()
        {
            foreach (guNaEditor guNaEditor in editorList)
            {
                if (guNaEditor.Visible)
                {
                    guNaEditor.VisibleState = DockState.DockTop;
                    guNaEditor.Replace();
                    break;
                }
            }
        }

        #endregion Query Tool
    }
}
