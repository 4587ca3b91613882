/*
 * Shows the first table of a DSDiferencias set in a grid and lets the user tick rows before
 * closing. Each row has an editable check cell and read-only data columns. The grid is bound when
 * the form is shown, so Differences must be assigned before then. The select-all box, the context
 * menu and the Space key all change check cells. Accept (after a Yes answer) and Confirm both copy
 * the check values back into the table, and DialogResult plus ConfirmedChanges tell the caller
 * which button closed the form.
 */
using System;
using System.Windows.Forms;

using TelraVo;

public sealed class DifferencesForm : Form {
	/// <summary>
	/// Set by the caller before the form is shown, and read back after it closes with the check
	/// column updated.
	/// </summary>
	public DSDiferencias Differences;
	/// <summary>
	/// True only when the Confirm button closed the form; Accept and Cancel leave it false.
	/// </summary>
	public bool ConfirmedChanges;
	private System.ComponentModel.IContainer components;
	private Button cancelButton;
	private DataGridView differencesGrid;
	private Button acceptButton;
	private CheckBox selectAllCheckBox;
	private ContextMenuStrip gridContextMenu;
	private ToolStripMenuItem toggleSelectionMenuItem;
	private ToolStripMenuItem toggleAllMenuItem;
	private DataGridViewTextBoxColumn idColumn;
	private DataGridViewCheckBoxColumn checkColumn;
	private DataGridViewTextBoxColumn dataColumn1;
	private DataGridViewTextBoxColumn dataColumn2;
	private DataGridViewTextBoxColumn dataColumn3;
	private DataGridViewTextBoxColumn dataColumn4;
	private DataGridViewTextBoxColumn dataColumn5;
	private DataGridViewTextBoxColumn dataColumn6;
	private DataGridViewTextBoxColumn dataColumn7;
	private DataGridViewTextBoxColumn orderColumn;
	private Button confirmButton;
	public DifferencesForm() {
		this.InitializeComponent();
		
		this.Shown += new System.EventHandler( this.HandleShown );
		this.differencesGrid.KeyDown += new System.Windows.Forms.KeyEventHandler( this.HandleGridKeyDown );
	}
	
	private void HandleShown( object sender, EventArgs e ) {
		// Clearing the source first makes the grid rebind even if the same table was bound before.
		this.differencesGrid.DataSource = null;
		this.differencesGrid.DataSource = this.Differences.GetTableCollection()[0];
	}
	
	private void HandleGridKeyDown( object sender, KeyEventArgs e ) {
		if( e.KeyCode == Keys.Space ) {
			// Space runs the same toggle as the context-menu item, on the currently selected rows.
			this.HandleToggleSelectionClick( this, new EventArgs() );
		}
	}
	
	private void HandleCancelClick( object sender, EventArgs e ) {
		this.DialogResult = DialogResult.Cancel;
		this.ConfirmedChanges = false;
		this.Close();
	}
	
	private void HandleAcceptClick( object sender, EventArgs e ) {
		if( MessageHelper.ShowQuestion( StringResources.DecodeString( -687929276 ), StringResources.DecodeString( -687929205 ) ) == DialogResult.Yes ) {
			// Sorting ascending by the order column puts the grid rows in that order. The loop
			// then copies the check cell of grid row i into table row i, so the write-back pairs
			// rows by position.
			this.differencesGrid.Sort( this.differencesGrid.Columns[ this.orderColumn.Index ], System.ComponentModel.ListSortDirection.Ascending );
			for( int i = 0; i < this.differencesGrid.Rows.Count; i++ ) {
				this.Differences.GetTableCollection()[ 0 ].Rows[ i ][ StringResources.DecodeString( -687922736 ) ] = this.differencesGrid.Rows[ i ].Cells[ StringResources.DecodeString( -687929156 ) ].Value;
			}
			
			this.DialogResult = DialogResult.OK;
			this.ConfirmedChanges = false;
			this.Close();
		}
	}
	private void HandleConfirmClick( object sender, EventArgs e ) {
		// Does the same sort and write-back as Accept, without asking first, and sets
		// ConfirmedChanges to true.
		this.differencesGrid.Sort( this.differencesGrid.Columns[ this.orderColumn.Index ], System.ComponentModel.ListSortDirection.Ascending );
		
		for( int i = 0; i < this.differencesGrid.Rows.Count; i++ ) {
			this.Differences.GetTableCollection()[ 0 ].Rows[ i ][ StringResources.DecodeString( -687922736 ) ] = this.differencesGrid.Rows[ i ].Cells[ StringResources.DecodeString( -687929156 ) ].Value;
		}
		
		this.DialogResult = DialogResult.OK;
		this.ConfirmedChanges = true;
		this.Close();
	}
	
