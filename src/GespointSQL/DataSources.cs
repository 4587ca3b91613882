/// <summary>
/// Holds the two process-wide ConnectionSettings, local and compare, which every caller shares. It
/// also builds catalog strings from ServerLogin's static fields and tests the local connection
/// without messages.
/// </summary>
public static class DataSources {
    private static ConnectionSettings local = new ConnectionSettings();
    private static ConnectionSettings compare = new ConnectionSettings();

    public static ConnectionSettings LocalDBInstance() {
        return local;
    }

    public static ConnectionSettings CompareDBInstance() {
        return compare;
    }

    public static string DatabaseConnectionString(string database) {
        return ConnectionSettings.BuildConnectionString(ServerLogin.Server, database, ServerLogin.User, ServerLogin.Password, ServerLogin.IntegratedSecurity);
    }

    public static bool ConnectionAvailable() {
        return local.testConexion(false);
    }
}
