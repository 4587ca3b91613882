/*
 * Builds a one-table DataSet at construction: Codigo and Marcada columns, seven string columns and
 * a final auto-increment int column, the last eight named through StringResources.DecodeString.
 * Both getters return the live objects, so callers' edits change this set.
 */
using System.Data;

public sealed class DSDiferencias : DataSet {
    public DSDiferencias() {
        DataTable table = Tables.Add("Diferencias");
        table.Columns.Add("Codigo", typeof(int));
        table.Columns.Add("Marcada", typeof(bool));
        int[] textColumns = { -687922883, -687922897, -687922841, -687922830, -687922879, -687922790, -687922768 };
        foreach (int id in textColumns) {
            table.Columns.Add(StringResources.DecodeString(id), typeof(string));
        }
        table.Columns.Add(StringResources.DecodeString(-687922753), typeof(int)).AutoIncrement = true;
    }

    public DataTable GetDiferenciasTable() {
        return Tables[0];
    }

    public DataTableCollection GetTableCollection() {
        return Tables;
    }
}