	private void HandleSelectAllCheckedChanged( object sender, EventArgs e ) {
		for( int i = 0; i < this.differencesGrid.Rows.Count; i++ ) {
			// Sets every row, selected or not, to the box's new state.
			this.differencesGrid.Rows[ i ].Cells[ StringResources.DecodeString( -687929156 ) ].Value = this.selectAllCheckBox.Checked;
		}
	}
	private void HandleToggleSelectionClick( object sender, EventArgs e ) {
		for( int i = 0; i < this.differencesGrid.SelectedRows.Count; i++ ) {
			// Negates the current cell value after it is passed through CheckedValueHelper.ToBool,
			// only for the selected rows.
			this.differencesGrid.SelectedRows[ i ].Cells[ StringResources.DecodeString( -687929156 ) ].Value = !CheckedValueHelper.ToBool( differencesGrid.SelectedRows[ i ].Cells[ StringResources.DecodeString( -687929156 ) ].Value );
		}
	}
	private void HandleToggleAllClick( object sender, EventArgs e ) {
		// Flipping the box raises CheckedChanged, so HandleSelectAllCheckedChanged then sets every
		// row.
		this.selectAllCheckBox.Checked = !this.selectAllCheckBox.Checked;
	}
	
	protected override void Dispose( bool disposing ) {
		if( disposing && this.components != null ) {
			this.components.Dispose();
		}
		base.Dispose( disposing );
	}
	/// <summary>
	/// selectAllCheckBox is set to checked before its CheckedChanged handler is attached, so no
	/// rows change during setup. The grid columns bind to the table through DataPropertyName.
	/// </summary>
	private void InitializeComponent() {
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( DifferencesForm ) );
		this.cancelButton = new Button();
		this.differencesGrid = new DataGridView();
		this.idColumn = new DataGridViewTextBoxColumn();
		this.checkColumn = new DataGridViewCheckBoxColumn();
		this.dataColumn1 = new DataGridViewTextBoxColumn();
		this.dataColumn2 = new DataGridViewTextBoxColumn();
		this.dataColumn3 = new DataGridViewTextBoxColumn();
		this.dataColumn4 = new DataGridViewTextBoxColumn();
		this.dataColumn5 = new DataGridViewTextBoxColumn();
		this.dataColumn6 = new DataGridViewTextBoxColumn();
		this.dataColumn7 = new DataGridViewTextBoxColumn();
		this.orderColumn = new DataGridViewTextBoxColumn();
		this.gridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
		this.toggleSelectionMenuItem = new ToolStripMenuItem();
		this.toggleAllMenuItem = new ToolStripMenuItem();
		this.acceptButton = new Button();
		this.selectAllCheckBox = new CheckBox();
		this.confirmButton = new Button();
		((System.ComponentModel.ISupportInitialize)(this.differencesGrid)).BeginInit();
		this.gridContextMenu.SuspendLayout();
		this.SuspendLayout();
		this.cancelButton.Anchor = ( System.Windows.Forms.AnchorStyles )( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right );
		this.cancelButton.Location = new System.Drawing.Point( 810, 446 );
		this.cancelButton.Name = StringResources.DecodeString( -687929172 );
		this.cancelButton.Size = new System.Drawing.Size( 75, 31 );
		this.cancelButton.TabIndex = 1;
		this.cancelButton.Text = StringResources.DecodeString( -687929122 );
		this.cancelButton.UseVisualStyleBackColor = true;
		this.cancelButton.Click += new System.EventHandler( this.HandleCancelClick );
		this.differencesGrid.AllowUserToAddRows = false;
		this.differencesGrid.AllowUserToDeleteRows = false;
		this.differencesGrid.AllowUserToOrderColumns = true;
		this.differencesGrid.Anchor = ( ( ( System.Windows.Forms.AnchorStyles )( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom ) 
			| System.Windows.Forms.AnchorStyles.Left ) ) ) | System.Windows.Forms.AnchorStyles.Right );
		this.differencesGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		this.differencesGrid.Columns.AddRange( new System.Windows.Forms.DataGridViewColumn[ ] { 
			this.idColumn,
			this.checkColumn,
			this.dataColumn1,
			this.dataColumn2,
			this.dataColumn3,
			this.dataColumn4,
			this.dataColumn5,
			this.dataColumn6,
			this.dataColumn7,
			this.orderColumn} );
		this.differencesGrid.ContextMenuStrip = this.gridContextMenu;
		this.differencesGrid.Location = new System.Drawing.Point( 12, 12 );
		this.differencesGrid.Name = StringResources.DecodeString( -687929137 );
		this.differencesGrid.RowHeadersWidth = 25;
		this.differencesGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
		this.differencesGrid.Size = new System.Drawing.Size( 873, 428 );
		this.differencesGrid.TabIndex = 2;
		this.differencesGrid.TabStop = false;
		this.idColumn.DataPropertyName = StringResources.DecodeString( -687919283 );
		this.idColumn.HeaderText = StringResources.DecodeString( -687919283 );
		this.idColumn.Name = StringResources.DecodeString( -687929119 );
		this.idColumn.ReadOnly = true;
		this.idColumn.Visible = false;
		this.idColumn.Width = 41;
		this.checkColumn.DataPropertyName = StringResources.DecodeString( -687922736 );
		this.checkColumn.HeaderText = StringResources.DecodeString( -687929107 );
		this.checkColumn.Name = StringResources.DecodeString( -687929156 );
		this.checkColumn.Width = 44;
		this.dataColumn1.DataPropertyName = StringResources.DecodeString( -687922883 );
		this.dataColumn1.HeaderText = StringResources.DecodeString( -687929063 );
		this.dataColumn1.Name = StringResources.DecodeString( -687929078 );
		this.dataColumn1.ReadOnly = true;
		this.dataColumn1.Width = 93;
		this.dataColumn2.DataPropertyName = StringResources.DecodeString( -687922897 );
		this.dataColumn2.HeaderText = StringResources.DecodeString( -687929055 );
		this.dataColumn2.Name = StringResources.DecodeString( -687929006 );
		this.dataColumn2.ReadOnly = true;
		this.dataColumn2.Width = 99;
		this.dataColumn3.DataPropertyName = StringResources.DecodeString( -687922841 );
		this.dataColumn3.HeaderText = StringResources.DecodeString( -687929015 );
		this.dataColumn3.Name = StringResources.DecodeString( -687928965 );
		this.dataColumn3.ReadOnly = true;
		this.dataColumn3.Width = 86;
		this.dataColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
		this.dataColumn4.DataPropertyName = StringResources.DecodeString( -687922768 );
		this.dataColumn4.HeaderText = StringResources.DecodeString( -687928941 );
		this.dataColumn4.Name = StringResources.DecodeString( -687928930 );
		this.dataColumn4.ReadOnly = true;
		this.dataColumn4.Width = 65;
		this.dataColumn5.DataPropertyName = StringResources.DecodeString( -687922830 );
		this.dataColumn5.HeaderText = StringResources.DecodeString( -687928946 );
		this.dataColumn5.Name = StringResources.DecodeString( -687928926 );
		this.dataColumn5.ReadOnly = true;
		this.dataColumn5.Width = 98;
		this.dataColumn6.DataPropertyName = StringResources.DecodeString( -687922879 );
		this.dataColumn6.HeaderText = StringResources.DecodeString( -687928872 );
		this.dataColumn6.Name = StringResources.DecodeString( -687928884 );
		this.dataColumn6.ReadOnly = true;
		this.dataColumn6.Width = 96;
		this.dataColumn7.DataPropertyName = StringResources.DecodeString( -687922790 );
		this.dataColumn7.HeaderText = StringResources.DecodeString( -687928862 );
		this.dataColumn7.Name = StringResources.DecodeString( -687928809 );
		this.dataColumn7.ReadOnly = true;
		this.dataColumn7.Width = 84;
		this.orderColumn.DataPropertyName = StringResources.DecodeString( -687922753 );
		this.orderColumn.HeaderText = StringResources.DecodeString( -687928821 );
		this.orderColumn.Name = StringResources.DecodeString( -687928773 );
		this.orderColumn.ReadOnly = true;
		this.orderColumn.Width = 81;
		this.gridContextMenu.Items.AddRange( new System.Windows.Forms.ToolStripItem[ ] {
			this.toggleSelectionMenuItem,
			this.toggleAllMenuItem} );
		this.gridContextMenu.Name = StringResources.DecodeString( -687928751 );
		this.gridContextMenu.Size = new System.Drawing.Size( 256, 48 );
		this.toggleSelectionMenuItem.Image = ( ( System.Drawing.Image )( resources.GetObject( StringResources.DecodeString( -687928758 ) ) ) );
		this.toggleSelectionMenuItem.Name = StringResources.DecodeString( -687928676 );
		this.toggleSelectionMenuItem.Size = new System.Drawing.Size( 255, 22 );
		this.toggleSelectionMenuItem.Text = StringResources.DecodeString( -687928664 );
		this.toggleSelectionMenuItem.Click += new System.EventHandler( this.HandleToggleSelectionClick );
		this.toggleAllMenuItem.Name = StringResources.DecodeString( -687928591 );
		this.toggleAllMenuItem.Size = new System.Drawing.Size( 255, 22 );
		this.toggleAllMenuItem.Text = StringResources.DecodeString( -687928548 );
		this.toggleAllMenuItem.Click += new System.EventHandler( this.HandleToggleAllClick );
		this.acceptButton.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
		this.acceptButton.Image = ( ( System.Drawing.Image )( resources.GetObject( StringResources.DecodeString( -687928515 ) ) ) );
		this.acceptButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.acceptButton.Location = new System.Drawing.Point( 552, 446 );
		this.acceptButton.Name = StringResources.DecodeString( -687928493 );
		this.acceptButton.Size = new System.Drawing.Size( 113, 31 );
		this.acceptButton.TabIndex = 3;
		this.acceptButton.Text = StringResources.DecodeString( -687928509 );
		this.acceptButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.acceptButton.UseVisualStyleBackColor = true;
		this.acceptButton.Click += new System.EventHandler( this.HandleAcceptClick );
		this.selectAllCheckBox.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
		this.selectAllCheckBox.AutoSize = true;
		this.selectAllCheckBox.Checked = true;
		this.selectAllCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
		this.selectAllCheckBox.Location = new System.Drawing.Point( 12, 454 );
		this.selectAllCheckBox.Name = StringResources.DecodeString( -687928453 );
		this.selectAllCheckBox.Size = new System.Drawing.Size( 150, 17 );
		this.selectAllCheckBox.TabIndex = 4;
		this.selectAllCheckBox.Text = StringResources.DecodeString( -687928548 );
		this.selectAllCheckBox.UseVisualStyleBackColor = true;
		this.selectAllCheckBox.CheckedChanged += new System.EventHandler( this.HandleSelectAllCheckedChanged );
		this.confirmButton.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
		this.confirmButton.Location = new System.Drawing.Point( 671, 446 );
		this.confirmButton.Name = StringResources.DecodeString( -687928432 );
		this.confirmButton.Size = new System.Drawing.Size( 133, 31 );
		this.confirmButton.TabIndex = 5;
		this.confirmButton.Text = StringResources.DecodeString( -687928439 );
		this.confirmButton.UseVisualStyleBackColor = true;
		this.confirmButton.Click += new System.EventHandler( this.HandleConfirmClick );
		this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size( 897, 489 );
		this.Controls.Add( this.confirmButton );
		this.Controls.Add( this.selectAllCheckBox );
		this.Controls.Add( this.acceptButton );
		this.Controls.Add( this.differencesGrid );
		this.Controls.Add( this.cancelButton );
		this.Icon = ( ( System.Drawing.Icon )( resources.GetObject( StringResources.DecodeString( -687917761 ) ) ) );
		this.Name = StringResources.DecodeString( -687928416 );
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = StringResources.DecodeString( -687928360 );
		((System.ComponentModel.ISupportInitialize)(this.differencesGrid)).EndInit();
		this.gridContextMenu.ResumeLayout( false );
		this.ResumeLayout( false );
		this.PerformLayout();
	}
}
