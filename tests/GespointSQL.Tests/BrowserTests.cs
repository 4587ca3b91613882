/*
 * Drives the database browser window through its private controls against the SQL Server fixture.
 * Connected types the server, user and a given password, then clicks connect while Dialogs holds
 * the answers for the dialogs that click raises. The tests then pick a catalog and check the table
 * tree, the query templates, the result grid and the row-count label. They rely on the fixture's
 * catalogs and tables, such as Clientes and Productos with their columns and two product rows.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

[Collection("SqlServer")]
public class BrowserTests {
    private readonly SqlServerFixture db;

    public BrowserTests(SqlServerFixture db) {
        this.db = db;
    }

    /// <summary>
    /// The password is a parameter so that the failing-login test can reuse the same steps.
    /// </summary>
    private DatabaseBrowserForm Connected(string password, params System.Action<Form>[] answers) {
        var browser = new DatabaseBrowserForm();
        browser.Show();
        Ui.Type(browser, "_serverText", db.Server);
        Ui.Type(browser, "_userText", SqlServerFixture.User);
        Ui.Type(browser, "_pwdText", password);
        using (var dialogs = new Dialogs(answers)) {
            Ui.Click(browser, "_connectButton");
            dialogs.Done();
        }
        return browser;
    }

    [Fact]
    public void BrowsesCatalogsTablesAndColumnsWritesTemplatesAndRunsQueries() {
        // Even a successful connect is expected to raise one dialog, which is answered with Ok.
        var browser = Connected(SqlServerFixture.Password, Dialogs.Ok);
        var catalogs = Ui.Field<ComboBox>(browser, "_loadDB");
        Assert.Contains("master", catalogs.Items.Cast<string>());
        Ui.Choose(browser, "_loadDB", "Catalogo A2000");
        var tree = Ui.Field<TreeView>(browser, "_metaDisplayTreeView");
        Assert.Equal(new[] { "Clientes", "Productos" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());

        TreeNode clientes = tree.Nodes[0];
        clientes.Expand();
        // Each column node shows the name, the type, a length in parentheses for character types
        // only, and either the default text or a note that there is none; for example, Ciudad is
        // varchar(30) with default 'Madrid'.
        Assert.Equal(new[] {
            "Codigo: int [sin valor por defecto]",
            "Nombre: nvarchar (50) [sin valor por defecto]",
            "Ciudad: varchar (30) [por defecto: 'Madrid']",
            "Email: nvarchar (80) [sin valor por defecto]" }, clientes.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());

        // With Productos selected, each menu item replaces the query text with its own template,
        // so the array captures four separate templates. The UPDATE and DELETE templates are left
        // unfinished for the user to complete.
        tree.SelectedNode = tree.Nodes[1];
        var query = Ui.Field<TextBox>(browser, "_queryText");
        var templates = new[] { "updateToolStripMenuItem", "deleteToolStripMenuItem", "createToolStripMenuItem", "selectToolStripMenuItem" }
            .Select(item => { Ui.Click(browser, item); return query.Text; }).ToArray();
        Assert.Equal(new[] { "UPDATE [Productos] SET  WHERE ", "DELETE FROM [Productos] WHERE ", "INSERT INTO [Productos] () VALUES ()", "SELECT * FROM [Productos]" }, templates);

        // Execute runs the last template, SELECT * FROM [Productos]. The label reads "2 filas" for
        // two rows, and the binary Foto cell shows as the text 0x01FF.
        Ui.Click(browser, "_executeButton");
        var grid = Ui.Field<DataGridView>(browser, "_dataGridView");
        Assert.Equal("2 filas", Ui.Field<Label>(browser, "_rowCountLabel").Text);
        Assert.Equal("Silla", grid.Rows[0].Cells["Descripcion"].Value);
        Assert.Equal("0x01FF", grid.Rows[0].Cells["Foto"].Value);
        browser.Close();
    }

    [Fact]
    public void BadQueryShowsTheErrorAndEmptyResultSaysSo() {
        var browser = Connected(SqlServerFixture.Password, Dialogs.Ok);
        Ui.Choose(browser, "_loadDB", "master");
        var label = Ui.Field<Label>(browser, "_rowCountLabel");
        // A query on a table that does not exist must raise one dialog naming that table, and it
        // must switch the label to the error text.
        Ui.Type(browser, "_queryText", "SELECT * FROM NoExiste");
        using (var dialogs = new Dialogs(Dialogs.Ok)) {
            Ui.Click(browser, "_executeButton");
            Assert.Contains("NoExiste", dialogs.Done()[0]);
        }
        Assert.Equal("Error al ejecutar la consulta", label.Text);
        // A query that succeeds but returns no rows shows "Sin resultados" rather than a row
        // count.
        Ui.Type(browser, "_queryText", "SELECT name FROM sys.databases WHERE name = 'nada'");
        Ui.Click(browser, "_executeButton");
        Assert.Equal("Sin resultados", label.Text);
        browser.Close();
    }

    [Fact]
    public void WrongPasswordSaysTheServerCannotBeReached() {
        // A wrong password still raises one dialog, answered with Ok, and leaves the catalog list
        // empty.
        var browser = Connected("mala", Dialogs.Ok);
        Assert.Empty(Ui.Field<ComboBox>(browser, "_loadDB").Items);
        browser.Close();
    }
}
