/*
 * Reads schema names, object types, sort orders and settings through DataQuery, from the local
 * instance, the comparison instance or a connection built from an empty string. Each method
 * creates its own DataQuery, runs one query made of encoded fragments joined with caller-supplied
 * names, then reads either the first row or every row. The Load methods fill public static name
 * arrays, and GetActionKind builds a shared type-to-ChangeKind map the first time it needs it.
 */
using System;
using System.Data;
using System.Collections.Generic;

public static class ReferenceData
{
    public static string[] TableNames;
    public static string[] ColumnNames;
    public static string[] ViewNames;
    public static string[] ProcedureNames;

    /// <summary>
    /// Built once by GetActionKind and then reused; two different type strings both map to
    /// ClavePrimaria.
    /// </summary>
    private static Dictionary<string, ChangeKind> tiposPorNombre;

    /// <summary>
    /// Rellena el array con los distintos nombres de las tablas.
    /// </summary>
    public static void LoadTableNames(bool local)
    {
        DataQuery bd = new DataQuery(string.Empty);
        // The query runs on the empty-string connection unless local is set, which switches it to
        // the local instance first.
        if (local)
        {
            bd.conexion(DataSources.LocalDBInstance());
        }
        bd.doQuery(StringResources.DecodeString(-687919601), true, true);
        DataTable dataTable = bd.getDataTable();
        // When no table comes back, TableNames keeps its previous contents, or null if it was
        // never loaded.
        if (dataTable != null)
        {
            // Sized to the row count, so an empty result gives an empty array rather than null.
            TableNames = new string[dataTable.Rows.Count];
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                TableNames[i] = dataTable.Rows[i][StringResources.DecodeString(-687919521)].ToString().Trim();
            }
        }
    }

    public static List<string> ListValues(string tabla, ConnectionSettings conexion)
    {
        DataQuery bd = new DataQuery(conexion);
        // The table name sits between two fixed fragments; the result holds one string per row, in
        // result order, and is empty when there are no rows.
        string consulta = StringResources.DecodeString(-687919544) + tabla + StringResources.DecodeString(-687919436);
        bd.doQuery(consulta, true, true);
        List<string> list = new List<string>();
        for (int i = 0; i < bd.numberOfRows(); i++)
        {
            list.Add(bd.getStringById(StringResources.DecodeString(-687919405), i));
        }
        return list;
    }

    public static string GetSettingValue(string nombre)
    {
        DataQuery bd = new DataQuery(DataSources.LocalDBInstance());
        // Looks the name up in sqlite_master and returns the type of the first match, or an empty
        // string when nothing of that name exists.
        bd.doQuery("select type from sqlite_master where name='" + nombre + "';", true, true);
        if (bd.numberOfRows() > 0)
        {
            return bd.getStringById("type", 0);
        }
        return string.Empty;
    }

    public static string GetAlternateSetting(string nombre)
    {
        DataQuery bd = new DataQuery(DataSources.LocalDBInstance());
        bd.doQuery(StringResources.DecodeString(-687919349) + nombre + StringResources.DecodeString(-687920377), true, true);
        if (bd.numberOfRows() > 0)
        {
            return bd.getStringById(StringResources.DecodeString(-687919267), 0);
        }
        return string.Empty;
    }

    public static ChangeKind GetActionKind(string tabla, string campo, bool local)
    {
        // One special field value is classified as VistaSimple without querying either database.
        if (campo == StringResources.DecodeString(-687919283))
        {
            return ChangeKind.VistaSimple;
        }
        DataQuery bd;
        if (local)
        {
            bd = new DataQuery(DataSources.LocalDBInstance());
        }
        else
        {
            bd = new DataQuery(DataSources.CompareDBInstance());
        }

        string q = StringResources.DecodeString(-687919244) + tabla
            + StringResources.DecodeString(-687919170) + campo
            + StringResources.DecodeString(-687920377);
        bd.doQuery(q, true, true);
        // Reads row 0 without checking the row count; a null type, or a string missing from the
        // map, ends as NoExiste.
        string type = bd.getStringById(StringResources.DecodeString(-687919144), 0);

        if (type != null)
        {
            if (tiposPorNombre == null)
            {
                Dictionary<string, ChangeKind> tipos = new Dictionary<string, ChangeKind>(10);
                tipos.Add(StringResources.DecodeString(-687919160), ChangeKind.Columna);
                tipos.Add(StringResources.DecodeString(-687919118), ChangeKind.Tabla);
                tipos.Add(StringResources.DecodeString(-687919133), ChangeKind.ClaveExterna);
                tipos.Add(StringResources.DecodeString(-687919123), ChangeKind.ClavePrimaria);
                tipos.Add(StringResources.DecodeString(-687923175), ChangeKind.ClavePrimaria);
                tipos.Add(StringResources.DecodeString(-687923193), ChangeKind.Unica);
                tipos.Add(StringResources.DecodeString(-687923149), ChangeKind.Indice);
                tipos.Add(StringResources.DecodeString(-687923140), ChangeKind.Procedimiento);
                tipos.Add(StringResources.DecodeString(-687923159), ChangeKind.Disparador);
                tipos.Add(StringResources.DecodeString(-687923115), ChangeKind.Funcion);
                tiposPorNombre = tipos;
            }
            ChangeKind tipo;
            if (tiposPorNombre.TryGetValue(type, out tipo))
            {
                return tipo;
            }
        }
        return ChangeKind.NoExiste;
    }

    public static int GetSortOrder(string tabla, string campo)
    {
        // Returns 32767 when either name is empty, when no row matches, or when the stored order
        // is not positive; for example a stored 0 or -3 gives 32767, and a stored 5 gives 5.
        if (tabla == string.Empty || campo == string.Empty)
        {
            return 32767;
        }
        DataQuery bd = new DataQuery(DataSources.LocalDBInstance());
        bd.doQuery(StringResources.DecodeString(-687923134) + tabla
            + StringResources.DecodeString(-687923050) + campo
            + StringResources.DecodeString(-687920377), true, true);
        if (bd.numberOfRows() > 0)
        {
            int orden = CheckedValueHelper.ToInt(bd.getStringById(StringResources.DecodeString(-687923059), 0));
            if (orden > 0)
            {
                return orden;
            }
            return 32767;
        }
        return 32767;
    }

    public static void LoadProcedureNames()
    {
        // Leaves ProcedureNames untouched when no connection is available; otherwise it fills the
        // array row by row like LoadTableNames.
        if (!DataSources.ConnectionAvailable())
        {
            return;
        }
        DataQuery bd = new DataQuery(string.Empty);
        bd.doQuery(StringResources.DecodeString(-687923016), true, true);
        DataTable dataTable = bd.getDataTable();
        if (dataTable != null)
        {
            ProcedureNames = new string[dataTable.Rows.Count];
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                ProcedureNames[i] = dataTable.Rows[i][StringResources.DecodeString(-687920774)].ToString().Trim();
            }
        }
    }

    public static int GetIntSetting(string tabla, bool local)
    {
        DataQuery bd;
        if (local)
        {
            bd = new DataQuery(DataSources.LocalDBInstance());
        }
        else
        {
            bd = new DataQuery(DataSources.CompareDBInstance());
        }
        // The table name is appended directly after the fixed prefix, and the integer comes from
        // the first row.
        bd.doQuery(StringResources.DecodeString(-687922997) + tabla, true, true);
        return bd.getIntById(StringResources.DecodeString(-687922922), 0);
    }
}
