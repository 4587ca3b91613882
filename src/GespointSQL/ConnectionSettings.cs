/*
 * Holds one SQL Server connection string and checks whether it works. BuildConnectionString turns
 * server, catalog and credentials into a string through SqlConnectionStringBuilder. Connect either
 * builds and tests a string or stores one it is given, and testConexion opens and closes a
 * connection, optionally showing the outcome in a message box. ServerLogin keeps a server and its
 * credentials in static fields for other code to build strings from.
 */
using System;
using System.Data.SqlClient;

public sealed class ConnectionSettings {
    public string ConnectionString = string.Empty;

    public static string BuildConnectionString(string server, string catalog, string user, string password, bool integratedSecurity) {
        SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
        builder.DataSource = server;
        builder.InitialCatalog = catalog;
        builder.IntegratedSecurity = integratedSecurity;
        // With integrated security the user and password are never set, so whatever the caller
        // passes for them is ignored.
        if (!integratedSecurity) {
            builder.UserID = user;
            builder.Password = password;
        }
        return builder.ConnectionString;
    }

    public bool Connect(string server, string catalog, string user, string password, bool integratedSecurity, bool showMessage) {
        ConnectionString = BuildConnectionString(server, catalog, user, password, integratedSecurity);
        return testConexion(showMessage);
    }

    /// <summary>
    /// This overload only stores the string and does not test it, so a bad string surfaces at the
    /// first query instead.
    /// </summary>
    public void Connect(string connectionString) {
        ConnectionString = connectionString;
    }

    /// <summary>
    /// Any exception from opening counts as failure and gives false, whatever its cause.
    /// </summary>
    public bool testConexion(bool showMessage) {
        try {
            using (SqlConnection connection = new SqlConnection(ConnectionString)) {
                connection.Open();
            }
        } catch (Exception ex) {
            if (showMessage) {
                MessageHelper.ShowError(ex.Message, "Probar conexión");
            }
            return false;
        }
        if (showMessage) {
            MessageHelper.ShowInfo("Conexión correcta", "Probar conexión");
        }
        return true;
    }
}

public static class ServerLogin {
    public static string Server;
    public static string User;
    public static string Password;
    public static bool IntegratedSecurity;
}
