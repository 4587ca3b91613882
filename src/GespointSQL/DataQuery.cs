/*
 * Runs SQL against the string held by a ConnectionSettings and keeps only the outcome of the
 * latest call. doQuery either fills a DataTable for SQL that returns rows or just executes it, and
 * it records a failure in a flag instead of throwing. The getters then read that table, so callers
 * check hasError after each doQuery: a failed call or a non-query call leaves the table null, and
 * numberOfRows then gives 0. ejecutarProceso switches to the destination settings and runs a
 * stored procedure with both catalog names as parameters.
 */
using System;
using System.Data;
using System.Data.SqlClient;

public sealed class DataQuery {
    private ConnectionSettings settings;
    private DataTable table;
    private bool error;

    public DataQuery(string connectionString) {
        settings = new ConnectionSettings();
        // An empty string falls back to the local shared settings, whose string is read once here;
        // later Connect calls on LocalDBInstance do not reach this object.
        settings.Connect(connectionString == string.Empty ? DataSources.LocalDBInstance().ConnectionString : connectionString);
    }

    public DataQuery(ConnectionSettings settings) {
        this.settings = settings;
    }

    public void doQuery(string sql, bool returnsRows, bool showErrors, params SqlParameter[] parameters) {
        // Both are reset first, so a failing call never leaves the previous call's rows or error
        // state behind.
        table = null;
        error = false;
        try {
            using (SqlConnection connection = new SqlConnection(settings.ConnectionString)) {
                SqlCommand command = new SqlCommand(sql, connection);
                command.Parameters.AddRange(parameters);
                connection.Open();
                if (returnsRows) {
                    DataTable result = new DataTable();
                    new SqlDataAdapter(command).Fill(result);
                    table = result;
                } else {
                    command.ExecuteNonQuery();
                }
            }
        } catch (Exception ex) {
            error = true;
            if (showErrors) {
                MessageHelper.ShowError(ex.Message, "Error");
            }
        }
    }

    public DataTable getDataTable() {
        return table;
    }

    public int numberOfRows() {
        return table == null ? 0 : table.Rows.Count;
    }

    public string getStringById(string column, int row) {
        // A row at or past the count gives null, and so does every row when the last call produced
        // no table.
        if (row >= numberOfRows()) {
            return null;
        }
        return CheckedValueHelper.ToText(table.Rows[row][column], 0);
    }

    public int getIntById(string column, int row) {
        return CheckedValueHelper.ToInt(getStringById(column, row));
    }

    public void conexion(ConnectionSettings settings) {
        this.settings = settings;
    }

    public ConnectionSettings getConexion() {
        return settings;
    }

    public bool hasError() {
        return error;
    }

    public void ejecutarProceso(string proceso, ConnectionSettings origen, ConnectionSettings destino) {
        // The destination replaces the held settings for good, so any later doQuery on this object
        // also goes to the destination.
        settings = destino;
        string catalogoOrigen = new SqlConnectionStringBuilder(origen.ConnectionString).InitialCatalog;
        string catalogoDestino = new SqlConnectionStringBuilder(destino.ConnectionString).InitialCatalog;
        // Closing brackets in the name are doubled so the name stays one bracketed identifier: a]b
        // becomes [a]]b]. Catalog names go in as parameters rather than as text.
        doQuery("EXEC [" + proceso.Replace("]", "]]") + "] @origen, @destino", false, true, new SqlParameter("@origen", catalogoOrigen), new SqlParameter("@destino", catalogoDestino));
    }
}
