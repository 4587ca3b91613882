/*
 * Same pattern with one table: an int Codigo, a string column named through DecodeString and a
 * bool Marcada; the getters hand out that table and the live collection.
 */
using System.Data;

public sealed class DSOperacionesSQL : DataSet {
    public DSOperacionesSQL() {
        DataTable table = Tables.Add("OperacionesSQL");
        table.Columns.Add("Codigo", typeof(int));
        table.Columns.Add(StringResources.DecodeString(-687921784), typeof(string));
        table.Columns.Add("Marcada", typeof(bool));
    }

    public DataTable GetOperacionesTable() {
        return Tables[0];
    }

    public DataTableCollection GetTableCollection() {
        return Tables;
    }
}
