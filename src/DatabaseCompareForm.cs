/*
 * Provides a Windows Forms window where the user picks a source and a destination data store
 * (ACCESS, EXCEL DOC97, EXCEL 2007 or SQL SERVER), reads their table and column metadata into two
 * trees, and hands both connections to DiffSynchronizer to produce schema or data scripts.
 * Choosing a base type rebuilds that side's catalog list through Build*Settings and QueryCatalogs,
 * and enables the SQL Server panel only for SQL SERVER. Picking a catalog sets sourceCatalog or
 * targetCatalog, which every action button checks first. Build*Settings also stores the connection
 * values in fields that the data-script button reads back later. The connection templates are
 * assigned in the Shown handler, so settings built before the form is first shown see null
 * templates.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TelraVo;

public sealed class DatabaseCompareForm : Form
{
    private IContainer components;
    private GroupBox gbOrigen;
    private GroupBox gbDestino;
    private Button btVerificarConexSQLOrigen;
    private TextBox tbPswOrigen;
    private Label lbClaveOrigen;
    private TextBox tbUsuarioOrigen;
    private Label lbUsuarioOrigen;
    private TextBox tbServerOrigen;
    private Label lbServerOrigen;
    private Button btVerificarConexSQLDestino;
    private TextBox tbPswDestino;
    private Label lbClaveDestino;
    private TextBox tbUsuarioDestino;
    private Label lbUsuarioDestino;
    private TextBox tbServerDestino;
    private Label lbServerDestino;
    private Button btCerrar;
    private Button btLeerMetadatos;
    private Button btGenerarScriptTablas;
    private Label lbCatalogoOrigenSQL;
    private ComboBox cbCatalogoOrigenSQL;
    private Label lbCatalogoDestinoSQL;
    private ComboBox cbCatalogoDestinoSQL;
    private TreeView tvOrigen;
    private TreeView tvDestino;
    private Button btAgregarScriptT;
    private GroupBox gbConfSQL;
    private GroupBox gbConfSQLDestino;
    private CheckBox chkSeguridadIntegradaOrigen;
    private CheckBox chkSeguridadIntegradaDestino;
    private Label lbTipoBDDorigen;
    private ComboBox cbTipoBDDorigen;
    private Label lbTipoBDDdestino;
    private ComboBox cbTipoBDDdestino;
    private Label lbCatalogoOrigen;
    private ComboBox cbCatalogoOrigen;
    private Label lbCatalogoDestino;
    private ComboBox cbCatalogoDestino;
    private Button btAgregarScriptD;
    /// <summary>
    /// Connection templates, assigned in DatabaseCompareForm_Shown. BuildSourceSettings and
    /// BuildTargetSettings copy them into the connection fields for the ACCESS and EXCEL DOC97
    /// types.
    /// </summary>
    private string primaryConnectionTemplate;
    private string secondaryConnectionTemplate;
    /// <summary>
    /// These four strings are passed as the user and password arguments to
    /// ConnectionSettings.Connect for the file-based types: the ace pair for ACCESS and EXCEL
    /// DOC97, the excel pair for EXCEL 2007.
    /// </summary>
    private string aceProvider = "Microsoft.ACE.OLEDB.12.0";
    private string acePasswordKey = "Jet OLEDB:Database Password";
    private string excelProvider = "Microsoft.ACE.OLEDB.12.0";
    private string excelPasswordKey = "Jet OLEDB:Database Password";
    /// <summary>
    /// The last values written by BuildSourceSettings and BuildTargetSettings.
    /// btAgregarScriptD_Click reconnects from these fields, not from the controls, so they hold
    /// whatever the most recent build left.
    /// </summary>
    private string sourceConnection;
    private string targetConnection;
    private string sourceUser;
    private string targetUser;
    private string sourcePassword;
    private string targetPassword;
    /// <summary>
    /// Starts empty so that the buttons refuse to run until a catalog is chosen or a build fills in
    /// one, possibly the "A2000" default.
    /// </summary>
    private string sourceCatalog = string.Empty;
    private string targetCatalog = string.Empty;
    private bool sourceIntegratedSecurity;
    private bool targetIntegratedSecurity;
    /// <summary>
    /// Replaced on every btAgregarScriptT_Click with freshly built settings.
    /// </summary>
    private ConnectionSettings sourceSettings = new ConnectionSettings();
    private ConnectionSettings targetSettings = new ConnectionSettings();
    /// <summary>
    /// Passed by ref into CompareSchemas and then ExportScript or ApplyOperations, so those callees
    /// may replace it. This form creates it once and does not recreate it per click.
    /// </summary>
    private DSOperacionesSQL operations = new DSOperacionesSQL();

    /// <summary>
    /// InitializeComponent must run first, because the handler wiring below dereferences controls
    /// it creates. Button clicks are wired inside InitializeComponent; combo, checkbox and Shown
    /// events are wired here.
    /// </summary>
    public DatabaseCompareForm()
    {
        this.InitializeComponent();
        this.Shown += new EventHandler(this.DatabaseCompareForm_Shown);
        this.cbTipoBDDorigen.SelectedValueChanged += new EventHandler(this.cbTipoBDDorigen_SelectedValueChanged);
        this.cbTipoBDDdestino.SelectedValueChanged += new EventHandler(this.cbTipoBDDdestino_SelectedValueChanged);
        this.chkSeguridadIntegradaOrigen.CheckedChanged += new EventHandler(this.chkSeguridadIntegradaOrigen_CheckedChanged);
        this.chkSeguridadIntegradaDestino.CheckedChanged += new EventHandler(this.chkSeguridadIntegradaDestino_CheckedChanged);
        this.cbCatalogoOrigenSQL.DropDown += new EventHandler(this.cbCatalogoOrigenSQL_DropDown);
        this.cbCatalogoOrigenSQL.SelectedValueChanged += new EventHandler(this.cbCatalogoOrigenSQL_SelectedValueChanged);
        this.cbCatalogoDestinoSQL.DropDown += new EventHandler(this.cbCatalogoDestinoSQL_DropDown);
        this.cbCatalogoDestinoSQL.SelectedValueChanged += new EventHandler(this.cbCatalogoDestinoSQL_SelectedValueChanged);
    }

    /// <summary>
    /// Disposes the designer component container only on an explicit Dispose, then lets the base
    /// Form release the child controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds two mirrored panels, origin on the left and destination on the right. Each panel has
    /// a type combo, a file catalog combo and a nested SQL Server group. Both nested groups start
    /// disabled until Update*Controls enables them. Images and the icon come from the form's
    /// resource file.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(DatabaseCompareForm));
        this.gbOrigen = new GroupBox();
        this.lbCatalogoOrigen = new Label();
        this.cbCatalogoOrigen = new ComboBox();
        this.lbTipoBDDorigen = new Label();
        this.cbTipoBDDorigen = new ComboBox();
        this.gbConfSQL = new GroupBox();
        this.chkSeguridadIntegradaOrigen = new CheckBox();
        this.lbServerOrigen = new Label();
        this.lbCatalogoOrigenSQL = new Label();
        this.tbServerOrigen = new TextBox();
        this.cbCatalogoOrigenSQL = new ComboBox();
        this.lbUsuarioOrigen = new Label();
        this.tbUsuarioOrigen = new TextBox();
        this.btVerificarConexSQLOrigen = new Button();
        this.lbClaveOrigen = new Label();
        this.tbPswOrigen = new TextBox();
        this.btLeerMetadatos = new Button();
        this.gbDestino = new GroupBox();
        this.lbCatalogoDestino = new Label();
        this.cbCatalogoDestino = new ComboBox();
        this.lbTipoBDDdestino = new Label();
        this.cbTipoBDDdestino = new ComboBox();
        this.gbConfSQLDestino = new GroupBox();
        this.chkSeguridadIntegradaDestino = new CheckBox();
        this.tbServerDestino = new TextBox();
        this.lbCatalogoDestinoSQL = new Label();
        this.lbServerDestino = new Label();
        this.cbCatalogoDestinoSQL = new ComboBox();
        this.lbUsuarioDestino = new Label();
        this.btVerificarConexSQLDestino = new Button();
        this.tbUsuarioDestino = new TextBox();
        this.tbPswDestino = new TextBox();
        this.lbClaveDestino = new Label();
        this.btGenerarScriptTablas = new Button();
        this.btCerrar = new Button();
        this.tvOrigen = new TreeView();
        this.tvDestino = new TreeView();
        this.btAgregarScriptT = new Button();
        this.btAgregarScriptD = new Button();
        this.gbOrigen.SuspendLayout();
        this.gbConfSQL.SuspendLayout();
        this.gbDestino.SuspendLayout();
        this.gbConfSQLDestino.SuspendLayout();
        base.SuspendLayout();
        this.gbOrigen.Controls.Add(this.lbCatalogoOrigen);
        this.gbOrigen.Controls.Add(this.cbCatalogoOrigen);
        this.gbOrigen.Controls.Add(this.lbTipoBDDorigen);
        this.gbOrigen.Controls.Add(this.cbTipoBDDorigen);
        this.gbOrigen.Controls.Add(this.gbConfSQL);
        this.gbOrigen.Location = new Point(12, 12);
        this.gbOrigen.Name = "gbOrigen";
        this.gbOrigen.Size = new Size(0x1a8, 0xf4);
        this.gbOrigen.TabIndex = 0;
        this.gbOrigen.TabStop = false;
        this.gbOrigen.Text = "ORIGEN DE DATOS";
        this.lbCatalogoOrigen.AutoSize = true;
        this.lbCatalogoOrigen.Location = new Point(12, 0x31);
        this.lbCatalogoOrigen.Name = "lb_catalogoOrigen";
        this.lbCatalogoOrigen.Size = new Size(0x4b, 13);
        this.lbCatalogoOrigen.TabIndex = 11;
        this.lbCatalogoOrigen.Text = "CATALOGO: ";
        this.cbCatalogoOrigen.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cbCatalogoOrigen.FormattingEnabled = true;
        this.cbCatalogoOrigen.Location = new Point(0x8a, 0x2e);
        this.cbCatalogoOrigen.Name = "cbCatalogoOrigen";
        this.cbCatalogoOrigen.Size = new Size(0xb5, 0x15);
        this.cbCatalogoOrigen.TabIndex = 1;
        this.lbTipoBDDorigen.AutoSize = true;
        this.lbTipoBDDorigen.Location = new Point(12, 0x16);
        this.lbTipoBDDorigen.Name = "lb_tipoBDDorigen";
        this.lbTipoBDDorigen.Size = new Size(0x5e, 13);
        this.lbTipoBDDorigen.TabIndex = 6;
        this.lbTipoBDDorigen.Text = "TIPO DE BASE: ";
        this.cbTipoBDDorigen.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cbTipoBDDorigen.FormattingEnabled = true;
        this.cbTipoBDDorigen.Items.AddRange(new object[] { "ACCESS", "EXCEL DOC97", "EXCEL 2007", "SQL SERVER" });
        this.cbTipoBDDorigen.Location = new Point(0x8a, 0x13);
        this.cbTipoBDDorigen.Name = "cbTipoBDDorigen";
        this.cbTipoBDDorigen.Size = new Size(0xec, 0x15);
        this.cbTipoBDDorigen.TabIndex = 0;
        this.gbConfSQL.Controls.Add(this.chkSeguridadIntegradaOrigen);
        this.gbConfSQL.Controls.Add(this.lbServerOrigen);
        this.gbConfSQL.Controls.Add(this.lbCatalogoOrigenSQL);
        this.gbConfSQL.Controls.Add(this.tbServerOrigen);
        this.gbConfSQL.Controls.Add(this.cbCatalogoOrigenSQL);
        this.gbConfSQL.Controls.Add(this.lbUsuarioOrigen);
        this.gbConfSQL.Controls.Add(this.tbUsuarioOrigen);
        this.gbConfSQL.Controls.Add(this.btVerificarConexSQLOrigen);
        this.gbConfSQL.Controls.Add(this.lbClaveOrigen);
        this.gbConfSQL.Controls.Add(this.tbPswOrigen);
        this.gbConfSQL.Enabled = false;
        this.gbConfSQL.Location = new Point(6, 70);
        this.gbConfSQL.Name = "gbConfSQL";
        this.gbConfSQL.Size = new Size(0x18c, 0xa3);
        this.gbConfSQL.TabIndex = 4;
        this.gbConfSQL.TabStop = false;
        this.chkSeguridadIntegradaOrigen.AutoSize = true;
        this.chkSeguridadIntegradaOrigen.Location = new Point(0x84, 0x35);
        this.chkSeguridadIntegradaOrigen.Name = "cbSeguridadIntegradaOrigen";
        this.chkSeguridadIntegradaOrigen.Size = new Size(0x6d, 0x11);
        this.chkSeguridadIntegradaOrigen.TabIndex = 2;
        this.chkSeguridadIntegradaOrigen.Text = "Seguridad integrada: ";
        this.chkSeguridadIntegradaOrigen.UseVisualStyleBackColor = true;
        this.lbServerOrigen.AutoSize = true;
        this.lbServerOrigen.Location = new Point(6, 0x1b);
        this.lbServerOrigen.Name = "lb_serverOrigen";
        this.lbServerOrigen.Size = new Size(0x5e, 13);
        this.lbServerOrigen.TabIndex = 0;
        this.lbServerOrigen.Text = "SERVIDOR SQL: ";
        this.lbCatalogoOrigenSQL.AutoSize = true;
        this.lbCatalogoOrigenSQL.Location = new Point(0x19, 0x85);
        this.lbCatalogoOrigenSQL.Name = "lb_catalogoOrigenSQL";
        this.lbCatalogoOrigenSQL.Size = new Size(0x4b, 13);
        this.lbCatalogoOrigenSQL.TabIndex = 9;
        this.lbCatalogoOrigenSQL.Text = "CATALOGO: ";
        this.tbServerOrigen.Location = new Point(0x84, 0x18);
        this.tbServerOrigen.Name = "tbServerOrigen";
        this.tbServerOrigen.Size = new Size(0xec, 20);
        this.tbServerOrigen.TabIndex = 0;
        this.cbCatalogoOrigenSQL.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cbCatalogoOrigenSQL.FormattingEnabled = true;
        this.cbCatalogoOrigenSQL.Location = new Point(0x84, 130);
        this.cbCatalogoOrigenSQL.Name = "cbCatalogoOrigenSQL";
        this.cbCatalogoOrigenSQL.Size = new Size(0xb5, 0x15);
        this.cbCatalogoOrigenSQL.TabIndex = 10;
        this.lbUsuarioOrigen.AutoSize = true;
        this.lbUsuarioOrigen.Location = new Point(0x39, 0x52);
        this.lbUsuarioOrigen.Name = "lb_usuarioOrigen";
        this.lbUsuarioOrigen.Size = new Size(0x2b, 13);
        this.lbUsuarioOrigen.TabIndex = 2;
        this.lbUsuarioOrigen.Text = "USUARIO";
        this.tbUsuarioOrigen.Location = new Point(0x84, 0x4f);
        this.tbUsuarioOrigen.Name = "tbUsuarioOrigen";
        this.tbUsuarioOrigen.Size = new Size(100, 20);
        this.tbUsuarioOrigen.TabIndex = 4;
        this.btVerificarConexSQLOrigen.Location = new Point(0xee, 0x67);
        this.btVerificarConexSQLOrigen.Name = "btVerificarConexSQLOrigen";
        this.btVerificarConexSQLOrigen.Size = new Size(0x4b, 0x17);
        this.btVerificarConexSQLOrigen.TabIndex = 8;
        this.btVerificarConexSQLOrigen.Text = "Probar  Conexion";
        this.btVerificarConexSQLOrigen.UseVisualStyleBackColor = true;
        this.btVerificarConexSQLOrigen.Click += new EventHandler(this.btVerificarConexSQLOrigen_Click);
        this.lbClaveOrigen.AutoSize = true;
        this.lbClaveOrigen.Location = new Point(0x27, 0x6c);
        this.lbClaveOrigen.Name = "lb_claveOrigen";
        this.lbClaveOrigen.Size = new Size(0x3d, 13);
        this.lbClaveOrigen.TabIndex = 4;
        this.lbClaveOrigen.Text = "CONTRASEÑA";
        this.tbPswOrigen.Location = new Point(0x84, 0x69);
        this.tbPswOrigen.Name = "tbPswOrigen";
        this.tbPswOrigen.PasswordChar = '*';
        this.tbPswOrigen.Size = new Size(100, 20);
        this.tbPswOrigen.TabIndex = 6;
        this.btLeerMetadatos.Image = (Image) resources.GetObject("btLeerMETADATOS.Image");
        this.btLeerMetadatos.ImageAlign = ContentAlignment.MiddleLeft;
        this.btLeerMetadatos.Location = new Point(12, 0x106);
        this.btLeerMetadatos.Name = "btLeerMETADATOS";
        this.btLeerMetadatos.Size = new Size(0x92, 0x1d);
        this.btLeerMetadatos.TabIndex = 1;
        this.btLeerMetadatos.Text = "  Leer Tablas";
        this.btLeerMetadatos.TextAlign = ContentAlignment.MiddleRight;
        this.btLeerMetadatos.UseVisualStyleBackColor = true;
        this.btLeerMetadatos.Click += new EventHandler(this.btLeerMetadatos_Click);
        this.gbDestino.Controls.Add(this.lbCatalogoDestino);
        this.gbDestino.Controls.Add(this.cbCatalogoDestino);
        this.gbDestino.Controls.Add(this.lbTipoBDDdestino);
        this.gbDestino.Controls.Add(this.cbTipoBDDdestino);
        this.gbDestino.Controls.Add(this.gbConfSQLDestino);
        this.gbDestino.Location = new Point(0x210, 12);
        this.gbDestino.Name = "gbDestino";
        this.gbDestino.Size = new Size(0x1a8, 0xf4);
        this.gbDestino.TabIndex = 2;
        this.gbDestino.TabStop = false;
        this.gbDestino.Text = "DESTINO DE DATOS";
        this.lbCatalogoDestino.AutoSize = true;
        this.lbCatalogoDestino.Location = new Point(13, 0x31);
        this.lbCatalogoDestino.Name = "lb_catalogoDestino";
        this.lbCatalogoDestino.Size = new Size(0x4b, 13);
        this.lbCatalogoDestino.TabIndex = 13;
        this.lbCatalogoDestino.Text = "CATALOGO: ";
        this.cbCatalogoDestino.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cbCatalogoDestino.FormattingEnabled = true;
        this.cbCatalogoDestino.Location = new Point(0x8b, 0x2e);
        this.cbCatalogoDestino.Name = "cbCatalogoDestino";
        this.cbCatalogoDestino.Size = new Size(0xb5, 0x15);
        this.cbCatalogoDestino.TabIndex = 2;
        this.lbTipoBDDdestino.AutoSize = true;
        this.lbTipoBDDdestino.Location = new Point(13, 0x16);
        this.lbTipoBDDdestino.Name = "lb_tipoBDDdestino";
        this.lbTipoBDDdestino.Size = new Size(0x5e, 13);
        this.lbTipoBDDdestino.TabIndex = 8;
        this.lbTipoBDDdestino.Text = "TIPO DE BASE: ";
        this.cbTipoBDDdestino.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cbTipoBDDdestino.FormattingEnabled = true;
        this.cbTipoBDDdestino.Items.AddRange(new object[] { "ACCESS", "EXCEL DOC97", "EXCEL 2007", "SQL SERVER" });
        this.cbTipoBDDdestino.Location = new Point(0x8b, 0x13);
        this.cbTipoBDDdestino.Name = "cbTipoBDDdestino";
        this.cbTipoBDDdestino.Size = new Size(0x111, 0x15);
        this.cbTipoBDDdestino.TabIndex = 1;
        this.gbConfSQLDestino.Controls.Add(this.chkSeguridadIntegradaDestino);
        this.gbConfSQLDestino.Controls.Add(this.tbServerDestino);
        this.gbConfSQLDestino.Controls.Add(this.lbCatalogoDestinoSQL);
        this.gbConfSQLDestino.Controls.Add(this.lbServerDestino);
        this.gbConfSQLDestino.Controls.Add(this.cbCatalogoDestinoSQL);
        this.gbConfSQLDestino.Controls.Add(this.lbUsuarioDestino);
        this.gbConfSQLDestino.Controls.Add(this.btVerificarConexSQLDestino);
        this.gbConfSQLDestino.Controls.Add(this.tbUsuarioDestino);
        this.gbConfSQLDestino.Controls.Add(this.tbPswDestino);
        this.gbConfSQLDestino.Controls.Add(this.lbClaveDestino);
        this.gbConfSQLDestino.Enabled = false;
        this.gbConfSQLDestino.Location = new Point(6, 70);
        this.gbConfSQLDestino.Name = "gbConfSQLdestino";
        this.gbConfSQLDestino.Size = new Size(0x18c, 0xa3);
        this.gbConfSQLDestino.TabIndex = 4;
        this.gbConfSQLDestino.TabStop = false;
        this.chkSeguridadIntegradaDestino.AutoSize = true;
        this.chkSeguridadIntegradaDestino.Location = new Point(0x85, 0x35);
        this.chkSeguridadIntegradaDestino.Name = "cbSeguridadIntegradaDestino";
        this.chkSeguridadIntegradaDestino.Size = new Size(0x6d, 0x11);
        this.chkSeguridadIntegradaDestino.TabIndex = 2;
        this.chkSeguridadIntegradaDestino.Text = "Seguridad integrada: ";
        this.chkSeguridadIntegradaDestino.UseVisualStyleBackColor = true;
        this.tbServerDestino.Location = new Point(0x85, 0x18);
        this.tbServerDestino.Name = "tbServerDestino";
        this.tbServerDestino.Size = new Size(0x111, 20);
        this.tbServerDestino.TabIndex = 0;
        this.lbCatalogoDestinoSQL.AutoSize = true;
        this.lbCatalogoDestinoSQL.Location = new Point(0x1a, 0x85);
        this.lbCatalogoDestinoSQL.Name = "lb_catalogoDestinoSQL";
        this.lbCatalogoDestinoSQL.Size = new Size(0x4b, 13);
        this.lbCatalogoDestinoSQL.TabIndex = 0x10;
        this.lbCatalogoDestinoSQL.Text = "CATALOGO: ";
        this.lbServerDestino.AutoSize = true;
        this.lbServerDestino.Location = new Point(7, 0x1b);
        this.lbServerDestino.Name = "lb_serverDestino";
        this.lbServerDestino.Size = new Size(0x5e, 13);
        this.lbServerDestino.TabIndex = 7;
        this.lbServerDestino.Text = "SERVIDOR SQL: ";
        this.cbCatalogoDestinoSQL.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cbCatalogoDestinoSQL.FormattingEnabled = true;
        this.cbCatalogoDestinoSQL.Location = new Point(0x85, 130);
        this.cbCatalogoDestinoSQL.Name = "cbCatalogoDestinoSQL";
        this.cbCatalogoDestinoSQL.Size = new Size(0xb5, 0x15);
        this.cbCatalogoDestinoSQL.TabIndex = 10;
        this.lbUsuarioDestino.AutoSize = true;
        this.lbUsuarioDestino.Location = new Point(0x3a, 0x52);
        this.lbUsuarioDestino.Name = "lb_usuarioDestino";
        this.lbUsuarioDestino.Size = new Size(0x2b, 13);
        this.lbUsuarioDestino.TabIndex = 9;
        this.lbUsuarioDestino.Text = "USUARIO";
        this.btVerificarConexSQLDestino.Location = new Point(0xef, 0x67);
        this.btVerificarConexSQLDestino.Name = "btVerificarConexSQLDestino";
        this.btVerificarConexSQLDestino.Size = new Size(0x4b, 0x17);
        this.btVerificarConexSQLDestino.TabIndex = 8;
        this.btVerificarConexSQLDestino.Text = "Probar  Conexion";
        this.btVerificarConexSQLDestino.UseVisualStyleBackColor = true;
        this.btVerificarConexSQLDestino.Click += new EventHandler(this.btVerificarConexSQLDestino_Click);
        this.tbUsuarioDestino.Location = new Point(0x85, 0x4f);
        this.tbUsuarioDestino.Name = "tbUsuarioDestino";
        this.tbUsuarioDestino.Size = new Size(100, 20);
        this.tbUsuarioDestino.TabIndex = 4;
        this.tbPswDestino.Location = new Point(0x85, 0x69);
        this.tbPswDestino.Name = "tbPswDestino";
        this.tbPswDestino.PasswordChar = '*';
        this.tbPswDestino.Size = new Size(100, 20);
        this.tbPswDestino.TabIndex = 6;
        this.lbClaveDestino.AutoSize = true;
        this.lbClaveDestino.Location = new Point(40, 0x6c);
        this.lbClaveDestino.Name = "lb_claveDestino";
        this.lbClaveDestino.Size = new Size(0x3d, 13);
        this.lbClaveDestino.TabIndex = 11;
        this.lbClaveDestino.Text = "CONTRASEÑA";
        this.btGenerarScriptTablas.Image = (Image) resources.GetObject("btGenerarScriptTABLAS.Image");
        this.btGenerarScriptTablas.ImageAlign = ContentAlignment.MiddleLeft;
        this.btGenerarScriptTablas.Location = new Point(0x210, 0x106);
        this.btGenerarScriptTablas.Name = "btGenerarScriptTABLAS";
        this.btGenerarScriptTablas.Size = new Size(0x97, 0x1d);
        this.btGenerarScriptTablas.TabIndex = 3;
        this.btGenerarScriptTablas.Text = "Generar Script";
        this.btGenerarScriptTablas.TextAlign = ContentAlignment.MiddleRight;
        this.btGenerarScriptTablas.UseVisualStyleBackColor = true;
        this.btGenerarScriptTablas.Click += new EventHandler(this.btGenerarScriptTablas_Click);
        this.btCerrar.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.btCerrar.Location = new Point(0x36d, 0x201);
        this.btCerrar.Name = "ee";
        this.btCerrar.Size = new Size(0x4b, 0x1d);
        this.btCerrar.TabIndex = 8;
        this.btCerrar.Text = "Cerrar";
        this.btCerrar.UseVisualStyleBackColor = true;
        this.btCerrar.Click += new EventHandler(this.btCerrar_Click);
        this.tvOrigen.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
        this.tvOrigen.Location = new Point(12, 0x129);
        this.tvOrigen.Name = "tvOrigen";
        this.tvOrigen.Size = new Size(0x1a8, 210);
        this.tvOrigen.TabIndex = 5;
        this.tvDestino.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
        this.tvDestino.Location = new Point(0x210, 0x129);
        this.tvDestino.Name = "tvDestino";
        this.tvDestino.Size = new Size(0x1a8, 210);
        this.tvDestino.TabIndex = 7;
        this.btAgregarScriptT.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.btAgregarScriptT.Image = (Image) resources.GetObject("btAgregarScriptT.Image");
        this.btAgregarScriptT.Location = new Point(0x1ba, 0x105);
        this.btAgregarScriptT.Name = "btAgregarScriptT";
        this.btAgregarScriptT.Size = new Size(80, 0x4c);
        this.btAgregarScriptT.TabIndex = 6;
        this.btAgregarScriptT.Text = "Agregar Script";
        this.btAgregarScriptT.TextAlign = ContentAlignment.BottomCenter;
        this.btAgregarScriptT.TextImageRelation = TextImageRelation.ImageAboveText;
        this.btAgregarScriptT.UseVisualStyleBackColor = true;
        this.btAgregarScriptT.Click += new EventHandler(this.btAgregarScriptT_Click);
        this.btAgregarScriptD.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.btAgregarScriptD.Image = (Image) resources.GetObject("btAgregarScriptD.Image");
        this.btAgregarScriptD.Location = new Point(0x1ba, 0x157);
        this.btAgregarScriptD.Name = "btAgregarScriptD";
        this.btAgregarScriptD.Size = new Size(80, 0x4c);
        this.btAgregarScriptD.TabIndex = 9;
        this.btAgregarScriptD.Text = "Agregar Script de Datos";
        this.btAgregarScriptD.TextAlign = ContentAlignment.BottomCenter;
        this.btAgregarScriptD.TextImageRelation = TextImageRelation.ImageAboveText;
        this.btAgregarScriptD.UseVisualStyleBackColor = true;
        this.btAgregarScriptD.Click += new EventHandler(this.btAgregarScriptD_Click);
        base.AutoScaleDimensions = new SizeF(6f, 13f);
        base.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = Color.White;
        base.ClientSize = new Size(0x3c6, 0x224);
        base.Controls.Add(this.btAgregarScriptD);
        base.Controls.Add(this.btAgregarScriptT);
        base.Controls.Add(this.tvDestino);
        base.Controls.Add(this.btGenerarScriptTablas);
        base.Controls.Add(this.tvOrigen);
        base.Controls.Add(this.btLeerMetadatos);
        base.Controls.Add(this.btCerrar);
        base.Controls.Add(this.gbDestino);
        base.Controls.Add(this.gbOrigen);
        base.Icon = (Icon) resources.GetObject("$this.Icon");
        base.MaximizeBox = false;
        base.Name = "f";
        base.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "DISEÑADOR DE SCRIPTS";
        this.gbOrigen.ResumeLayout(false);
        this.gbOrigen.PerformLayout();
        this.gbConfSQL.ResumeLayout(false);
        this.gbConfSQL.PerformLayout();
        this.gbDestino.ResumeLayout(false);
        this.gbDestino.PerformLayout();
        this.gbConfSQLDestino.ResumeLayout(false);
        this.gbConfSQLDestino.PerformLayout();
        base.ResumeLayout(false);
    }

    /// <summary>
    /// The Shown event fires once, so these templates are set a single time. Any catalog load
    /// triggered earlier would pass null connection strings.
    /// </summary>
    private void DatabaseCompareForm_Shown(object sender, EventArgs e)
    {
        this.primaryConnectionTemplate = "Data Source=SERVER\\SQLEXPRESS;Initial Catalog=CATALOGO;integrated security=true";
        this.secondaryConnectionTemplate = "Provider=SQLOLEDB;data source=$SERVER$;database=$NOMBRE$;uid=$USUARIO$;pwd=$CLAVE$";
    }

    /// <summary>
    /// Loads the catalogs before updating the controls. For SQL SERVER with an empty server box,
    /// BuildSourceSettings returns null, so the catalog combo is just cleared.
    /// </summary>
    private void cbTipoBDDorigen_SelectedValueChanged(object sender, EventArgs e)
    {
        this.LoadSourceCatalogs();
        this.UpdateSourceControls();
    }

    /// <summary>
    /// Runs only after a SQL SERVER selection, since this checkbox sits in gbConfSQL, which stays
    /// disabled until then. SelectedItem is therefore set when UpdateSourceControls dereferences
    /// it.
    /// </summary>
    private void chkSeguridadIntegradaOrigen_CheckedChanged(object sender, EventArgs e)
    {
        this.UpdateSourceControls();
    }

    /// <summary>
    /// A throwaway ConnectionSettings is used only to test the typed server, catalog and
    /// credentials. Its result is not kept, and the form's fields are left untouched.
    /// </summary>
    private void btVerificarConexSQLOrigen_Click(object sender, EventArgs e)
    {
        new ConnectionSettings().Connect(this.tbServerOrigen.Text, CheckedValueHelper.ToText(this.cbCatalogoOrigenSQL.SelectedItem, 0), this.tbUsuarioOrigen.Text, this.tbPswOrigen.Text, this.chkSeguridadIntegradaOrigen.Checked, true);
    }

    /// <summary>
    /// Fills the list lazily on the first open. Once it has items, this handler will not requery
    /// it, even if the server or credentials change.
    /// </summary>
    private void cbCatalogoOrigenSQL_DropDown(object sender, EventArgs e)
    {
        if (this.cbCatalogoOrigenSQL.Items.Count == 0)
        {
            this.LoadSourceSqlCatalogs();
        }
    }

    /// <summary>
    /// Records the chosen SQL catalog; this is the value btLeerMetadatos_Click and
    /// btAgregarScriptT_Click test for emptiness.
    /// </summary>
    private void cbCatalogoOrigenSQL_SelectedValueChanged(object sender, EventArgs e)
    {
        this.sourceCatalog = CheckedValueHelper.ToText(this.cbCatalogoOrigenSQL.SelectedItem, 0);
    }

    /// <summary>
    /// Lists every user table of the source (sysobjects rows with xtype 'U', ordered by name) as a
    /// top-level node, and each table's columns from SP_Columns as child nodes.
    /// </summary>
    private void btLeerMetadatos_Click(object sender, EventArgs e)
    {
        if (this.sourceCatalog == string.Empty)
        {
            MessageHelper.ShowWarning("Especifique catalogo de Origen", "Mirebex");
        }
        else
        {
            this.tvOrigen.Nodes.Clear();
            ConnectionSettings settings = this.BuildSourceSettings();
            MessageHelper.ShowProgress("Cargando metadatos del origen ...", 0, 0, false);
            DataQuery tables = new DataQuery(settings);
            DataQuery columns = new DataQuery(settings);
            // The tree was cleared above and one node is added per table row, so Nodes[row] below
            // always refers to the node just added for this table.
            tables.doQuery("Select name,crdate from sysobjects where xtype='U' order by name", true, true);
            for (int row = 0; row < tables.numberOfRows(); row++)
            {
                string tableName = tables.getStringById("NAME", row);
                this.tvOrigen.Nodes.Add(tableName);
                // The table name is wrapped in brackets, and any ']' in it is doubled so the name
                // stays one quoted identifier. For example, a]b becomes [a]]b].
                columns.doQuery("SP_Columns [" + tableName.Replace("]", "]]") + "]", true, true);
                for (int col = 0; col < columns.numberOfRows(); col++)
                {
                    string column = columns.getStringById("COLUMN_NAME", col);
                    column = column + " ";
                    column = column + columns.getStringById("TYPE_NAME", col);
                    string length = columns.getStringById("LENGTH", col);
                    if (length != string.Empty)
                    {
                        column = column + "(" + length + ")";
                    }
                    // Line breaks are stripped from the description so the node text stays on one
                    // line. For example, column Id, type int, length 4 and remarks "Key\r\n" give
                    // "Id int(4)[Desc: Key]".
                    string remarks = columns.getStringById("REMARKS", col);
                    if (remarks == string.Empty)
                    {
                        column = column + "   ";
                    }
                    else
                    {
                        remarks = remarks.Replace("\n", string.Empty);
                        remarks = remarks.Replace("\r", string.Empty);
                        column = column + "[Desc: " + remarks;
                    }
                    column = column + "]";
                    this.tvOrigen.Nodes[row].Nodes.Add(column);
                }
            }
            this.tvOrigen.EndUpdate();
            MessageHelper.HideProgress();
        }
    }

    /// <summary>
    /// Mirrors the origin handler: it reloads the destination file catalogs and then enables or
    /// disables the destination SQL panel.
    /// </summary>
    private void cbTipoBDDdestino_SelectedValueChanged(object sender, EventArgs e)
    {
        this.LoadTargetCatalogs();
        this.UpdateTargetControls();
    }

    /// <summary>
    /// The checkbox lives in gbConfSQLDestino, which is enabled only for SQL SERVER, so a
    /// destination type is already selected here.
    /// </summary>
    private void chkSeguridadIntegradaDestino_CheckedChanged(object sender, EventArgs e)
    {
        this.UpdateTargetControls();
    }

    /// <summary>
    /// Tests the destination entries with a throwaway ConnectionSettings and keeps nothing.
    /// </summary>
    private void btVerificarConexSQLDestino_Click(object sender, EventArgs e)
    {
        new ConnectionSettings().Connect(this.tbServerDestino.Text, CheckedValueHelper.ToText(this.cbCatalogoDestinoSQL.SelectedItem, 0), this.tbUsuarioDestino.Text, this.tbPswDestino.Text, this.chkSeguridadIntegradaDestino.Checked, true);
    }

    /// <summary>
    /// Like the origin drop-down, it queries only while the list is empty and never refreshes a
    /// filled list.
    /// </summary>
    private void cbCatalogoDestinoSQL_DropDown(object sender, EventArgs e)
    {
        if (this.cbCatalogoDestinoSQL.Items.Count == 0)
        {
            this.LoadTargetSqlCatalogs();
        }
    }

    /// <summary>
    /// Sets targetCatalog, the gate checked by btGenerarScriptTablas_Click and
    /// btAgregarScriptT_Click.
    /// </summary>
    private void cbCatalogoDestinoSQL_SelectedValueChanged(object sender, EventArgs e)
    {
        this.targetCatalog = CheckedValueHelper.ToText(this.cbCatalogoDestinoSQL.SelectedItem, 0);
    }

    /// <summary>
    /// Despite the button caption, this loads the destination's user tables and columns into
    /// tvDestino, using the same query and text format as btLeerMetadatos_Click.
    /// </summary>
    private void btGenerarScriptTablas_Click(object sender, EventArgs e)
    {
        if (this.targetCatalog == string.Empty)
        {
            MessageHelper.ShowWarning("Especifique catalogo de Destino", "Mirebex");
        }
        else
        {
            ConnectionSettings settings = this.BuildTargetSettings();
            this.tvDestino.Nodes.Clear();
            MessageHelper.ShowProgress("Cargando metadatos del destino ...", 0, 0, false);
            DataQuery tables = new DataQuery(settings);
            DataQuery columns = new DataQuery(settings);
            tables.doQuery("Select name,crdate from sysobjects where xtype='U' order by name", true, true);
            for (int row = 0; row < tables.numberOfRows(); row++)
            {
                string tableName = tables.getStringById("NAME", row);
                this.tvDestino.Nodes.Add(tableName);
                // Doubling ']' keeps a table name containing a bracket inside the quoted
                // identifier passed to SP_Columns.
                columns.doQuery("SP_Columns [" + tableName.Replace("]", "]]") + "]", true, true);
                for (int col = 0; col < columns.numberOfRows(); col++)
                {
                    string column = columns.getStringById("COLUMN_NAME", col);
                    column = column + " ";
                    column = column + columns.getStringById("TYPE_NAME", col);
                    string length = columns.getStringById("LENGTH", col);
                    if (length != string.Empty)
                    {
                        column = column + "(" + length + ")";
                    }
                    string remarks = columns.getStringById("REMARKS", col);
                    if (remarks == string.Empty)
                    {
                        column = column + "   ";
                    }
                    else
                    {
                        remarks = remarks.Replace("\n", string.Empty);
                        remarks = remarks.Replace("\r", string.Empty);
                        column = column + "[Desc: " + remarks;
                    }
                    column = column + "]";
                    this.tvDestino.Nodes[row].Nodes.Add(column);
                }
            }
            this.tvDestino.EndUpdate();
            MessageHelper.HideProgress();
        }
    }

    /// <summary>
    /// Both catalogs must be set before anything is compared. The same-database guard fires only
    /// when both sides have the same type and the same file catalog, and neither SQL panel is
    /// enabled. Two SQL Server sides are not compared by this check.
    /// </summary>
    private void btAgregarScriptT_Click(object sender, EventArgs e)
    {
        if (this.sourceCatalog == string.Empty)
        {
            MessageHelper.ShowWarning("Especifique catalogo de Origen", "Mirebex");
        }
        else if (this.targetCatalog == string.Empty)
        {
            MessageHelper.ShowWarning("Especifique catalogo de Destino", "Mirebex");
        }
        else if ((((this.cbTipoBDDorigen.SelectedItem == this.cbTipoBDDdestino.SelectedItem) && Equals(this.cbCatalogoOrigen.SelectedItem, this.cbCatalogoDestino.SelectedItem)) && !this.gbConfSQL.Enabled) && !this.gbConfSQLDestino.Enabled)
        {
            MessageHelper.ShowError("El  origen y destino no pueden ser la misma base de datos", "Talvidor");
        }
        else
        {
            // Building settings here also refreshes the source* and target* connection fields that
            // btAgregarScriptD_Click reuses.
            this.sourceSettings = this.BuildSourceSettings();
            this.targetSettings = this.BuildTargetSettings();
            DiffSynchronizer synchronizer = new DiffSynchronizer();
            // Nothing further happens when CompareSchemas returns false. Otherwise the
            // synchronizer's Confirmed flag decides between ExportScript and ApplyOperations, and
            // only the second path shows the completion message.
            if (synchronizer.CompareSchemas(this.sourceSettings, this.targetSettings, ref this.operations, true))
            {
                if (synchronizer.Confirmed)
                {
                    synchronizer.ExportScript(this.targetSettings, ref this.operations);
                }
                else
                {
                    synchronizer.ApplyOperations(this.targetSettings, ref this.operations);
                    MessageHelper.ShowInfo("Proceso de Generación de Script Terminado", "Talvidor");
                }
            }
        }
    }

    /// <summary>
    /// Only the engine selections are checked. The connection values come from the fields last
    /// written by Build*Settings, which runs when a base type is chosen, so a type change is what
    /// fills them.
    /// </summary>
    private void btAgregarScriptD_Click(object sender, EventArgs e)
    {
        if (CheckedValueHelper.ToText(this.cbTipoBDDorigen.SelectedItem, 0) == string.Empty)
        {
            MessageHelper.ShowWarning("Especifique Motor de Base de Datos de Origen", "Mirebex");
        }
        else if (CheckedValueHelper.ToText(this.cbTipoBDDdestino.SelectedItem, 0) == string.Empty)
        {
            MessageHelper.ShowWarning("Especifique Motor de Base de Datos de Destino", "Mirebex");
        }
        else
        {
            ConnectionSettings source = new ConnectionSettings();
            // Connects with the final flag set to false, while the Build*Settings and test buttons
            // pass true. The destination is tried only after the source connects, and each failure
            // has its own warning.
            if (source.Connect(this.sourceConnection, this.sourceCatalog, this.sourceUser, this.sourcePassword, this.sourceIntegratedSecurity, false))
            {
                ConnectionSettings target = new ConnectionSettings();
                if (!target.Connect(this.targetConnection, this.targetCatalog, this.targetUser, this.targetPassword, this.targetIntegratedSecurity, false))
                {
                    MessageHelper.ShowWarning("No se pudo establecer conexion con la base de destino", "Mirebex");
                }
                else
                {
                    DiffSynchronizer synchronizer = new DiffSynchronizer();
                    // The success message appears only when ConfirmOptions returns true; the
                    // progress display is hidden first.
                    if (synchronizer.ConfirmOptions(source, target))
                    {
                        MessageHelper.HideProgress();
                        MessageHelper.ShowInfo("Script de Datos Generado", "Talvidor");
                    }
                }
            }
            else
            {
                MessageHelper.ShowWarning("No se pudo establecer conexion con la base de origen ", "Mirebex");
            }
        }
    }

    private void btCerrar_Click(object sender, EventArgs e)
    {
        this.Close();
    }

    /// <summary>
    /// The SQL group is enabled only for the exact text "SQL SERVER". The user and password boxes
    /// are disabled whenever integrated security is checked, whatever the type.
    /// </summary>
    private void UpdateSourceControls()
    {
        this.gbConfSQL.Enabled = this.cbTipoBDDorigen.SelectedItem.ToString() == "SQL SERVER";
        this.tbUsuarioOrigen.Enabled = !this.chkSeguridadIntegradaOrigen.Checked;
        this.tbPswOrigen.Enabled = !this.chkSeguridadIntegradaOrigen.Checked;
    }

    /// <summary>
    /// Applies the same rules as UpdateSourceControls to the destination controls.
    /// </summary>
    private void UpdateTargetControls()
    {
        this.gbConfSQLDestino.Enabled = this.cbTipoBDDdestino.SelectedItem.ToString() == "SQL SERVER";
        this.tbUsuarioDestino.Enabled = !this.chkSeguridadIntegradaDestino.Checked;
        this.tbPswDestino.Enabled = !this.chkSeguridadIntegradaDestino.Checked;
    }

    /// <summary>
    /// Returns null when no type is selected, or when the type is SQL SERVER and the server box is
    /// empty. Otherwise it writes the source* fields, connects with the final flag true, and
    /// returns the settings whatever Connect reports. The type checks are separate ifs, but each
    /// item text matches only one of them.
    /// </summary>
    private ConnectionSettings BuildSourceSettings()
    {
        if (this.cbTipoBDDorigen.SelectedItem == null)
        {
            return null;
        }
        if (this.cbTipoBDDorigen.SelectedItem.ToString() == "ACCESS")
        {
            this.sourceConnection = this.primaryConnectionTemplate;
            this.sourceUser = this.aceProvider;
            this.sourcePassword = this.acePasswordKey;
            this.sourceIntegratedSecurity = false;
            this.sourceCatalog = CheckedValueHelper.ToText(this.cbCatalogoOrigen.SelectedItem, 0);
        }
        if (this.cbTipoBDDorigen.SelectedItem.ToString() == "EXCEL DOC97")
        {
            this.sourceConnection = this.secondaryConnectionTemplate;
            this.sourceUser = this.aceProvider;
            this.sourcePassword = this.acePasswordKey;
            this.sourceIntegratedSecurity = false;
            this.sourceCatalog = CheckedValueHelper.ToText(this.cbCatalogoOrigen.SelectedItem, 0);
        }
        if (this.cbTipoBDDorigen.SelectedItem.ToString() == "EXCEL 2007")
        {
            this.sourceConnection = "Provider=Microsoft.Ace.OleDb.12.0;Extended Properties=\"Excel 12.0 Xml;HDR=NO\";Data Source=$DOCUMENTO$";
            this.sourceUser = this.excelProvider;
            this.sourcePassword = this.excelPasswordKey;
            this.sourceIntegratedSecurity = false;
            this.sourceCatalog = CheckedValueHelper.ToText(this.cbCatalogoOrigen.SelectedItem, 0);
        }
        if (this.cbTipoBDDorigen.SelectedItem.ToString() == "SQL SERVER")
        {
            if (this.tbServerOrigen.Text == string.Empty)
            {
                return null;
            }
            this.sourceConnection = this.tbServerOrigen.Text;
            this.sourceUser = this.tbUsuarioOrigen.Text;
            this.sourcePassword = this.tbPswOrigen.Text;
            // For SQL SERVER the catalog comes from the SQL combo; the other types read
            // cbCatalogoOrigen.
            this.sourceCatalog = CheckedValueHelper.ToText(this.cbCatalogoOrigenSQL.SelectedItem, 0);
            this.sourceIntegratedSecurity = this.chkSeguridadIntegradaOrigen.Checked;
        }
        // An empty catalog falls back to "A2000", so after this point sourceCatalog is non-empty
        // and later emptiness checks pass.
        if (this.sourceCatalog == string.Empty)
        {
            this.sourceCatalog = "A2000";
        }
        ConnectionSettings settings = new ConnectionSettings();
        settings.Connect(this.sourceConnection, this.sourceCatalog, this.sourceUser, this.sourcePassword, this.sourceIntegratedSecurity, true);
        return settings;
    }

    /// <summary>
    /// Works like BuildSourceSettings but for the destination controls and target* fields. It
    /// returns null for no type, or for SQL SERVER with an empty server box.
    /// </summary>
    private ConnectionSettings BuildTargetSettings()
    {
        if (this.cbTipoBDDdestino.SelectedItem == null)
        {
            return null;
        }
        if (this.cbTipoBDDdestino.SelectedItem.ToString() == "ACCESS")
        {
            this.targetConnection = this.primaryConnectionTemplate;
            this.targetUser = this.aceProvider;
            this.targetPassword = this.acePasswordKey;
            this.targetIntegratedSecurity = false;
            this.targetCatalog = CheckedValueHelper.ToText(this.cbCatalogoDestino.SelectedItem, 0);
        }
        if (this.cbTipoBDDdestino.SelectedItem.ToString() == "EXCEL DOC97")
        {
            this.targetConnection = this.secondaryConnectionTemplate;
            this.targetUser = this.aceProvider;
            this.targetPassword = this.acePasswordKey;
            this.targetIntegratedSecurity = false;
            this.targetCatalog = CheckedValueHelper.ToText(this.cbCatalogoDestino.SelectedItem, 0);
        }
        if (this.cbTipoBDDdestino.SelectedItem.ToString() == "EXCEL 2007")
        {
            this.targetConnection = "Provider=Microsoft.Ace.OleDb.12.0;Extended Properties=\"Excel 12.0 Xml;HDR=NO\";Data Source=$DOCUMENTO$";
            this.targetUser = this.excelProvider;
            this.targetPassword = this.excelPasswordKey;
            this.targetIntegratedSecurity = false;
            this.targetCatalog = CheckedValueHelper.ToText(this.cbCatalogoDestino.SelectedItem, 0);
        }
        if (this.cbTipoBDDdestino.SelectedItem.ToString() == "SQL SERVER")
        {
            if (this.tbServerDestino.Text == string.Empty)
            {
                return null;
            }
            this.targetConnection = this.tbServerDestino.Text;
            this.targetUser = this.tbUsuarioDestino.Text;
            this.targetPassword = this.tbPswDestino.Text;
            this.targetCatalog = CheckedValueHelper.ToText(this.cbCatalogoDestinoSQL.SelectedItem, 0);
            this.targetIntegratedSecurity = this.chkSeguridadIntegradaDestino.Checked;
        }
        // With no catalog chosen, targetCatalog becomes "A2000", which satisfies the emptiness
        // checks in the button handlers.
        if (this.targetCatalog == string.Empty)
        {
            this.targetCatalog = "A2000";
        }
        ConnectionSettings settings = new ConnectionSettings();
        settings.Connect(this.targetConnection, this.targetCatalog, this.targetUser, this.targetPassword, this.targetIntegratedSecurity, true);
        return settings;
    }

    /// <summary>
    /// Builds the settings for the requested side and runs sp_databases on them, whatever the base
    /// type. It returns null, without querying, when the build returns null.
    /// </summary>
    private DataQuery QueryCatalogs(Side side)
    {
        ConnectionSettings settings;
        if (side == Side.Source)
        {
            settings = this.BuildSourceSettings();
        }
        else
        {
            settings = this.BuildTargetSettings();
        }
        if (settings != null)
        {
            DataQuery query = new DataQuery(settings);
            query.doQuery("sp_databases", true, true);
            return query;
        }
        return null;
    }

    /// <summary>
    /// Clears the list before querying, so a null query leaves the file catalog combo empty rather
    /// than stale. It fills the combo from the DATABASE_NAME column.
    /// </summary>
    private void LoadSourceCatalogs()
    {
        DataQuery query = this.QueryCatalogs(Side.Source);
        this.cbCatalogoOrigen.Items.Clear();
        if (query != null)
        {
            for (int row = 0; row < query.numberOfRows(); row++)
            {
                this.cbCatalogoOrigen.Items.Add(query.getStringById("DATABASE_NAME", row));
            }
        }
    }

    /// <summary>
    /// Uses the same sp_databases query as LoadSourceCatalogs but fills the SQL combo. It is
    /// reached only from the drop-down handler while that list is empty.
    /// </summary>
    private void LoadSourceSqlCatalogs()
    {
        DataQuery query = this.QueryCatalogs(Side.Source);
        this.cbCatalogoOrigenSQL.Items.Clear();
        if (query != null)
        {
            for (int row = 0; row < query.numberOfRows(); row++)
            {
                this.cbCatalogoOrigenSQL.Items.Add(query.getStringById("DATABASE_NAME", row));
            }
        }
    }

    /// <summary>
    /// The destination counterpart of LoadSourceCatalogs, called on every destination type change.
    /// </summary>
    private void LoadTargetCatalogs()
    {
        DataQuery query = this.QueryCatalogs(Side.Target);
        this.cbCatalogoDestino.Items.Clear();
        if (query != null)
        {
            for (int row = 0; row < query.numberOfRows(); row++)
            {
                this.cbCatalogoDestino.Items.Add(query.getStringById("DATABASE_NAME", row));
            }
        }
    }

    /// <summary>
    /// The destination counterpart of LoadSourceSqlCatalogs, run on the first drop-down of an empty
    /// destination SQL combo.
    /// </summary>
    private void LoadTargetSqlCatalogs()
    {
        DataQuery query = this.QueryCatalogs(Side.Target);
        this.cbCatalogoDestinoSQL.Items.Clear();
        if (query != null)
        {
            for (int row = 0; row < query.numberOfRows(); row++)
            {
                this.cbCatalogoDestinoSQL.Items.Add(query.getStringById("DATABASE_NAME", row));
            }
        }
    }
}
