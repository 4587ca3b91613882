/*
 * Connects to a database server with the typed credentials, lists the databases it finds in a
 * drop-down, shows the chosen database's tables as a lazily filled tree, and runs query text into
 * a read-only grid. The order of use is fixed: connect fills the drop-down through metaFill,
 * picking a database builds the table nodes, and expanding a table loads its columns. Each handler
 * checks the combo's selected item to pick a connection: one special entry uses the shared local
 * instance, and every other entry names a database whose connection string comes from DataSources.
 * Right-clicking a table node offers menu entries that write template statements into the query
 * box without running them.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

public sealed partial class DatabaseBrowserForm : Form {
    public DatabaseBrowserForm() {
        InitializeComponent();
        // Wired here rather than in InitializeComponent, which already wires the Load, Click and
        // menu handlers.
        _loadDB.SelectedIndexChanged += new EventHandler(loadDB_SelectedIndexChanged);
        _metaDisplayTreeView.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.nodeClick);
        _metaDisplayTreeView.BeforeExpand += new TreeViewCancelEventHandler(this.expand);
        _dataGridView.AutoGenerateColumns = true;
    }
        

    //==================================================
    //===== EVENTS
    //==================================================
        
    //===== HANDLES
    private void FormLoad(object sender, EventArgs e) {
        _rowCountLabel.Text = string.Empty;
    }
        
    //===== USER INTERFACE
    private void connect(object sender, EventArgs e) {
        // Stores the credentials in ServerLogin's static fields before connecting, so other code
        // reading ServerLogin sees this login.
        ServerLogin.Server = _serverText.Text;
        ServerLogin.User = _userText.Text;
        ServerLogin.Password = _pwdText.Text;
        ServerLogin.IntegratedSecurity = false;

        if ((DataSources.LocalDBInstance().Connect(ServerLogin.Server, StringResources.DecodeString(-687917211), ServerLogin.User, ServerLogin.Password, false, false)) == true) {
            MessageHelper.ShowInfo(StringResources.DecodeString(-687930687), StringResources.DecodeString(-687920623));
            // The drop-down is filled only after a successful connect, so no database can be
            // picked before then.
            this.metaFill();
            return;
        } else {
            MessageHelper.ShowError(StringResources.DecodeString(-687930631), StringResources.DecodeString(-687920818));
            return;
        }
    }
        
    private void loadDB_SelectedIndexChanged(object sender, EventArgs e) {
        if (_loadDB.SelectedItem == null) {
            return;
        }

        MessageHelper.ShowProgress(StringResources.DecodeString(-687917584), 0, 0, false);
        ConnectionSettings settings = new ConnectionSettings();
        string __database;
        if (_loadDB.SelectedItem.ToString() == StringResources.DecodeString(-687917211)) {
            settings = DataSources.LocalDBInstance();
        }
        else {
            // Any entry other than the special one loses its first nine characters, and the rest
            // is taken as the database name.
            __database = _loadDB.SelectedItem.ToString().Substring(9);
            settings.Connect(DataSources.DatabaseConnectionString(__database));
        }

        DataQuery _meta = new DataQuery(settings);
        // Clearing first keeps Nodes[ridx] lined up with the row just added in the loop below.
        _metaDisplayTreeView.Nodes.Clear();
        _meta.doQuery(StringResources.DecodeString(-687917007), true, true);
        string __l;
        for (int ridx = 0; ridx < _meta.numberOfRows(); ridx++) {
            __l = _meta.getStringById(StringResources.DecodeString(-687916911), ridx);
            _metaDisplayTreeView.Nodes.Add(__l);
            _metaDisplayTreeView.Nodes[ridx].ImageIndex = 0;
            // Each table gets one placeholder child so it shows an expand arrow; expand treats a
            // single child as "columns not loaded yet" and swaps it for the real column list.
            _metaDisplayTreeView.Nodes[ridx].Nodes.Add(StringResources.DecodeString(-687916052));
            _metaDisplayTreeView.Nodes[ridx].Nodes[0].ImageIndex = 0;
            _metaDisplayTreeView.Nodes[ridx].Nodes[0].SelectedImageIndex = 0;
        }
        _metaDisplayTreeView.EndUpdate();
        MessageHelper.HideProgress();
    }
        
    private void expand(object sender, TreeViewCancelEventArgs e) {
        // Runs only while the node has exactly one child, which is the placeholder state; a node
        // already filled with several columns is expanded without a new query.
        if (e.Node.Nodes.Count == 1) {
            // Removing the placeholder first makes Nodes[ridx] below match the row index.
            e.Node.Nodes.Clear();
            ConnectionSettings settings = new ConnectionSettings();
            string __database;
            if (_loadDB.SelectedItem.ToString() == StringResources.DecodeString(-687917211)) {
                settings = DataSources.LocalDBInstance();
            }
            else {
                __database = _loadDB.SelectedItem.ToString().Substring(9);
                settings.Connect(DataSources.DatabaseConnectionString(__database));
            }

            DataQuery _meta = new DataQuery(settings);
            string __val = e.Node.Text;
            // The table name is taken from the node text and placed straight between the two fixed
            // parts of the metadata query.
            _meta.doQuery(StringResources.DecodeString(-687917588) + __val + StringResources.DecodeString(-687917522), true, true);
            string output;
            string tn;
            for (int ridx = 0; ridx < _meta.numberOfRows(); ridx++) {
                output = _meta.getStringById(StringResources.DecodeString(-687919405), ridx);
                output = output + StringResources.DecodeString(-687930606);
                output = output + _meta.getStringById(StringResources.DecodeString(-687919144), ridx);
                tn = _meta.getStringById(StringResources.DecodeString(-687915866), ridx);
                
                // The part read from this field is added only when it is not empty, wrapped in the
                // same closing text that is later stripped from the default value.
                if (tn != string.Empty) {
                    output = output + StringResources.DecodeString(-687917444) + tn + StringResources.DecodeString(-687915622);
                }
                
                string df = _meta.getStringById(StringResources.DecodeString(-687915783), ridx);

                // An empty default gets one fixed suffix; otherwise two marker strings are removed
                // from the default before it is appended after its own label.
                if (df == string.Empty) {
                    output = output + StringResources.DecodeString(-687917465);
                }
                else {
                    df = df.Replace(StringResources.DecodeString(-687915630), string.Empty);
                    df = df.Replace(StringResources.DecodeString(-687915622), string.Empty);
                    output = output + StringResources.DecodeString(-687917422) + df;
                }
                output = output + StringResources.DecodeString(-687917411);
                    
                e.Node.Nodes.Add(output);
                e.Node.Nodes[ridx].ImageIndex = 1;
                e.Node.Nodes[ridx].SelectedImageIndex = 1;
            }
        }
    }

    private void nodeClick(object sender, TreeNodeMouseClickEventArgs e) {
        // Right-clicking selects the node, so the context menu handlers, which read SelectedNode,
        // act on the node under the mouse.
        if (e.Button == MouseButtons.Right) {
            _metaDisplayTreeView.SelectedNode = e.Node;
        }
    }

    private void selectQuery(object sender, EventArgs e) {
        if (_metaDisplayTreeView.SelectedNode != null) {
            TreeNode n = _metaDisplayTreeView.SelectedNode;
                
            // Column nodes have no children and are ignored; an unexpanded table still counts
            // because of its placeholder child.
            if (n.Nodes.Count > 0) {//it's a table
                string name = n.Text;
                _queryText.Text = StringResources.DecodeString(-687920453) + name + StringResources.DecodeString(-687930596);
            }
        }
    }
        
    private void updateQuery(object sender, EventArgs e) {
        if (_metaDisplayTreeView.SelectedNode != null) {
            TreeNode n = _metaDisplayTreeView.SelectedNode;
                
            if (n.Nodes.Count > 0) {//it's a table
                string name = n.Text;
                _queryText.Text = StringResources.DecodeString(-687930617) + name + StringResources.DecodeString(-687930572);
            }
        }
    }
        
    private void deleteQuery(object sender, EventArgs e) {
        if (_metaDisplayTreeView.SelectedNode != null) {
            TreeNode n = _metaDisplayTreeView.SelectedNode;
                
            if (n.Nodes.Count > 0) {//it's a table
                string name = n.Text;
                _queryText.Text = StringResources.DecodeString(-687930583) + name + StringResources.DecodeString(-687930531);
            }
        }
    }
        
    private void createQuery(object sender, EventArgs e) {
        if (_metaDisplayTreeView.SelectedNode != null) {
            TreeNode n = _metaDisplayTreeView.SelectedNode;
                
            if (n.Nodes.Count > 0) {//it's a table
                string name = n.Text;
                _queryText.Text = StringResources.DecodeString(-687930512) + name + StringResources.DecodeString(-687930524);
            }
        }
    }
        
    private void executeQuery(object sender, EventArgs e) {
        this.executeQuery(_queryText.Text);
    }
        
    private void closeButton(object sender, EventArgs e) {
        this.Close();
    }
    
    //===== DbServer FUNCTIONS
    private void metaFill() {
        DataQuery query = new DataQuery(DataSources.LocalDBInstance());
        query.doQuery(StringResources.DecodeString(-687929342), true, true);
        _loadDB.Items.Clear();
        // query was assigned just above, so this check is always true.
        if (query != null) {
            for (int ridx = 0; ridx < query.numberOfRows(); ridx++) {
                _loadDB.Items.Add(query.getStringById(StringResources.DecodeString(-687919521), ridx));
            }
        }
    }
        
    private void executeQuery(string _query) {
        if (_loadDB.SelectedItem == null) {
            return;
        }
            
        // The form stays disabled while the query runs and is enabled again once doQuery returns
        // or throws.
        MessageHelper.ShowProgress(StringResources.DecodeString(-687930478), 0, 0, false);
        this.Enabled = false;
        _dataGridView.DataSource = null;
        DataQuery query = new DataQuery(string.Empty);
            
        if (_loadDB.SelectedItem.ToString() == StringResources.DecodeString(-687917211)) {
            // The special entry reuses the shared local connection; any other entry connects the
            // query's own connection to the database named by the item text after its first nine
            // characters.
            query.conexion(DataSources.LocalDBInstance());
        }
        else {
            string dbuff = _loadDB.SelectedItem.ToString().Substring(9);
            query.getConexion().Connect(DataSources.DatabaseConnectionString(dbuff));
        }
            
        try {
            query.doQuery(_query, true, true);
        } catch {
            MessageHelper.HideProgress();
        }
            
        this.Enabled = true;
        if (query.hasError() == false) {
            if (query.getDataTable() != null) {
                // Binary columns are converted to text before binding, so the grid shows them as
                // strings.
                this.processRecordSet(query.getDataTable());
                try {
                    _dataGridView.DataSource = query.getDataTable();
                } catch {
                        
                }
            }
            else {
                _dataGridView.DataSource = null;
            }
            _dataGridView.Refresh();
                
            // The count excludes a new-row line because AllowUserToAddRows is false.
            if (_dataGridView.RowCount > 0) {
                _rowCountLabel.Text = _dataGridView.RowCount + StringResources.DecodeString(-687930443);
            }
            else {
                _rowCountLabel.Text = StringResources.DecodeString(-687930460);
            }
        }
        else {
            _rowCountLabel.Text = StringResources.DecodeString(-687930419);
        }
            
        MessageHelper.HideProgress();
        this.Focus();
    }
        
    private void processRecordSet(DataTable dt) {
        // The byte[] column names are collected into a list first, because the loop below adds and
        // removes columns, which would break a loop running directly over dt.Columns.
        List<string> bytes = dt.Columns.Cast<DataColumn>().Where(dc => dc.DataType.Equals(typeof(byte[]))).Select(dc => dc.ColumnName).ToList();
            
        string tmpName;
        foreach (string s in bytes) {
            tmpName = StringResources.DecodeString(-687930398);
            dt.Columns.Add(new DataColumn(tmpName, typeof(string)));
            // The string column takes the binary column's place and pushes it one step right; for
            // a binary column "Data" at ordinal 2, the new column lands at 2 and "Data" moves to
            // 3.
            dt.Columns[tmpName].SetOrdinal(dt.Columns[s].Ordinal);
            foreach (DataRow dr in dt.Rows) {
                // Cells that are not byte[], such as DBNull, are left empty in the new column.
                if (dr[s] is byte[]) {
                    // Each byte is formatted with the same format string and joined with no
                    // separator, after a fixed prefix.
                    dr[tmpName] = StringResources.DecodeString(-687930346) + string.Join(string.Empty, ((byte[])dr[s]).Select(bt => bt.ToString(StringResources.DecodeString(-687929591))).ToArray());
                }
            }
            dt.Columns.Remove(s);
            // Renaming after the removal gives the text column the original name and ordinal, and
            // it frees the temporary name for the next binary column.
            dt.Columns[tmpName].ColumnName = s;
        }
    }
}
