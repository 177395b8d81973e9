/*
 * Hosts a guNaExtendedGrid in a dockable pane and sends the toolbar buttons and context-menu items
 * to it. The constructor wires the click handlers and leaves the toolbar and menu disabled until
 * Fill or RunEditorQuery loads a query. Navigation, column sizing and column selection act on rows
 * already in the grid and do nothing when it holds none. Saving and counting use either the grid's
 * loaded data or the grid's query with the shared ConnectionStructure.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using guNa.Back_Layer.Components;
using guNa.Back_Layer.Connection;
using WeifenLuo.WinFormsUI.Docking;

namespace guNa.Front_Layer.Components
{
    public partial class guNaDataGrid : DockContent
    {
        /// <summary>
        /// The grid that holds the query results; the toolbar and menu handlers act through it.
        /// </summary>
        private guNaExtendedGrid extendedGrid;
        /// <summary>
        /// Connection settings passed to the grid and reused by SaveAs and Count when they work
        /// from the grid's query instead of its loaded rows.
        /// </summary>
        private ConnectionStructure connectionStructure;

        /// <summary>
        /// The grid is created after InitializeComponent so the designer's context menu already
        /// exists and can be attached to it. TopLevel false lets the form be placed inside another
        /// container, and the icon path is relative, so it resolves against the current working
        /// directory.
        /// </summary>
        public guNaDataGrid(ConnectionStructure conStructure)
        {
            InitializeComponent();
            connectionStructure = conStructure;
            extendedGrid = new guNaExtendedGrid(connectionStructure);
            extendedGrid.Dock = DockStyle.Fill;
            extendedGrid.ContextMenuStrip = gridContextMenu;
            Controls.Add(extendedGrid);
            TopLevel = false;
            Text = "guNa Grid";
            CloseButton = false;
            Icon = new Icon("icon/Tab.ico");
            refreshToolStripBt.Click += RefreshToolStripBtClick;
            countToolStripBt.Click += CountToolStripBtClick;
            saveToolStripBt.Click += SaveToolStripBtClick;
            firstRecordToolStripBt.Click += FirstRecordToolStripBtClick;
            previousToolStripBt.Click += PreviousToolStripBtClick;
            nextToolStripBt.Click += NextToolStripBtClick;
            lastRecordToolStripBt.Click += LastRecordToolStripBtClick;
            filterToolStripBt.Click += FilterToolStripBtClick;
            saveAsMenuItem.Click += SaveAsMenuItemClick;
            filterDataMenuItem.Click += FilterDataMenuItemClick;
            recordCountMenuItem.Click += RecordCountMenuItemClick;
            sizeColumnToHeaderMenuItem.Click += SizeColumnToHeaderMenuItemClick;
            sizeColumnToStandardMenuItem.Click += SizeColumnToStandardMenuItemClick;
            selectColumnsMenuItem.Click += SelectColumnsMenuItemClick;
            // The Refresh menu item shares the toolbar button's handler.
            refreshMenuItem.Click += RefreshToolStripBtClick;
            showRowNumberMenuItem.Click += ShowRowNumberMenuItemClick;
            // Both stay off until EnableMenu runs from Fill or RunEditorQuery, so no grid action
            // is reachable before a query has been loaded.
            toolStrip.Enabled = false;
            gridContextMenu.Enabled = false;
        }

        /// <summary>
        /// The pane, its tab and the inner grid all take the same name. Any name other than
        /// "Records" turns off the two filter controls, but a later Fill call turns them on again
        /// through EnableMenu.
        /// </summary>
        public void SetName(string name)
        {
            Name = name;
            TabText = name;
            extendedGrid.Name = name;
            if (!name.Equals("Records"))
            {
                DisableMenu();
            }
        }

        /// <summary>
        /// Turns on the toolbar and menu as a whole and undoes DisableMenu for both filter items.
        /// </summary>
        private void EnableMenu()
        {
            gridContextMenu.Enabled = true;
            toolStrip.Enabled = true;
            filterToolStripBt.Enabled = true;
            filterDataMenuItem.Enabled = true;
        }

        /// <summary>
        /// Only the filter button and filter menu item are switched off; the rest of the toolbar
        /// and menu keep their state.
        /// </summary>
        private void DisableMenu()
        {
            filterToolStripBt.Enabled = false;
            filterDataMenuItem.Enabled = false;
        }

        /// <summary>
        /// Enabling and then disabling leaves the toolbar and menu on with both filter items off,
        /// so editor results can be saved, counted and navigated but not filtered.
        /// </summary>
        public void RunEditorQuery(string query)
        {
            EnableMenu();
            DisableMenu();
            extendedGrid.Run(query);
        }

        public void EmptyGrid()
        {
            extendedGrid.Empty();
        }

        /// <summary>
        /// Unlike RunEditorQuery, this leaves both filter items enabled.
        /// </summary>
        public void Fill(string query)
        {
            EnableMenu();
            extendedGrid.Run(query);
        }

        private void RefreshToolStripBtClick(object sender, EventArgs e)
        {
        }

        private void CountToolStripBtClick(object sender, EventArgs e)
        {
            Count();
        }

        private void SaveToolStripBtClick(object sender, EventArgs e)
        {
            SaveAs();
        }

        /// <summary>
        /// An empty grid is left unchanged. Otherwise the current row is unselected before the
        /// jump, so only row 0 stays selected.
        /// </summary>
        private void FirstRecordToolStripBtClick(object sender, EventArgs e)
        {
            int count = extendedGrid.CurrentCount();
            if (count != 0)
            {
                extendedGrid.UnSelect(extendedGrid.CurrentRowIndex);
                extendedGrid.ScrollTo(0);
                extendedGrid.Select(0);
            }
        }

        /// <summary>
        /// On row 0 or in an empty grid nothing happens. Select reads CurrentRowIndex again after
        /// ScrollTo, so it marks whichever row ScrollTo left current.
        /// </summary>
        private void PreviousToolStripBtClick(object sender, EventArgs e)
        {
            int count = extendedGrid.CurrentCount();
            if (extendedGrid.CurrentRowIndex > 0 && count != 0)
            {
                extendedGrid.UnSelect(extendedGrid.CurrentRowIndex);
                extendedGrid.ScrollTo(extendedGrid.CurrentRowIndex - 1);
                extendedGrid.Select(extendedGrid.CurrentRowIndex);
            }
        }

        private void NextToolStripBtClick(object sender, EventArgs e)
        {
            int count = extendedGrid.CurrentCount();
            // Next is allowed while a row follows the current one; on the last row it does nothing.
            if (extendedGrid.CurrentRowIndex < count - 1 && count != 0)
            {
                // As in Previous, the old row is unselected first and Select re-reads
                // CurrentRowIndex after the scroll.
                extendedGrid.UnSelect(extendedGrid.CurrentRowIndex);
                extendedGrid.ScrollTo(extendedGrid.CurrentRowIndex + 1);
                extendedGrid.Select(extendedGrid.CurrentRowIndex);
            }
        }

        /// <summary>
        /// Targets count - 1 directly; with 5 rows it scrolls to and selects index 4.
        /// </summary>
        private void LastRecordToolStripBtClick(object sender, EventArgs e)
        {
            int count = extendedGrid.CurrentCount();
            if (count != 0)
            {
                extendedGrid.UnSelect(extendedGrid.CurrentRowIndex);
                extendedGrid.ScrollTo(count - 1);
                extendedGrid.Select(count - 1);
            }
        }

        private void FilterToolStripBtClick(object sender, EventArgs e)
        {
            extendedGrid.DataFilter();
        }

        /// <summary>
        /// Shows the save dialog modally and exports only when its save flag is set. Format indexes
        /// 0, 1 and 2 pick delimited, Excel and XML; any other index, such as -1 when nothing was
        /// chosen, shows an error. The dialog is disposed once the choice is handled, whether or
        /// not anything was written.
        /// </summary>
        private void SaveAs()
        {
            var savedialog = new guNa.Front_Layer.Dialog.guNaSaveAs();
            savedialog.ShowDialog();
            if (savedialog.save)
            {
                var export = new guNa.Back_Layer.Utilities.Export();
                switch (savedialog.formatCB.SelectedIndex)
                {
                case 0: //Delimited
                    // When isEOD is set, the grid's DataTable is written directly; otherwise the
                    // exporter receives the grid's query and connection string instead of the
                    // loaded rows. The other two formats follow the same split.
                    if (extendedGrid.isEOD)
                    {
                        export.SaveAsDelimited(savedialog.filePathTB.Text, savedialog.delimiter.Text, extendedGrid.GetDataTable());
                    }
                    else
                    {
                        export.SaveAsDelimited(savedialog.filePathTB.Text, savedialog.delimiter.Text, extendedGrid.query, connectionStructure.connectionString);
                    }
                    break;
                case 1: //Excel
                    if (extendedGrid.isEOD)
                    {
                        export.SaveAsExcel(savedialog.filePathTB.Text, extendedGrid.GetDataTable());
                    }
                    else
                    {
                        export.SaveAsExcel(savedialog.filePathTB.Text, extendedGrid.query, connectionStructure.connectionString);
                    }
                    break;
                case 2: //Xml
                    if (extendedGrid.isEOD)
                    {
                        export.SaveAsXML(savedialog.filePathTB.Text, extendedGrid.GetDataTable());
                    }
                    else
                    {
                        export.SaveAsXML(savedialog.filePathTB.Text, extendedGrid.query, connectionStructure.connectionString);
                    }
                    break;
                default:
                    MessageBox.Show("Error: No Selection Was Done!!!");
                    break;
                }
            }
            savedialog.Dispose();
        }

        /// <summary>
        /// The grid's own RecordCount is tried first, and a non-null message is shown as it is. A
        /// null result falls back to a RecordCount utility run with the connection string and
        /// query. Its count is shown only when the run was not cancelled and produced a value.
        /// </summary>
        private void Count()
        {
            string message = extendedGrid.RecordCount();
            if (message != null)
            {
                MessageBox.Show(message);
            }
            else
            {
                var rc = new guNa.Back_Layer.Utilities.RecordCount(connectionStructure.connectionString, extendedGrid.query);
                rc.Run();
                if (rc.queryStatus != RunState.Cancelled && rc.count != null)
                {
                    MessageBox.Show(rc.count);
                }
            }
        }

        private void SaveAsMenuItemClick(object sender, EventArgs e)
        {
            SaveAs();
        }

        private void FilterDataMenuItemClick(object sender, EventArgs e)
        {
            extendedGrid.DataFilter();
        }

        private void RecordCountMenuItemClick(object sender, EventArgs e)
        {
            Count();
        }

        /// <summary>
        /// The flag is set before ChangeStyle so the restyle applies header sizing; nothing happens
        /// on an empty grid.
        /// </summary>
        private void SizeColumnToHeaderMenuItemClick(object sender, EventArgs e)
        {
            int count = extendedGrid.CurrentCount();
            if (count != 0)
            {
                extendedGrid.isColumnSizeStandard = false;
                extendedGrid.ChangeStyle();
            }
        }

        /// <summary>
        /// Same order as header sizing: the flag first, then ChangeStyle, and only when rows exist.
        /// </summary>
        private void SizeColumnToStandardMenuItemClick(object sender, EventArgs e)
        {
            int count = extendedGrid.CurrentCount();
            if (count != 0)
            {
                extendedGrid.isColumnSizeStandard = true;
                extendedGrid.ChangeStyle();
            }
        }

        /// <summary>
        /// Column selection is offered only when the grid holds rows.
        /// </summary>
        private void SelectColumnsMenuItemClick(object sender, EventArgs e)
        {
            int count = extendedGrid.CurrentCount();
            if (count != 0)
            {
                extendedGrid.ColumnFilter();
            }
        }

        private void ShowRowNumberMenuItemClick(object sender, EventArgs e)
        {
        }
    }
}
