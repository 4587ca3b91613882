using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

partial class DatabaseBrowserForm {
	private IContainer components;
	private GroupBox _database;
	private ComboBox _loadDB;
	private Label label1;
	private Button _closeButton;
	private Label label2;
	private Label label3;
	private TextBox _queryText;
	private Button _executeButton;
	private DataGridView _dataGridView;
	private SplitContainer splitContainer1;
	private SplitContainer splitContainer2;
	private TreeView _metaDisplayTreeView;
	private ImageList _imageList;
	private ContextMenuStrip _contextMenuStrip;
	private ToolStripMenuItem selectToolStripMenuItem;
	private ToolStripMenuItem updateToolStripMenuItem;
	private ToolStripMenuItem deleteToolStripMenuItem;
	private ToolStripMenuItem createToolStripMenuItem;
	private Label _rowCountLabel;
	private GroupBox _server;
	private Label label4;
	private TextBox _serverText;
	private Label label5;
	private TextBox _userText;
	private Label label6;
	private TextBox _pwdText;
	private Button _connectButton;

	protected override void Dispose(bool disposing) {
		if ((disposing) && (components != null)) {
			components.Dispose();
		}

		base.Dispose(disposing);
	}
		
	private void InitializeComponent() {
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DatabaseBrowserForm));
		this._database = new System.Windows.Forms.GroupBox();
		this.splitContainer1 = new System.Windows.Forms.SplitContainer();
		this._metaDisplayTreeView = new System.Windows.Forms.TreeView();
		this._contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
		this.selectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.updateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.createToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this._imageList = new System.Windows.Forms.ImageList(this.components);
		this._loadDB = new System.Windows.Forms.ComboBox();
		this.label1 = new System.Windows.Forms.Label();
		this.splitContainer2 = new System.Windows.Forms.SplitContainer();
		this._rowCountLabel = new System.Windows.Forms.Label();
		this._executeButton = new System.Windows.Forms.Button();
		this._queryText = new System.Windows.Forms.TextBox();
		this.label3 = new System.Windows.Forms.Label();
		this.label2 = new System.Windows.Forms.Label();
		this._dataGridView = new System.Windows.Forms.DataGridView();
		this._closeButton = new System.Windows.Forms.Button();
		this._server = new System.Windows.Forms.GroupBox();
		this.label4 = new System.Windows.Forms.Label();
		this._serverText = new System.Windows.Forms.TextBox();
		this.label5 = new System.Windows.Forms.Label();
		this._userText = new System.Windows.Forms.TextBox();
		this.label6 = new System.Windows.Forms.Label();
		this._pwdText = new System.Windows.Forms.TextBox();
		this._connectButton = new System.Windows.Forms.Button();
		this._database.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.splitContainer1).BeginInit();
		this.splitContainer1.Panel1.SuspendLayout();
		this.splitContainer1.Panel2.SuspendLayout();
		this.splitContainer1.SuspendLayout();
		this._contextMenuStrip.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.splitContainer2).BeginInit();
		this.splitContainer2.Panel1.SuspendLayout();
		this.splitContainer2.Panel2.SuspendLayout();
		this.splitContainer2.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this._dataGridView).BeginInit();
		this._server.SuspendLayout();
		this.SuspendLayout();
		// 
		// _database
		// 
		this._database.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
		this._database.Controls.Add(this.splitContainer1);
		this._database.Location = new System.Drawing.Point(12, 64);
		this._database.Name = StringResources.DecodeString(-687930367);
		this._database.Size = new System.Drawing.Size(1052, 410);
		this._database.TabIndex = 0;
		this._database.TabStop = false;
		// 
		// splitContainer1
		// 
		this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
		this.splitContainer1.Location = new System.Drawing.Point(3, 16);
		this.splitContainer1.Name = StringResources.DecodeString(-687930354);
		// 
		// splitContainer1.Panel1
		// 
		this.splitContainer1.Panel1.Controls.Add(this._metaDisplayTreeView);
		this.splitContainer1.Panel1.Controls.Add(this._loadDB);
		this.splitContainer1.Panel1.Controls.Add(this.label1);
		// 
		// splitContainer1.Panel2
		// 
		this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
		this.splitContainer1.Size = new System.Drawing.Size(1046, 391);
		this.splitContainer1.SplitterDistance = 279;
		this.splitContainer1.TabIndex = 8;
		// 
		// _metaDisplayTreeView
		// 
		this._metaDisplayTreeView.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
		this._metaDisplayTreeView.ContextMenuStrip = this._contextMenuStrip;
		this._metaDisplayTreeView.ImageIndex = 0;
		this._metaDisplayTreeView.ImageList = this._imageList;
		this._metaDisplayTreeView.ItemHeight = 20;
		this._metaDisplayTreeView.Location = new System.Drawing.Point(3, 33);
		this._metaDisplayTreeView.Name = StringResources.DecodeString(-687930325);
		this._metaDisplayTreeView.SelectedImageIndex = 0;
		this._metaDisplayTreeView.Size = new System.Drawing.Size(273, 355);
		this._metaDisplayTreeView.TabIndex = 6;
		// 
		// _contextMenuStrip
		// 
		this._contextMenuStrip.Items.AddRange(new ToolStripItem[]{
			this.selectToolStripMenuItem,
			this.updateToolStripMenuItem,
			this.deleteToolStripMenuItem,
			this.createToolStripMenuItem});
		this._contextMenuStrip.Name = StringResources.DecodeString(-687930275);
		this._contextMenuStrip.Size = new System.Drawing.Size(162, 92);
		// 
		// selectToolStripMenuItem
		// 
		this.selectToolStripMenuItem.Image = (Image)resources.GetObject(StringResources.DecodeString(-687930256));
		this.selectToolStripMenuItem.Name = StringResources.DecodeString(-687930218);
		this.selectToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
		this.selectToolStripMenuItem.Text = StringResources.DecodeString(-687930186);
		this.selectToolStripMenuItem.Click += new System.EventHandler(this.selectQuery);
		// 
		// updateToolStripMenuItem
		// 
		this.updateToolStripMenuItem.Image = (Image)resources.GetObject(StringResources.DecodeString(-687930202));
		this.updateToolStripMenuItem.Name = StringResources.DecodeString(-687930166);
		this.updateToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
		this.updateToolStripMenuItem.Text = StringResources.DecodeString(-687930136);
		this.updateToolStripMenuItem.Click += new System.EventHandler(this.updateQuery);
		// 
		// deleteToolStripMenuItem
		// 
		this.deleteToolStripMenuItem.Image = (Image)resources.GetObject(StringResources.DecodeString(-687930085));
		this.deleteToolStripMenuItem.Name = StringResources.DecodeString(-687930077);
		this.deleteToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
		this.deleteToolStripMenuItem.Text = StringResources.DecodeString(-687930043);
		this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteQuery);
		// 
		// createToolStripMenuItem
		// 
		this.createToolStripMenuItem.Image = (Image)resources.GetObject(StringResources.DecodeString(-687929989));
		this.createToolStripMenuItem.Name = StringResources.DecodeString(-687929981);
		this.createToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
		this.createToolStripMenuItem.Text = StringResources.DecodeString(-687929947);
		this.createToolStripMenuItem.Click += new System.EventHandler(this.createQuery);
		// 
		// _imageList
		// 
		this._imageList.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject(StringResources.DecodeString(-687929893));
		this._imageList.TransparentColor = System.Drawing.Color.Transparent;
		this._imageList.Images.SetKeyName(0, StringResources.DecodeString(-687929858));
		this._imageList.Images.SetKeyName(1, StringResources.DecodeString(-687929873));
		// 
		// _loadDB
		// 
		this._loadDB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this._loadDB.Location = new System.Drawing.Point(83, 3);
		this._loadDB.Name = StringResources.DecodeString(-687919000);
		this._loadDB.Size = new System.Drawing.Size(131, 21);
		this._loadDB.TabIndex = 1;
		// 
		// label1
		// 
		this.label1.AutoSize = true;
		this.label1.Location = new System.Drawing.Point(2, 6);
		this.label1.Name = StringResources.DecodeString(-687918721);
		this.label1.Size = new System.Drawing.Size(75, 13);
		this.label1.TabIndex = 0;
		this.label1.Text = StringResources.DecodeString(-687918988);
		// 
		// splitContainer2
		// 
		this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
		this.splitContainer2.Location = new System.Drawing.Point(0, 0);
		this.splitContainer2.Name = StringResources.DecodeString(-687929852);
		this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
		// 
		// splitContainer2.Panel1
		// 
		this.splitContainer2.Panel1.Controls.Add(this._rowCountLabel);
		this.splitContainer2.Panel1.Controls.Add(this._executeButton);
		this.splitContainer2.Panel1.Controls.Add(this._queryText);
		this.splitContainer2.Panel1.Controls.Add(this.label3);
		// 
		// splitContainer2.Panel2
		// 
		this.splitContainer2.Panel2.Controls.Add(this.label2);
		this.splitContainer2.Panel2.Controls.Add(this._dataGridView);
		this.splitContainer2.Size = new System.Drawing.Size(763, 391);
		this.splitContainer2.SplitterDistance = 203;
		this.splitContainer2.TabIndex = 7;
		// 
		// _rowCountLabel
		// 
		this._rowCountLabel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		this._rowCountLabel.BackColor = System.Drawing.Color.White;
		this._rowCountLabel.Location = new System.Drawing.Point(88, 169);
		this._rowCountLabel.Name = StringResources.DecodeString(-687929798);
		this._rowCountLabel.Size = new System.Drawing.Size(700, 23);
		this._rowCountLabel.TabIndex = 4;
		this._rowCountLabel.Text = StringResources.DecodeString(-687929812);
		this._rowCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// _executeButton
		// 
		this._executeButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		this._executeButton.Image = (Image)resources.GetObject(StringResources.DecodeString(-687929763));
		this._executeButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this._executeButton.Location = new System.Drawing.Point(7, 169);
		this._executeButton.Name = StringResources.DecodeString(-687929739);
		this._executeButton.Size = new System.Drawing.Size(75, 23);
		this._executeButton.TabIndex = 3;
		this._executeButton.Text = StringResources.DecodeString(-687929753);
		this._executeButton.UseVisualStyleBackColor = true;
		this._executeButton.Click += new System.EventHandler(this.executeQuery);
		// 
		// _queryText
		// 
		this._queryText.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
		this._queryText.Location = new System.Drawing.Point(6, 33);
		this._queryText.Multiline = true;
		this._queryText.Name = StringResources.DecodeString(-687929706);
		this._queryText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
		this._queryText.Size = new System.Drawing.Size(754, 130);
		this._queryText.TabIndex = 2;
		// 
		// label3
		// 
		this.label3.AutoSize = true;
		this.label3.Location = new System.Drawing.Point(3, 6);
		this.label3.Name = StringResources.DecodeString(-687918677);
		this.label3.Size = new System.Drawing.Size(79, 13);
		this.label3.TabIndex = 3;
		this.label3.Text = StringResources.DecodeString(-687929716);
		// 
		// label2
		// 
		this.label2.AutoSize = true;
		this.label2.Location = new System.Drawing.Point(3, 0);
		this.label2.Name = StringResources.DecodeString(-687918561);
		this.label2.Size = new System.Drawing.Size(55, 13);
		this.label2.TabIndex = 5;
		this.label2.Text = StringResources.DecodeString(-687929696);
		// 
		// _dataGridView
		// 
		this._dataGridView.AllowUserToAddRows = false;
		this._dataGridView.AllowUserToDeleteRows = false;
		this._dataGridView.AllowUserToOrderColumns = true;
		this._dataGridView.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
		this._dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
		this._dataGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
		this._dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		this._dataGridView.Location = new System.Drawing.Point(6, 16);
		this._dataGridView.Name = StringResources.DecodeString(-687929648);
		this._dataGridView.ReadOnly = true;
		this._dataGridView.RowHeadersWidth = 25;
		this._dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
		this._dataGridView.Size = new System.Drawing.Size(754, 165);
		this._dataGridView.TabIndex = 6;
		this._dataGridView.TabStop = false;
		// 
		// _closeButton
		// 
		this._closeButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
		this._closeButton.Location = new System.Drawing.Point(989, 480);
		this._closeButton.Name = StringResources.DecodeString(-687917991);
		this._closeButton.Size = new System.Drawing.Size(75, 23);
		this._closeButton.TabIndex = 1;
		this._closeButton.Text = StringResources.DecodeString(-687918007);
		this._closeButton.UseVisualStyleBackColor = true;
		this._closeButton.Click += new System.EventHandler(this.closeButton);
		// 
		// _server
		// 
		this._server.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
		this._server.Controls.Add(this._connectButton);
		this._server.Controls.Add(this.label6);
		this._server.Controls.Add(this._pwdText);
		this._server.Controls.Add(this.label5);
		this._server.Controls.Add(this._userText);
		this._server.Controls.Add(this.label4);
		this._server.Controls.Add(this._serverText);
		this._server.Location = new System.Drawing.Point(12, 4);
		this._server.Name = StringResources.DecodeString(-687929660);
		this._server.Size = new System.Drawing.Size(1052, 54);
		this._server.TabIndex = 2;
		this._server.TabStop = false;
		this._server.Text = StringResources.DecodeString(-687929608);
		// 
		// label4
		// 
		this.label4.AutoSize = true;
		this.label4.Location = new System.Drawing.Point(6, 23);
		this.label4.Name = StringResources.DecodeString(-687918131);
		this.label4.Size = new System.Drawing.Size(94, 13);
		this.label4.TabIndex = 2;
		this.label4.Text = StringResources.DecodeString(-687918965);
		// 
		// _serverText
		// 
		this._serverText.Location = new System.Drawing.Point(106, 20);
		this._serverText.Name = StringResources.DecodeString(-687918695);
		this._serverText.Size = new System.Drawing.Size(236, 20);
		this._serverText.TabIndex = 1;
		this._serverText.Text = StringResources.DecodeString(-687917084);
		// 
		// label5
		// 
		this.label5.AutoSize = true;
		this.label5.Location = new System.Drawing.Point(348, 23);
		this.label5.Name = StringResources.DecodeString(-687918177);
		this.label5.Size = new System.Drawing.Size(43, 13);
		this.label5.TabIndex = 5;
		this.label5.Text = StringResources.DecodeString(-687918634);
		// 
		// _userText
		// 
		this._userText.Location = new System.Drawing.Point(397, 20);
		this._userText.Name = StringResources.DecodeString(-687918652);
		this._userText.Size = new System.Drawing.Size(100, 20);
		this._userText.TabIndex = 6;
		this._userText.Text = StringResources.DecodeString(-687919079);
		// 
		// label6
		// 
		this.label6.AutoSize = true;
		this.label6.Location = new System.Drawing.Point(503, 23);
		this.label6.Name = StringResources.DecodeString(-687918217);
		this.label6.Size = new System.Drawing.Size(61, 13);
		this.label6.TabIndex = 7;
		this.label6.Text = StringResources.DecodeString(-687918582);
		// 
		// _pwdText
		// 
		this._pwdText.Location = new System.Drawing.Point(570, 20);
		this._pwdText.Name = StringResources.DecodeString(-687918531);
		this._pwdText.PasswordChar = '*';
		this._pwdText.Size = new System.Drawing.Size(100, 20);
		this._pwdText.TabIndex = 8;
		// 
		// _connectButton
		// 
		this._connectButton.Location = new System.Drawing.Point(676, 19);
		this._connectButton.Name = StringResources.DecodeString(-687918600);
		this._connectButton.Size = new System.Drawing.Size(75, 22);
		this._connectButton.TabIndex = 9;
		this._connectButton.Text = StringResources.DecodeString(-687918610);
		this._connectButton.UseVisualStyleBackColor = true;
		this._connectButton.Click += new System.EventHandler(this.connect);
		// 
		// DatabaseBrowserForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.BackColor = System.Drawing.Color.White;
		this.ClientSize = new System.Drawing.Size(1076, 515);
		this.Controls.Add(this._server);
		this.Controls.Add(this._closeButton);
		this.Controls.Add(this._database);
		this.Icon = (System.Drawing.Icon)resources.GetObject(StringResources.DecodeString(-687917761));
		this.Name = StringResources.DecodeString(-687929623);
		this.Text = StringResources.DecodeString(-687929580);
		this.Load += new System.EventHandler(this.FormLoad);
		this._database.ResumeLayout(false);
		this.splitContainer1.Panel1.ResumeLayout(false);
		this.splitContainer1.Panel1.PerformLayout();
		this.splitContainer1.Panel2.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)this.splitContainer1).EndInit();
		this.splitContainer1.ResumeLayout(false);
		this._contextMenuStrip.ResumeLayout(false);
		this.splitContainer2.Panel1.ResumeLayout(false);
		this.splitContainer2.Panel1.PerformLayout();
		this.splitContainer2.Panel2.ResumeLayout(false);
		this.splitContainer2.Panel2.PerformLayout();
		((System.ComponentModel.ISupportInitialize)this.splitContainer2).EndInit();
		this.splitContainer2.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)this._dataGridView).EndInit();
		this._server.ResumeLayout(false);
		this._server.PerformLayout();
		this.ResumeLayout(false);		
	}
}
