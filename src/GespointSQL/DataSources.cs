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
        return ConnectionSettings.BuildConnectionString(ConnectionSettings2.PrimaryText, database, ConnectionSettings2.SecondaryText, ConnectionSettings2.TertiaryText, ConnectionSettings2.IsEnabled);
    }

    public static bool ConnectionAvailable() {
        return local.testConexion(false);
    }
}
