/*
 * Starts a separate SQL Server-compatible process under dotnet on a free loopback port, with a new
 * temporary data folder and the sa login. The constructor blocks until the process reports it is
 * listening, then seeds catalog A2000. Catalog creates each database through master and runs its
 * statements inside it. Sql opens one connection per call. xUnit builds a single instance for
 * every test in the "SqlServer" collection, and Dispose stops the process and deletes the folder.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Xunit;

// Starts the SQL Server stand-in (stubs/SqlServer) on a free port of this machine with a fresh data folder.
public sealed class SqlServerFixture : IDisposable {
    public const string User = "sa";
    public const string Password = "Clave-2026";
    public readonly string Server;
    private readonly Process process;
    /// <summary>
    /// The GUID in "N" form is 32 hex digits with no dashes, so each fixture gets its own folder
    /// under the temp path.
    /// </summary>
    private readonly string data = Path.Combine(Path.GetTempPath(), "gespoint-" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// Feeds only the generated names: the first Destination is "Destino1", the second "Destino2".
    /// </summary>
    private int catalogs;

    public SqlServerFixture() {
        // Port 0 asks the OS for an unused port. It is read back and the listener is released so
        // the server process can bind it.
        var free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        int port = ((IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();
        // Searches every build output folder below bin. First throws when no SqlServer.dll has
        // been built.
        string dll = Directory.GetFiles(Path.Combine(Ui.RepoRoot, "stubs", "SqlServer", "bin"), "SqlServer.dll", SearchOption.AllDirectories).First();
        // The arguments are, in order: dll, port, data folder, user and password. The paths are
        // quoted because they may contain spaces.
        var start = new ProcessStartInfo("dotnet", "\"" + dll + "\" " + port + " \"" + data + "\" " + User + " " + Password) {
            UseShellExecute = false,
            RedirectStandardOutput = true
        };
        process = Process.Start(start);
        // ReadLine blocks until the process writes its first line, so no connection is tried
        // before the server listens.
        Assert.StartsWith("listening", process.StandardOutput.ReadLine());
        // "host,port" is the SqlClient form for an explicit TCP port.
        Server = "127.0.0.1," + port;
        // The script designer lists the catalogs through its default catalog, A2000: it is the origin here.
        Catalog("A2000",
            "CREATE TABLE [Clientes] ([Codigo] int IDENTITY(1,1) NOT NULL, [Nombre] nvarchar(50) NOT NULL, [Ciudad] varchar(30) NULL, [Email] nvarchar(80) NULL, CONSTRAINT [PK_Clientes] PRIMARY KEY ([Codigo]))",
            "ALTER TABLE [Clientes] ADD CONSTRAINT [DF_Clientes_Ciudad] DEFAULT ('Madrid') FOR [Ciudad]",
            "ALTER TABLE [Clientes] ADD CONSTRAINT [UQ_Clientes_Email] UNIQUE ([Email])",
            "CREATE TABLE [Productos] ([Codigo] int IDENTITY(1,1) NOT NULL, [Descripcion] nvarchar(60) NULL, [Precio] decimal(18, 2) NOT NULL, [Foto] varbinary(100) NULL, CONSTRAINT [PK_Productos] PRIMARY KEY ([Codigo]))",
            "INSERT INTO [Productos] ([Descripcion], [Precio], [Foto]) VALUES ('Silla', 25.5, 0x01FF)",
            "INSERT INTO [Productos] ([Descripcion], [Precio], [Foto]) VALUES ('Mesa', 80, NULL)");
    }

    // A new catalog with a name of its own, made with the given statements.
    public string Catalog(string name, params string[] statements) {
        // A given name is used as is. With null, the prefix ++ makes the first generated number 1.
        name = name ?? "Destino" + ++catalogs;
        // This runs in master because the new catalog does not exist until the statement finishes.
        Sql("master", "CREATE DATABASE [" + name + "]");
        foreach (string statement in statements) {
            // The statements run in order, each on its own connection, so the ALTERs and INSERTs
            // follow the CREATE TABLE they need.
            Sql(name, statement);
        }
        return name;
    }

    // A destination whose differences with A2000 cover every kind the designer finds.
    public string Destination() {
        // Against A2000, Clientes here has a narrower, nullable Nombre, no Ciudad and no default,
        // an extra Telefono, a differently named unique constraint and one row. Productos is
        // missing and Viejos is extra.
        return Catalog(null,
            "CREATE TABLE [Clientes] ([Codigo] int IDENTITY(1,1) NOT NULL, [Nombre] nvarchar(30) NULL, [Email] nvarchar(80) NULL, [Telefono] varchar(20) NULL, CONSTRAINT [PK_Clientes] PRIMARY KEY ([Codigo]), CONSTRAINT [UQ_Clientes_Correo] UNIQUE ([Email]))",
            "INSERT INTO [Clientes] ([Nombre], [Telefono]) VALUES ('Ana', '600')",
            "CREATE TABLE [Viejos] ([Codigo] int IDENTITY(1,1) NOT NULL, [Dato] int NULL, CONSTRAINT [PK_Viejos] PRIMARY KEY ([Codigo]))");
    }

    public DataTable Sql(string catalog, string sql) {
        using (var connection = new SqlConnection("Data Source=" + Server + ";Initial Catalog=" + catalog + ";User ID=" + User + ";Password=" + Password)) {
            var table = new DataTable();
            // Fill opens and closes the connection itself. Statements that return no rows leave an
            // empty table.
            new SqlDataAdapter(sql, connection).Fill(table);
            return table;
        }
    }

    public void Dispose() {
        process.Kill();
        // The fixture waits for the exit so the process no longer holds files in the folder when
        // it is deleted.
        process.WaitForExit();
        Directory.Delete(data, true);
    }
}

/// <summary>
/// Test classes marked [Collection("SqlServer")] share one fixture instance and run one after
/// another.
/// </summary>
[CollectionDefinition("SqlServer")]
public class SqlServerCollection : ICollectionFixture<SqlServerFixture> {
}
