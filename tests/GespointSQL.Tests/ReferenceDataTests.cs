/*
 * Calls ReferenceData's static methods directly, with no form involved. Those methods read the
 * shared local and compare connections of DataSources, so each test first points both connections
 * at the fixture: local at A2000 and compare at a destination catalog. Only then can any call run.
 * The assertions pin down the names, settings, sort orders and change kinds that the queries
 * return for the fixture's tables.
 */
using Xunit;

[Collection("SqlServer")]
public class ReferenceDataTests {
    private readonly SqlServerFixture db;

    public ReferenceDataTests(SqlServerFixture db) {
        this.db = db;
    }

    [Fact]
    public void PublicCallsReturnWhatTheirQueriesFind() {
        string destination = db.Destination();
        // The procedure is created so that LoadProcedureNames has exactly one name to find.
        db.Sql("A2000", "CREATE PROCEDURE [Resumen] AS SELECT COUNT(*) FROM Productos");
        // Passing false for showMessage keeps testConexion from raising a dialog, and passing
        // false for integrated security makes user and password count.
        DataSources.LocalDBInstance().Connect(db.Server, "A2000", SqlServerFixture.User, SqlServerFixture.Password, false, false);
        DataSources.CompareDBInstance().Connect(db.Server, destination, SqlServerFixture.User, SqlServerFixture.Password, false, false);

        ReferenceData.LoadTableNames(true);
        Assert.Equal(new[] { "Clientes", "Productos" }, ReferenceData.TableNames);
        Assert.Equal(new[] { "Codigo", "Descripcion", "Foto", "Precio" }, ReferenceData.ListValues("Productos", DataSources.LocalDBInstance()));
        Assert.Equal("table", ReferenceData.GetSettingValue("Productos"));
        Assert.Equal("BASE TABLE", ReferenceData.GetAlternateSetting("Productos"));
        // A table that does not exist gives an empty string rather than null.
        Assert.Equal(string.Empty, ReferenceData.GetAlternateSetting("Nada"));
        Assert.Equal(3, ReferenceData.GetSortOrder("Productos", "Precio"));
        ReferenceData.LoadProcedureNames();
        Assert.Equal(new[] { "Resumen" }, ReferenceData.ProcedureNames);
        Assert.Equal(2, ReferenceData.GetIntSetting("Productos", true));
        Assert.Equal(1, ReferenceData.GetIntSetting("Clientes", false));
    }

    [Fact]
    public void KindAndOrderFollowTheirRules() {
        DataSources.LocalDBInstance().Connect(db.Server, "A2000", SqlServerFixture.User, SqlServerFixture.Password, false, false);
        DataSources.CompareDBInstance().Connect(db.Server, db.Destination(), SqlServerFixture.User, SqlServerFixture.Password, false, false);
        // These cases fix the mapping for both tables. Nombre in Clientes with true gives Tabla.
        // In Viejos, a destination-only table, Dato gives Columna and Codigo gives VistaSimple.
        // Telefono in Clientes with false, and an unknown column with true, both give NoExiste.
        Assert.Equal(ChangeKind.Tabla, ReferenceData.GetActionKind("Clientes", "Nombre", true));
        Assert.Equal(ChangeKind.Columna, ReferenceData.GetActionKind("Viejos", "Dato", false));
        Assert.Equal(ChangeKind.VistaSimple, ReferenceData.GetActionKind("Viejos", "Codigo", false));
        Assert.Equal(ChangeKind.NoExiste, ReferenceData.GetActionKind("Clientes", "Telefono", false));
        Assert.Equal(ChangeKind.NoExiste, ReferenceData.GetActionKind("Clientes", "Nada", true));
        // An unknown column and an empty table name both fall back to 32767, not to an error.
        Assert.Equal(32767, ReferenceData.GetSortOrder("Productos", "Nada"));
        Assert.Equal(32767, ReferenceData.GetSortOrder(string.Empty, "Precio"));
    }
}
