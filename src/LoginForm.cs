/*
 * Shows a credentials dialog that checks the entered user name and password against fixed decoded
 * values. A match sets authenticated and closes the form with DialogResult.OK. A mismatch clears
 * both fields, and the third failure calls Application.Exit. Any close without a match sets Abort
 * and exits the application.
 */
using System;
using System.Windows.Forms;

internal sealed class LoginForm : Form {
	/// <summary>
	/// Counts rejected logins; when it reaches exactly 3, RejectLogin exits the application.
	/// </summary>
	private int failedAttempts;
	private bool authenticated;
	private System.ComponentModel.IContainer components;
	private TextBox userTextBox;
	private TextBox passwordTextBox;
	private Button exitButton;
	private Button loginButton;
	private PictureBox logoPictureBox;
	private Label userLabel;
	private Label passwordLabel;
	private GroupBox credentialsGroupBox;
	public LoginForm() {
		this.InitializeComponent();
		
		this.Shown += new System.EventHandler( this.HandleShown );
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.HandleFormClosing );
	}
	
	private void HandleLoad( object sender, EventArgs e ) {

	}
	
	private void HandleShown( object sender, EventArgs e ) {
		this.userTextBox.Focus();
	}
	
	private void HandleFormClosing( object sender, FormClosingEventArgs e ) {
		if( authenticated ) {
			this.DialogResult = DialogResult.OK;
			return;
		}
		
		this.DialogResult = DialogResult.Abort;
		// Application.Exit raises FormClosing with ApplicationExitCall, so skipping that case
		// keeps Exit from being called again from inside its own shutdown.
		if( e.CloseReason != CloseReason.ApplicationExitCall ) {
			Application.Exit();
		}
	}
	
	private void HandleUserKeyDown( object sender, KeyEventArgs e ) {
		// Enter in either text box submits the same way as the login button.
		if( e.KeyCode == Keys.Return ) {
			this.HandleLoginClick( sender, new EventArgs() );
		}
	}
	
	private void HandlePasswordKeyDown( object sender, KeyEventArgs e ) {
		if( e.KeyCode == Keys.Return ) {
			this.HandleLoginClick( sender, new EventArgs() );
		}
	}
	
	private void HandleExitClick( object sender, EventArgs e ) {
		Application.Exit();
	}
	
	private void HandleLoginClick( object sender, EventArgs e ) {
		// The user name is upper-cased before the comparison, while the password is compared
		// exactly as typed.
		if( this.userTextBox.Text.ToUpper() == StringResources.DecodeString( -687928324 ) && this.passwordTextBox.Text == StringResources.DecodeString( -687919055 ) ) {
			this.authenticated = true;
			this.Close();
		} else {
			this.RejectLogin();
		}
	}
	
	private void RejectLogin() {
		MessageHelper.ShowError( StringResources.DecodeString( -687928340 ), StringResources.DecodeString( -687920818 ) );
		// Both fields are cleared, so the user must retype the name as well as the password.
		this.passwordTextBox.Text = string.Empty;
		this.userTextBox.Text = string.Empty;
		
		this.failedAttempts++;
		
		if( this.failedAttempts == 3 ) {
			Application.Exit();
		}
		
		this.userTextBox.Focus();
	}
	
	protected override void Dispose( bool disposing ) {
		if( disposing && this.components != null ) {
			this.components.Dispose();
		}
		base.Dispose( disposing );
	}
	private void InitializeComponent() {
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( LoginForm ) );
		this.userTextBox = new TextBox();
		this.passwordTextBox = new TextBox();
		this.exitButton = new Button();
		this.loginButton = new Button();
		this.logoPictureBox = new PictureBox();
		this.userLabel = new Label();
		this.passwordLabel = new Label();
		this.credentialsGroupBox = new GroupBox();
		( ( System.ComponentModel.ISupportInitialize )( this.logoPictureBox ) ).BeginInit();
		this.credentialsGroupBox.SuspendLayout();
		this.SuspendLayout();
		this.userTextBox.Location = new System.Drawing.Point( 112, 47 );
		this.userTextBox.Name = StringResources.DecodeString( -687928312 );
		this.userTextBox.Size = new System.Drawing.Size( 215, 20 );
		this.userTextBox.TabIndex = 0;
		this.userTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler( this.HandleUserKeyDown );
		this.passwordTextBox.Location = new System.Drawing.Point( 112, 73 );
		this.passwordTextBox.Name = StringResources.DecodeString( -687928261 );
		this.passwordTextBox.PasswordChar = '*';
		this.passwordTextBox.Size = new System.Drawing.Size( 215, 20 );
		this.passwordTextBox.TabIndex = 1;
		this.passwordTextBox.UseSystemPasswordChar = true;
		this.passwordTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler( this.HandlePasswordKeyDown );
		this.exitButton.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
		this.exitButton.Location = new System.Drawing.Point( 209, 281 );
		this.exitButton.Name = StringResources.DecodeString( -687929172 );
		this.exitButton.Size = new System.Drawing.Size( 65, 23 );
		this.exitButton.TabIndex = 4;
		this.exitButton.Text = StringResources.DecodeString( -687929122 );
		this.exitButton.UseVisualStyleBackColor = true;
		this.exitButton.Click += new System.EventHandler( this.HandleExitClick );
		this.loginButton.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
		this.loginButton.Location = new System.Drawing.Point( 138, 281 );
		this.loginButton.Name = StringResources.DecodeString( -687928280 );
		this.loginButton.Size = new System.Drawing.Size( 65, 23 );
		this.loginButton.TabIndex = 3;
		this.loginButton.Text = StringResources.DecodeString( -687928229 );
		this.loginButton.UseVisualStyleBackColor = true;
		this.loginButton.Click += new System.EventHandler( this.HandleLoginClick );
		this.logoPictureBox.Image = ( ( System.Drawing.Image )( resources.GetObject( StringResources.DecodeString( -687928247 ) ) ) );
		this.logoPictureBox.Location = new System.Drawing.Point( 78, 25 );
		this.logoPictureBox.Name = StringResources.DecodeString( -687928194 );
		this.logoPictureBox.Size = new System.Drawing.Size( 244, 63 );
		this.logoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
		this.logoPictureBox.TabIndex = 9;
		this.logoPictureBox.TabStop = false;
		this.userLabel.AutoSize = true;
		this.userLabel.Location = new System.Drawing.Point( 24, 50 );
		this.userLabel.Name = StringResources.DecodeString( -687928175 );
		this.userLabel.Size = new System.Drawing.Size( 43, 13 );
		this.userLabel.TabIndex = 16;
		this.userLabel.Text = StringResources.DecodeString( -687918634 );
		this.passwordLabel.AutoSize = true;
		this.passwordLabel.Location = new System.Drawing.Point( 24, 76 );
		this.passwordLabel.Name = StringResources.DecodeString( -687928192 );
		this.passwordLabel.Size = new System.Drawing.Size( 61, 13 );
		this.passwordLabel.TabIndex = 17;
		this.passwordLabel.Text = StringResources.DecodeString( -687918582 );
		this.credentialsGroupBox.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
					| System.Windows.Forms.AnchorStyles.Left )
					| System.Windows.Forms.AnchorStyles.Right ) ) );
		this.credentialsGroupBox.Controls.Add( this.userTextBox );
		this.credentialsGroupBox.Controls.Add( this.passwordLabel );
		this.credentialsGroupBox.Controls.Add( this.userLabel );
		this.credentialsGroupBox.Controls.Add( this.passwordTextBox );
		this.credentialsGroupBox.Location = new System.Drawing.Point( 12, 123 );
		this.credentialsGroupBox.Name = StringResources.DecodeString( -687928140 );
		this.credentialsGroupBox.Size = new System.Drawing.Size( 370, 129 );
		this.credentialsGroupBox.TabIndex = 18;
		this.credentialsGroupBox.TabStop = false;
		this.credentialsGroupBox.Text = StringResources.DecodeString( -687928152 );
		this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.BackColor = System.Drawing.Color.White;
		this.ClientSize = new System.Drawing.Size( 394, 329 );
		this.Controls.Add( this.credentialsGroupBox );
		this.Controls.Add( this.logoPictureBox );
		this.Controls.Add( this.loginButton );
		this.Controls.Add( this.exitButton );
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
		this.Icon = ( ( System.Drawing.Icon )( resources.GetObject( StringResources.DecodeString( -687917761 ) ) ) );
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = StringResources.DecodeString( -687928113 );
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = StringResources.DecodeString( -687928068 );
		this.Load += new System.EventHandler( this.HandleLoad );
		( ( System.ComponentModel.ISupportInitialize )( this.logoPictureBox ) ).EndInit();
		this.credentialsGroupBox.ResumeLayout( false );
		this.credentialsGroupBox.PerformLayout();
		this.ResumeLayout( false );
	}
}
