/*
 * Drives the database compare form with both sides set to SQL SERVER against the fixture. Designer
 * fills in server, user and password for origin and destination, opens both catalog drop-downs so
 * that their lists load, and then selects A2000 as origin and a given destination. Each test
 * clicks the form's buttons while Dialogs answers the expected dialogs in order, and Review
 * records and unticks rows in the differences grid. Afterwards Column queries the destination
 * directly with SQL, to show what was applied, dropped or left untouched.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[Collection("SqlServer")]
public class ScriptDesignerTests {
    private readonly SqlServerFixture db;

    public ScriptDesignerTests(SqlServerFixture db) {
        this.db = db;
    }

    // SQL SERVER on both sides, the origin A2000 and the given destination chosen from the catalog lists.
    private DatabaseCompareForm Designer(string destination) {
        var form = new DatabaseCompareForm();
        form.Show();
        Ui.Choose(form, "cbTipoBDDorigen", "SQL SERVER");
        Ui.Choose(form, "cbTipoBDDdestino", "SQL SERVER");
        foreach (string side in new[] { "Origen", "Destino" }) {
            Ui.Type(form, "tbServer" + side, db.Server);
            Ui.Type(form, "tbUsuario" + side, SqlServerFixture.User);
            Ui.Type(form, "tbPsw" + side, SqlServerFixture.Password);
        }
        // OnDropDown is protected, so it is invoked through Ui.Call; each drop-down is expected to
        // raise one dialog, answered with Ok.
        using (var dialogs = new Dialogs(Dialogs.Ok, Dialogs.Ok)) {
            Ui.Call(Ui.Field<ComboBox>(form, "cbCatalogoOrigenSQL"), "OnDropDown", EventArgs.Empty);
            Ui.Call(Ui.Field<ComboBox>(form, "cbCatalogoDestinoSQL"), "OnDropDown", EventArgs.Empty);
            dialogs.Done();
        }
        Ui.Choose(form, "cbCatalogoOrigenSQL", "A2000");
        Ui.Choose(form, "cbCatalogoDestinoSQL", destination);
        return form;
    }

    /// <summary>
    /// Each row becomes its values joined by spaces, and a NULL turns into an empty piece. For
    /// example, Codigo with no length and no default gives "Codigo int  NO ": a double space, then
    /// a trailing one.
    /// </summary>
    private static string[] Column(string catalog, SqlServerFixture db, string sql) {
        return db.Sql(catalog, sql).Rows.Cast<System.Data.DataRow>().Select(r => string.Join(" ", r.ItemArray)).ToArray();
    }

    /// <summary>
    /// Each grid row is recorded as "kind: table column", and the rows whose table cell equals
    /// leaveOut are unticked before the given button is clicked. Table-level rows have an empty
    /// column cell, which is why their entries end with a space.
    /// </summary>
    private static Action<Form> Review(List<string> differences, string leaveOut, string button) {
        return form => {
            foreach (DataGridViewRow row in Ui.Field<DataGridView>(form, "differencesGrid").Rows) {
                differences.Add(row.Cells["dataColumn4"].Value + ": " + row.Cells["dataColumn5"].Value + " " + row.Cells["dataColumn6"].Value);
                if ((string)row.Cells["dataColumn5"].Value == leaveOut) {
                    row.Cells["checkColumn"].Value = false;
                }
            }
            Ui.Click(form, button);
        };
    }

    [Fact]
    public void TestsTheConnectionOfEachSide() {
        // The destination is A2000 too, and its password is then made wrong, so the two checks
        // should give one success and one login failure, in the order they were clicked.
        var form = Designer("A2000");
        Ui.Type(form, "tbPswDestino", "mala");
        using (var dialogs = new Dialogs(Dialogs.Ok, Dialogs.Ok)) {
            Ui.Click(form, "btVerificarConexSQLOrigen");
            Ui.Click(form, "btVerificarConexSQLDestino");
            var seen = dialogs.Done();
            Assert.Equal("Probar conexión|Conexión correcta", seen[0]);
            // The failure text is the server's own login error for the fixture user, which is why
            // only its start is compared.
            Assert.StartsWith("Probar conexión|Login failed for user 'sa'.", seen[1]);
        }
        form.Close();
    }

    [Fact]
    public void ReadsTheTablesAndColumnsOfBothSides() {
        var form = Designer(db.Destination());
        // Reading metadata and generating the table script are expected to raise one dialog each.
        using (var dialogs = new Dialogs(Dialogs.Ok, Dialogs.Ok)) {
            Ui.Click(form, "btLeerMetadatos");
            Ui.Click(form, "btGenerarScriptTablas");
            dialogs.Done();
        }
        TreeView origin = Ui.Field<TreeView>(form, "tvOrigen"), destination = Ui.Field<TreeView>(form, "tvDestino");
        Assert.Equal(new[] { "Clientes", "Productos" }, origin.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
        Assert.Equal(new[] { "Clientes", "Viejos" }, destination.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
        Assert.Equal("Nombre nvarchar(100)   ]", origin.Nodes[0].Nodes[1].Text);
        Assert.Equal("Telefono varchar(20)   ]", destination.Nodes[0].Nodes[3].Text);
        form.Close();
    }

    [Fact]
    public void ComparesShowsTheDifferencesAndAppliesTheMarkedOnes() {
        string destination = db.Destination();
        var form = Designer(destination);
        var differences = new List<string>();
        // The expected dialog order is two Ok answers, then the review accepting everything except
        // Viejos, then Yes to the confirmation, then Ok to the final message; seen[3] and seen[4]
        // are those last two.
        var dialogs = new Dialogs(Dialogs.Ok, Dialogs.Ok, Review(differences, "Viejos", "acceptButton"), Dialogs.Press(DialogResult.Yes), Dialogs.Ok);
        Ui.Click(form, "btAgregarScriptT");
        var seen = dialogs.Done();
        // The differences are listed in the order the grid shows them, with the Email constraint
        // appearing once for each side.
        Assert.Equal(new[] {
            "Tabla solo en destino: Viejos ",
            "Restricción solo en destino: Clientes Email",
            "Campo solo en destino: Clientes Telefono",
            "Campo distinto: Clientes Nombre",
            "Campo solo en origen: Clientes Ciudad",
            "Tabla solo en origen: Productos ",
            "Campo solo en origen: Productos Descripcion",
            "Campo solo en origen: Productos Precio",
            "Campo solo en origen: Productos Foto",
            "Restricción solo en origen: Clientes Email" }, differences);
        Assert.Equal("Confirmar cambios|¿Desea aplicar los cambios marcados en la base de datos de destino?", seen[3]);
        Assert.Equal("Talvidor|Proceso de Generación de Script Terminado", seen[4]);
        // At least one comparing-progress text must not end in /0, an applying-progress text must
        // also appear, and no progress window may be left visible.
        Assert.Contains(dialogs.Progress, p => p.StartsWith("Comparando tabla ") && !p.EndsWith("/0"));
        Assert.Contains(dialogs.Progress, p => p.StartsWith("Aplicando cambios...|"));
        Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f.GetType().Name == "ProgressForm" && f.Visible);

        // Viejos survives because it was unticked, Productos was created, and Clientes now has the
        // origin's columns. The existing row Ana outlives the column changes.
        Assert.Equal(new[] { "Clientes", "Productos", "Viejos" }, Column(destination, db, "SELECT TABLE_NAME FROM INFORMATION_SCHEMA.TABLES ORDER BY TABLE_NAME"));
        // Nombre nvarchar 50 NO means NOT NULL with length 50; Ciudad carries the default
        // ('Madrid') and allows NULL.
        Assert.Equal(new[] { "Codigo int  NO ", "Nombre nvarchar 50 NO ", "Email nvarchar 80 YES ", "Ciudad varchar 30 YES ('Madrid')" },
            Column(destination, db, "SELECT COLUMN_NAME, DATA_TYPE, CHARACTER_MAXIMUM_LENGTH, IS_NULLABLE, COLUMN_DEFAULT FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'Clientes' ORDER BY ORDINAL_POSITION"));
        // Codigo is left out of this query, so only the Email constraint's new name remains to
        // compare.
        Assert.Equal(new[] { "Email UQ_Clientes_Email" }, Column(destination, db, "SELECT COLUMN_NAME, CONSTRAINT_NAME FROM INFORMATION_SCHEMA.CONSTRAINT_COLUMN_USAGE WHERE TABLE_NAME = 'Clientes' AND COLUMN_NAME <> 'Codigo'"));
        Assert.Equal(new[] { "Ana" }, Column(destination, db, "SELECT Nombre FROM Clientes"));
        form.Close();
    }

    [Fact]
    public void AnsweringNoAppliesNothing() {
        string destination = db.Destination();
        var form = Designer(destination);
        // Answering No to the confirmation and then cancelling the next form must leave the
        // destination as it was, so Viejos and Telefono are still there.
        var dialogs = new Dialogs(Dialogs.Ok, Dialogs.Ok, Review(new List<string>(), null, "acceptButton"), Dialogs.Press(DialogResult.No), form2 => Ui.Click(form2, "cancelButton"));
        Ui.Click(form, "btAgregarScriptT");
        dialogs.Done();
        Assert.Equal(new[] { "Clientes", "Viejos" }, Column(destination, db, "SELECT TABLE_NAME FROM INFORMATION_SCHEMA.TABLES ORDER BY TABLE_NAME"));
        Assert.Contains("Telefono", Column(destination, db, "SELECT COLUMN_NAME FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'Clientes'"));
        form.Close();
    }

    [Fact]
    public void ConfirmSavesTheScriptOfTheMarkedDifferences() {
        string destination = db.Destination();
        // A fresh GUID in the name keeps runs from reading each other's script files.
        string file = Path.Combine(Path.GetTempPath(), "gespoint-" + Guid.NewGuid().ToString("N") + ".sql");
        var form = Designer(destination);
        Action<Form> save = dialog => {
            // The exact type check skips combo boxes of derived types, and the first empty one
            // receives the path. The button is matched with its & mnemonic marker removed.
            Ui.All(dialog).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.Text == string.Empty).Text = file;
            Ui.All(dialog).OfType<Button>().First(b => b.Text.Replace("&", string.Empty) == "Save").PerformClick();
        };
        // Productos is unticked and the confirm button is used, so the expected script has no
        // statements for Productos. Unlike the apply test, Viejos stays ticked, which is why its
        // DROP appears.
        var dialogs = new Dialogs(Dialogs.Ok, Dialogs.Ok, Review(new List<string>(), "Productos", "confirmButton"), save, Dialogs.Ok);
        Ui.Click(form, "btAgregarScriptT");
        Assert.Equal("La operación de exportación ha terminado.|Archivo exportado", dialogs.Done()[4]);
        Assert.Equal(new[] {
            "DROP TABLE Viejos",
            "ALTER TABLE [Clientes] DROP CONSTRAINT [UQ_Clientes_Correo]",
            "ALTER TABLE [Clientes] DROP COLUMN Telefono",
            "ALTER TABLE [Clientes] ALTER COLUMN Nombre nvarchar(50) NOT NULL",
            "ALTER TABLE [Clientes] ADD Ciudad varchar(30) NULL",
            "ALTER TABLE [Clientes] ADD CONSTRAINT [DF_Clientes_Ciudad] DEFAULT ('Madrid') FOR [Ciudad]",
            "ALTER TABLE [Clientes] ADD CONSTRAINT [UQ_Clientes_Email] UNIQUE ([Email])" }, File.ReadAllLines(file));
        Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f.GetType().Name == "ProgressForm" && f.Visible);
        // Confirming only writes the file: Viejos is still in the destination afterwards.
        Assert.Contains("Viejos", Column(destination, db, "SELECT TABLE_NAME FROM INFORMATION_SCHEMA.TABLES"));
        File.Delete(file);
        form.Close();
    }

    [Fact]
    public void RunsTheChosenDataProcessesOnTheDestination() {
        // The destination name contains an apostrophe and one procedure name contains a space.
        // Each procedure writes its own tag plus the origin and destination catalog names into
        // Registro, so the rows show what each call received.
        string destination = db.Catalog("Procesos'Destino",
            "CREATE TABLE [Registro] ([Proceso] nvarchar(30) NULL, [Origen] nvarchar(30) NULL, [Destino] nvarchar(30) NULL)",
            "CREATE PROCEDURE [Tablas] @origen varchar(50), @destino varchar(50) AS INSERT INTO [Registro] VALUES ('Tablas', @origen, @destino)",
            "CREATE PROCEDURE [Claves primarias] @origen varchar(50), @destino varchar(50) AS INSERT INTO [Registro] VALUES ('Claves', @origen, @destino)");
        var form = Designer(destination);
        // Cancelling the options form must report that nothing was applied, and it must leave
        // Registro empty.
        using (var dialogs = new Dialogs(options => Ui.Click(options, "cancel_button"), Dialogs.Ok)) {
            Ui.Click(form, "btAgregarScriptD");
            Assert.Equal("No se han aplicado cambios|Aplicar cambios", dialogs.Done()[1]);
        }
        Assert.Empty(Column(destination, db, "SELECT * FROM Registro"));
        // Ticking new_tables and primary_keys is expected to run Tablas and then Claves primarias,
        // each with A2000 and the destination name.
        Action<Form> choose = options => {
            Ui.Field<CheckBox>(options, "new_tables").Checked = true;
            Ui.Field<CheckBox>(options, "primary_keys").Checked = true;
            Ui.Click(options, "ok_button");
        };
        using (var dialogs = new Dialogs(choose, Dialogs.Ok)) {
            Ui.Click(form, "btAgregarScriptD");
            Assert.Equal("Talvidor|Script de Datos Generado", dialogs.Done()[1]);
        }
        Assert.Equal(new[] { "Tablas A2000 " + destination, "Claves A2000 " + destination }, Column(destination, db, "SELECT * FROM Registro"));
        form.Close();
    }

    [Fact]
    public void WarnsWhenACatalogIsMissingOrEmptyOrBothSidesAreTheSameDatabase() {
        // The expected message further on says no tables were found in this catalog.
        string empty = db.Catalog(null);
        var form = Designer("A2000");
        // With no origin catalog selected, reading metadata must warn about the origin before
        // doing anything else.
        Ui.Field<ComboBox>(form, "cbCatalogoOrigenSQL").SelectedIndex = -1;
        using (var dialogs = new Dialogs(Dialogs.Ok)) {
            Ui.Click(form, "btLeerMetadatos");
            Assert.Equal("Mirebex|Especifique catalogo de Origen", dialogs.Done()[0]);
        }
        Ui.Choose(form, "cbCatalogoOrigenSQL", empty);
        // Comparing from the empty catalog must report no tables as the third dialog, and it must
        // not leave a progress window visible.
        using (var dialogs = new Dialogs(Dialogs.Ok, Dialogs.Ok, Dialogs.Ok)) {
            Ui.Click(form, "btAgregarScriptT");
            Assert.Equal("Comparación de bases de datos|No se han encontrado tablas.", dialogs.Done()[2]);
        }
        Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f.GetType().Name == "ProgressForm" && f.Visible);
        form.Close();

        // On a fresh form with nothing chosen, the two read buttons warn about the origin and then
        // the destination. Even after both sides are set to SQL SERVER, compare still warns about
        // the origin catalog.
        form = new DatabaseCompareForm();
        form.Show();
        using (var dialogs = new Dialogs(Dialogs.Ok, Dialogs.Ok, Dialogs.Ok)) {
            Ui.Click(form, "btLeerMetadatos");
            Ui.Click(form, "btGenerarScriptTablas");
            Ui.Choose(form, "cbTipoBDDorigen", "SQL SERVER");
            Ui.Choose(form, "cbTipoBDDdestino", "SQL SERVER");
            Ui.Click(form, "btAgregarScriptT");
            Assert.Equal(new[] { "Mirebex|Especifique catalogo de Origen", "Mirebex|Especifique catalogo de Destino", "Mirebex|Especifique catalogo de Origen" }, dialogs.Done());
        }
        // With ACCESS on both sides, compare is refused as the same database, and that message is
        // expected as the fifth dialog.
        using (var dialogs = new Dialogs(Dialogs.Ok, Dialogs.Ok, Dialogs.Ok, Dialogs.Ok, Dialogs.Ok)) {
            Ui.Choose(form, "cbTipoBDDorigen", "ACCESS");
            Ui.Choose(form, "cbTipoBDDdestino", "ACCESS");
            Ui.Click(form, "btAgregarScriptT");
            Assert.Equal("Talvidor|El  origen y destino no pueden ser la misma base de datos", dialogs.Done()[4]);
        }
        form.Close();
    }
}
