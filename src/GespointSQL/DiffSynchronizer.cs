/*
 * Compares the columns of two databases and queues the SQL needed to make the compared database
 * match the reference one, then applies those statements, lets the user pick them in a dialog, or
 * writes them to a script file. CompareSchemas loads INFORMATION_SCHEMA.COLUMNS from both sides
 * into bdRef and bdCom, runs further decoded queries on each side, and walks table lists and
 * column rows in four passes. Each finding produces one or more operation rows through
 * AgregarOperacion and then one difference row through AgregarDiferencia. The shared counter
 * _contador links the two by a common "Codigo", so a choice made on a difference reaches all of
 * its operations. ApplyOperations and ExportScript later read only the rows whose "Marcada" flag
 * is true.
 */
using System;
using System.IO;
using System.Text;
using System.Data;
using System.Windows.Forms;
using GespointSQL;

/// <summary>
/// Holds state between calls: the column snapshots, the difference list and the operation list all
/// live in fields, so CompareSchemas must run before the private helpers are used.
/// </summary>
public sealed class DiffSynchronizer
{
    /// <summary>
    /// Grouping key shared by operations and differences. AgregarOperacion stamps the current value
    /// without changing it, and AgregarDiferencia stamps it and then increments it. Every operation
    /// queued since the last difference therefore gets that next difference's code. For example,
    /// with the counter at 4, three queued operations get Codigo 4, the following difference also
    /// gets 4, and the counter moves to 5. It is not reset between comparisons, but the pairs still
    /// match within a run.
    /// </summary>
    private int _contador = 0;
    /// <summary>
    /// Set only on the dialog path of CompareSchemas, from the form's ConfirmedChanges.
    /// </summary>
    public bool Confirmed = false;

    /// <summary>
    /// Reference-side snapshot of INFORMATION_SCHEMA.COLUMNS, ordered by table and ordinal
    /// position. It is bound to a connection with conexion() inside CompareSchemas and then read by
    /// ExisteColumna and CompararColumna.
    /// </summary>
    private DataQuery bdRef = new DataQuery(string.Empty);
    /// <summary>
    /// Compared-side snapshot, loaded the same way as bdRef.
    /// </summary>
    private DataQuery bdCom = new DataQuery(string.Empty);
    /// <summary>
    /// Difference rows shown to the user. The dataset is reused and cleared at the start of each
    /// comparison.
    /// </summary>
    private DSDiferencias dsDif = new DSDiferencias();
    /// <summary>
    /// Points at the caller's dataset once CompareSchemas assigns it, so AgregarOperacion writes
    /// straight into what the caller passed by ref.
    /// </summary>
    private DSOperacionesSQL dsOper = new DSOperacionesSQL();

    public DiffSynchronizer() { }

    /// <summary>
    /// Returns false when a connection test fails, when no reference tables are found, or when the
    /// dialog is not confirmed. Otherwise it returns true. With visualizador false, every queued
    /// operation is applied at once, because all rows start marked.
    /// </summary>
    public bool CompareSchemas(ConnectionSettings conexRef, ConnectionSettings conexComp, ref DSOperacionesSQL dsSQL, bool visualizador)
    {
        dsSQL.Clear();
        // From this point, operations are added to the caller's dataset, which was just cleared.
        dsOper = dsSQL;
        MessageHelper.ShowProgress(string.Empty, 0, 0, false);
        // Both connections must pass the test before any query runs; otherwise the progress window
        // is hidden and nothing is compared.
        if (!conexRef.testConexion(false) || !conexComp.testConexion(false))
        {
            MessageHelper.HideProgress();
            MessageHelper.ShowError("Compruebe la conexión con la base de datos", "Comparación de bases de datos");
            return false;
        }
        MessageHelper.ShowProgress("Comparando bases de datos...", 0, 0, false);
        dsDif.Clear();
        MessageHelper.ShowProgress("Seleccionado tablas", 0, 0, false);
        bdRef.conexion(conexRef);
        // The result stays in bdRef for the whole comparison. The column filters below and the
        // helper methods depend on it.
        bdRef.doQuery("Select TABLE_NAME, COLUMN_NAME, DATA_TYPE, CHARACTER_MAXIMUM_LENGTH, IS_NULLABLE, COLUMN_DEFAULT, ORDINAL_POSITION From INFORMATION_SCHEMA.COLUMNS Order By TABLE_NAME, ORDINAL_POSITION", true, true);
        string tablaRef, tablaComp, codigo;
        DataQuery bdTablaOri = new DataQuery(conexRef);
        bdTablaOri.doQuery(StringResources.DecodeString(-687921257), true, true);
        // The comparison stops when either reference result is empty. The compared side is not
        // checked this way, so an empty compared database still gets compared.
        if (bdRef.numberOfRows() == 0 || bdTablaOri.numberOfRows() == 0)
        {
            MessageHelper.HideProgress();
            MessageHelper.ShowError("No se han encontrado tablas.", "Comparación de bases de datos");
            return false;
        }
        MessageHelper.ShowProgress("Conectando...", 0, 0, false);
        bdCom.conexion(conexComp);
        bdCom.doQuery("Select TABLE_NAME, COLUMN_NAME, DATA_TYPE, CHARACTER_MAXIMUM_LENGTH, IS_NULLABLE, COLUMN_DEFAULT, ORDINAL_POSITION From INFORMATION_SCHEMA.COLUMNS Order By TABLE_NAME, ORDINAL_POSITION", true, true);
        DataQuery bdTablaComp = new DataQuery(conexComp);
        bdTablaComp.doQuery(StringResources.DecodeString(-687921257), true, true);

        DataQuery bdListaRef = new DataQuery(conexRef);
        DataQuery bdListaComp = new DataQuery(conexComp);
        bdListaComp.doQuery(StringResources.DecodeString(-687917007), true, true);

        DataRow[] filas;
        // First pass: for each table listed on the compared side, the reference column rows are
        // filtered by that table name. When none match, one operation built from a decoded prefix
        // plus the name is queued, followed by a difference that has only the compared-side table
        // filled.
        for (int i = 0; i < bdListaComp.numberOfRows(); i++)
        {
            tablaComp = bdListaComp.getStringById(StringResources.DecodeString(-687916911), i);
            MessageHelper.ShowProgress(StringResources.DecodeString(-687916928) + tablaComp + StringResources.DecodeString(-687916878), i, bdListaComp.numberOfRows(), false);
            // The table name goes straight into the DataTable.Select filter text between two
            // decoded fragments.
            filas = bdRef.getDataTable().Select(StringResources.DecodeString(-687916887) + tablaComp + StringResources.DecodeString(-687920377));
            if (filas.GetLength(0) == 0)
            {
                codigo = StringResources.DecodeString(-687916838) + tablaComp;
                AgregarOperacion(codigo);
                AgregarDiferencia(dsDif, string.Empty, string.Empty, string.Empty, tablaComp, string.Empty, string.Empty, StringResources.DecodeString(-687916852));
            }
        }

        // Second pass: each compared-side row of table, column and detail is looked up in the
        // reference result of the same decoded query. An unmatched row queues one operation and
        // one difference, unless its column value equals one decoded excluded name.
        for (int i = 0; i < bdTablaComp.numberOfRows(); i++)
        {
            string tabla = bdTablaComp.getStringById(StringResources.DecodeString(-687916911), i);
            string campo = bdTablaComp.getStringById(StringResources.DecodeString(-687919405), i);
            string detalle = bdTablaComp.getStringById(StringResources.DecodeString(-687916831), i);
            MessageHelper.ShowProgress(StringResources.DecodeString(-687916777) + tabla + StringResources.DecodeString(-687916749), i, bdTablaComp.numberOfRows(), false);
            DataTable dtOri = bdTablaOri.getDataTable();
            filas = dtOri.Select(StringResources.DecodeString(-687916887) + tabla
                + StringResources.DecodeString(-687919170) + campo
                + StringResources.DecodeString(-687916739) + detalle
                + StringResources.DecodeString(-687920377));
            // The GetLength(0) == 0 test means no reference row matched all three values.
            if (filas.GetLength(0) == 0 && campo != StringResources.DecodeString(-687919283))
            {
                codigo = StringResources.DecodeString(-687916709) + tabla
                    + StringResources.DecodeString(-687916721) + detalle
                    + StringResources.DecodeString(-687916695);
                AgregarOperacion(codigo);
                AgregarDiferencia(dsDif, string.Empty, string.Empty, string.Empty, tabla, campo, string.Empty, StringResources.DecodeString(-687916655));
            }
        }

        bdListaRef.doQuery(StringResources.DecodeString(-687917007), true, true);
        // Third pass, over reference tables. Three checks run for each table: whether the table is
        // missing on the compared side, which compared columns it lacks, and a per-column
        // comparison.
        for (int i = 0; i < bdListaRef.numberOfRows(); i++)
        {
            tablaRef = bdListaRef.getStringById(StringResources.DecodeString(-687916911), i);
            MessageHelper.ShowProgress(StringResources.DecodeString(-687916928) + tablaRef + StringResources.DecodeString(-687916667), i, bdListaRef.numberOfRows(), false);
            // No compared column rows for this reference table means the table is missing there.
            // One operation naming the table twice is queued, plus a difference.
            filas = bdCom.getDataTable().Select(StringResources.DecodeString(-687916887) + tablaRef + StringResources.DecodeString(-687920377));
            if (filas.GetLength(0) == 0)
            {
                codigo = StringResources.DecodeString(-687916615) + tablaRef
                    + StringResources.DecodeString(-687916627) + tablaRef
                    + StringResources.DecodeString(-687916547);
                AgregarOperacion(codigo);
                AgregarDiferencia(dsDif, string.Empty, string.Empty, string.Empty, tablaRef, string.Empty, string.Empty, StringResources.DecodeString(-687916527));
            }
            filas = bdRef.getDataTable().Select(StringResources.DecodeString(-687916887) + tablaRef + StringResources.DecodeString(-687920377));
            // Compared columns are only checked when the reference has rows for the table. Each
            // compared column that is absent from the reference goes to EliminarColumna.
            if (filas.GetLength(0) > 0)
            {
                filas = bdCom.getDataTable().Select(StringResources.DecodeString(-687916887) + tablaRef + StringResources.DecodeString(-687920377));
                for (int j = 0; j < filas.GetLength(0); j++)
                {
                    string campoComp = CheckedValueHelper.ToText(filas[j][StringResources.DecodeString(-687919405)], 0);
                    // ExisteColumna with true searches bdRef, the reference snapshot.
                    if (!ExisteColumna(tablaRef, campoComp, true))
                    {
                        EliminarColumna(tablaRef, campoComp, conexComp);
                        AgregarDiferencia(dsDif, string.Empty, string.Empty, string.Empty, tablaRef, campoComp, string.Empty, StringResources.DecodeString(-687916541));
                    }
                }
            }
            filas = bdRef.getDataTable().Select(StringResources.DecodeString(-687916887) + tablaRef + StringResources.DecodeString(-687920377));
            // Every reference column is passed to CompararColumna, which queues an add or an alter
            // when needed. Its lookup of filasRef[0] is safe here because campoRef comes from
            // these same bdRef rows.
            for (int j = 0; j < filas.GetLength(0); j++)
            {
                string campoRef = CheckedValueHelper.ToText(filas[j][StringResources.DecodeString(-687919405)], 0);
                CompararColumna(tablaRef, campoRef, conexRef, conexComp);
            }
        }

        // Reruns the compared-side decoded query before the fourth pass reads it.
        bdTablaComp.doQuery(StringResources.DecodeString(-687921257), true, true);
        // Fourth pass, the reverse of the second: reference rows of table, column and detail with
        // no exact match on the compared side queue an operation built from the table, detail and
        // column, unless the column equals the excluded name.
        for (int i = 0; i < bdTablaOri.numberOfRows(); i++)
        {
            string tabla = bdTablaOri.getStringById(StringResources.DecodeString(-687916911), i);
            string campo = bdTablaOri.getStringById(StringResources.DecodeString(-687919405), i);
            string detalle = bdTablaOri.getStringById(StringResources.DecodeString(-687916831), i);
            MessageHelper.ShowProgress(StringResources.DecodeString(-687916492) + tabla + StringResources.DecodeString(-687916749), i, bdTablaOri.numberOfRows(), false);
            DataTable dtComp = bdTablaComp.getDataTable();
            filas = dtComp.Select(StringResources.DecodeString(-687916887) + tabla
                + StringResources.DecodeString(-687919170) + campo
                + StringResources.DecodeString(-687916739) + detalle
                + StringResources.DecodeString(-687920377));
            if (filas.GetLength(0) == 0 && campo != StringResources.DecodeString(-687919283))
            {
                codigo = StringResources.DecodeString(-687916709) + tabla
                    + StringResources.DecodeString(-687916459) + detalle
                    + StringResources.DecodeString(-687916468) + campo
                    + StringResources.DecodeString(-687916400);
                AgregarOperacion(codigo);
                AgregarDiferencia(dsDif, string.Empty, string.Empty, string.Empty, tabla, campo, string.Empty, StringResources.DecodeString(-687916285));
            }
        }

        MessageHelper.HideProgress();
        // On the dialog path nothing is executed here. The caller receives the marked operations
        // and can later pass them to ApplyOperations or ExportScript.
        if (visualizador)
        {
            DifferencesForm fd = new DifferencesForm();
            fd.Differences = dsDif;
            fd.ShowDialog();
            Confirmed = fd.ConfirmedChanges;
            fd.Dispose();
            // The dialog result is read from the form object after Dispose.
            if (fd.DialogResult == DialogResult.OK)
            {
                // For each difference, every operation is scanned, and those sharing its Codigo
                // take its Marcada value. Example: if the user unticks the difference with Codigo
                // 7, the drop, alter and default operations queued under code 7 all become
                // unmarked together.
                for (int i = 0; i < dsDif.GetTableCollection()[0].Rows.Count; i++)
                {
                    MessageHelper.ShowProgress("Aplicando cambios...", i, dsDif.GetTableCollection()[0].Rows.Count, false);
                    for (int j = 0; j < dsOper.GetTableCollection()[0].Rows.Count; j++)
                    {
                        if (dsOper.GetTableCollection()[0].Rows[j]["Codigo"].ToString() == dsDif.GetTableCollection()[0].Rows[i]["Codigo"].ToString())
                        {
                            dsOper.GetTableCollection()[0].Rows[j]["Marcada"] = CheckedValueHelper.ToBool(dsDif.GetTableCollection()[0].Rows[i]["Marcada"].ToString());
                        }
                    }
                }
                // This is the same object that was assigned to dsOper at the start, now carrying
                // the updated marks.
                dsSQL = dsOper;
                MessageHelper.HideProgress();
                return true;
            }
            else
            {
                // The caller's dataset still holds all the queued operations, marked as they were
                // created.
                return false;
            }
        }
        // Without the dialog, the whole queue is run against the compared connection.
        ApplyOperations(conexComp, ref dsOper);
        return true;
    }

    /// <summary>
    /// Runs the marked operation texts one at a time on the given connection, in row order. Order
    /// matters: CompararColumna and EliminarColumna queue constraint statements before the column
    /// statement that follows them. Unmarked rows are skipped.
    /// </summary>
    public void ApplyOperations(ConnectionSettings conexRef, ref DSOperacionesSQL DSTrabajoSQL)
    {
        DataQuery bdRefAux = new DataQuery(conexRef);
        for (int j = 0; j < DSTrabajoSQL.GetOperacionesTable().Rows.Count; j++)
        {
            MessageHelper.ShowProgress("Aplicando cambios...", j, DSTrabajoSQL.GetOperacionesTable().Rows.Count, false);
            // The statement text sits in a column whose name is decoded; the same column is
            // written by AgregarOperacion.
            string cod = DSTrabajoSQL.GetTableCollection()[0].Rows[j][StringResources.DecodeString(-687921784)].ToString();
            if (CheckedValueHelper.ToBool(DSTrabajoSQL.GetTableCollection()[0].Rows[j]["Marcada"]))
            {
                bdRefAux.doQuery(cod, false, true);
            }
        }
        MessageHelper.HideProgress();
    }

    /// <summary>
    /// Asks for a .sql file and writes the text of each marked operation on its own line, in row
    /// order. If the save dialog is not confirmed, nothing is written and no message appears.
    /// </summary>
    public void ExportScript(ConnectionSettings conexRef, ref DSOperacionesSQL DSTrabajoSQL)
    {
        string cad;
        SaveFileDialog sfd = new SaveFileDialog();
        sfd.Title = "Select destination file";
        sfd.DefaultExt = "sql";
        sfd.Filter = "SQL files (*.sql)|*.sql";
        sfd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        if (sfd.ShowDialog() != DialogResult.OK)
        {
            return;
        }
        string cuadro = sfd.FileName;
        // The second argument, false, overwrites any existing file instead of appending to it.
        StreamWriter sw = new StreamWriter(cuadro, false, Encoding.Default);
        StringBuilder sb = new StringBuilder();
        for (int j = 0; j < DSTrabajoSQL.GetOperacionesTable().Rows.Count; j++)
        {
            MessageHelper.ShowProgress("Escribiendo archivo...", j, DSTrabajoSQL.GetOperacionesTable().Rows.Count, false);
            cad = DSTrabajoSQL.GetTableCollection()[0].Rows[j][StringResources.DecodeString(-687921784)].ToString();
            if (CheckedValueHelper.ToBool(DSTrabajoSQL.GetTableCollection()[0].Rows[j]["Marcada"]))
            {
                sb.AppendLine(cad);
            }
        }
        sw.Write(sb.ToString());
        sw.Close();
        MessageHelper.HideProgress();
        MessageHelper.ShowInfo("Archivo exportado", "La operación de exportación ha terminado.");
    }

    /// <summary>
    /// Shows OptionsForm and, unless it is cancelled, runs one decoded process with both
    /// connections for each enabled option. The processes run in the fixed order below: tables,
    /// fields, length, nullability, defaults, primary keys, unique constraints, indexes, disabled
    /// records, dependencies, foreign keys. It returns true even when no option was enabled.
    /// </summary>
    public bool ConfirmOptions(ConnectionSettings conexRef, ConnectionSettings conexComp)
    {
        // No connection string is given here, because ejecutarProceso receives both connections as
        // arguments.
        DataQuery bdRefAux = new DataQuery(string.Empty);
        bool tablas = true;
        bool campos = true;
        bool longitud = true;
        bool nulable = true;
        bool defecto = true;
        bool clavePrim = true;
        bool claveUnica = true;
        bool indice = true;
        bool desactivado = true;
        bool dependencias = true;
        bool clavesFK = true;
        OptionsForm options = new OptionsForm();

        // Cancel is the only result treated as a refusal; any other dialog result carries on and
        // reads the options.
        if (options.ShowDialog() == DialogResult.Cancel) {
            MessageHelper.ShowWarning("Aplicar cambios", "No se han aplicado cambios");
            return false;
        }

        tablas = options.NewTablesEnabled;
        campos = options.FieldsEnabled;
        longitud = options.FieldLengthEnabled;
        nulable = options.NullFieldsEnabled;
        defecto = options.DefaultValuesEnabled;
        clavePrim = options.PrimaryKeysEnabled;
        claveUnica = options.UniqueConstraintsEnabled;
        indice = options.IndexesEnabled;
        desactivado = options.DisabledRecordsEnabled;
        dependencias = options.TableDependenciesEnabled;
        clavesFK = options.ForeignKeysEnabled;

        if (tablas == true)
        {
            bdRefAux.ejecutarProceso(StringResources.DecodeString(-687916052), conexRef, conexComp);
        }
        if (campos == true)
        {
            bdRefAux.ejecutarProceso(StringResources.DecodeString(-687916005), conexRef, conexComp);
        }
        if (longitud == true)
        {
            bdRefAux.ejecutarProceso(StringResources.DecodeString(-687916025), conexRef, conexComp);
        }
        if (nulable == true)
        {
            bdRefAux.ejecutarProceso(StringResources.DecodeString(-687915982), conexRef, conexComp);
        }
        if (defecto == true)
        {
            bdRefAux.ejecutarProceso(StringResources.DecodeString(-687916000), conexRef, conexComp);
        }
        if (clavePrim == true)
        {
            bdRefAux.ejecutarProceso(StringResources.DecodeString(-687915947), conexRef, conexComp);
        }
        if (claveUnica == true)
        {
            bdRefAux.ejecutarProceso(StringResources.DecodeString(-687915965), conexRef, conexComp);
        }
        if (indice == true)
        {
            bdRefAux.ejecutarProceso(StringResources.DecodeString(-687915916), conexRef, conexComp);
        }
        if (desactivado == true)
        {
            bdRefAux.ejecutarProceso(StringResources.DecodeString(-687915927), conexRef, conexComp);
        }
        if (dependencias == true)
        {
            bdRefAux.ejecutarProceso(StringResources.DecodeString(-687915874), conexRef, conexComp);
        }
        if (clavesFK == true)
        {
            bdRefAux.ejecutarProceso(StringResources.DecodeString(-687915853), conexRef, conexComp);
        }
        return true;
    }

    //--------------------PRIVADAS---

    private void CompararColumna(string tabla, string campo, ConnectionSettings conexRef, ConnectionSettings conexComp)
    {
        // Compares one reference column with its compared counterpart. A missing column queues an
        // add operation, an optional default operation and a difference. A column whose type,
        // length, nullability or default differs queues constraint operations, an alter operation
        // and default operations, then one difference holding both descriptions. An identical
        // column queues nothing.
        string tipoRef, defectoRef, longitudRef, nuloRef, code;
        string codeDefecto = string.Empty;
        DataTable dtRef = bdRef.getDataTable();
        string tipoComp, defectoComp, longitudComp, nuloComp;
        string descripcionRef;
        string descripcionComp;

        // Requires at least one reference row for the table and column, because only the first row
        // is read.
        DataRow[] filasRef = dtRef.Select(StringResources.DecodeString(-687916887) + tabla
            + StringResources.DecodeString(-687919170) + campo
            + StringResources.DecodeString(-687920377));
        tipoRef = CheckedValueHelper.ToText(filasRef[0][StringResources.DecodeString(-687919144)], 0);
        longitudRef = CheckedValueHelper.ToText(filasRef[0][StringResources.DecodeString(-687915866)], 0);
        nuloRef = CheckedValueHelper.ToText(filasRef[0][StringResources.DecodeString(-687915833)], 0);
        defectoRef = CheckedValueHelper.ToText(filasRef[0][StringResources.DecodeString(-687915783)], 0);
        CheckedValueHelper.ToInt(filasRef[0][StringResources.DecodeString(-687915796)]);
        // Joins type, length, nullability and default with decoded separators into the text shown
        // in the differences dialog.
        descripcionRef = tipoRef + StringResources.DecodeString(-687915771) + longitudRef
            + StringResources.DecodeString(-687915771) + nuloRef
            + StringResources.DecodeString(-687915763) + defectoRef
            + StringResources.DecodeString(-687915724);
        DataQuery bdComp = new DataQuery(conexComp);

        // ExisteColumna with false searches bdCom, the compared snapshot.
        if (!ExisteColumna(tabla, campo, false))
        {
            // A missing column with the excluded decoded name queues nothing and records no
            // difference.
            if (campo != StringResources.DecodeString(-687919283))
            {
                // The add statement is built in three steps: a prefix with table and column, then
                // the type and length from AgregarTipo, then the null clause from AgregarNulo.
                code = StringResources.DecodeString(-687915713) + tabla + StringResources.DecodeString(-687915696) + campo;
                code = AgregarTipo(code, tipoRef, longitudRef);
                code = AgregarNulo(code, nuloRef);
                AgregarOperacion(code);
                // A reference default becomes a second, separate operation naming the table, the
                // column twice and the default value. It shares the same Codigo as the add
                // operation.
                if (defectoRef != string.Empty)
                {
                    code = StringResources.DecodeString(-687915713) + tabla
                        + StringResources.DecodeString(-687915606) + tabla
                        + StringResources.DecodeString(-687915577) + campo
                        + StringResources.DecodeString(-687915569) + defectoRef
                        + StringResources.DecodeString(-687915522) + campo
                        + StringResources.DecodeString(-687916695);
                    AgregarOperacion(code);
                }
                AgregarDiferencia(dsDif, string.Empty, string.Empty, string.Empty, tabla, campo, descripcionRef, StringResources.DecodeString(-687915539));
                return;
            }
        }
        else
        {
            DataTable dtComp = bdCom.getDataTable();
            DataRow[] filasComp = dtComp.Select(StringResources.DecodeString(-687916887) + tabla
                + StringResources.DecodeString(-687919170) + campo
                + StringResources.DecodeString(-687920377));
            tipoComp = CheckedValueHelper.ToText(filasComp[0][StringResources.DecodeString(-687919144)], 0);
            longitudComp = CheckedValueHelper.ToText(filasComp[0][StringResources.DecodeString(-687915866)], 0);
            nuloComp = CheckedValueHelper.ToText(filasComp[0][StringResources.DecodeString(-687915833)], 0);
            defectoComp = CheckedValueHelper.ToText(filasComp[0][StringResources.DecodeString(-687915783)], 0);
            CheckedValueHelper.ToInt(filasComp[0][StringResources.DecodeString(-687915796)]);
            descripcionComp = tipoComp + StringResources.DecodeString(-687915771) + longitudComp
                + StringResources.DecodeString(-687915771) + nuloComp
                + StringResources.DecodeString(-687915763) + defectoComp
                + StringResources.DecodeString(-687915724);
            // These are plain string comparisons of the text read from INFORMATION_SCHEMA. For
            // example, a reference length of "50" against "100" counts as a change, even when the
            // type and nullability are equal.
            if (tipoRef != tipoComp || longitudRef != longitudComp || nuloRef != nuloComp || defectoRef != defectoComp)
            {
                // The constraints are read from the compared connection, and one operation is
                // queued per constraint ahead of the alter statement.
                DataTable restricciones = ObtenerRestricciones(tabla, campo, bdComp.getConexion());
                for (int i = 0; i < restricciones.Rows.Count; i++)
                {
                    AgregarOperacion(StringResources.DecodeString(-687915713) + tabla
                        + StringResources.DecodeString(-687915489)
                        + restricciones.Rows[i][StringResources.DecodeString(-687915465)].ToString());
                }
                code = StringResources.DecodeString(-687915713) + tabla + StringResources.DecodeString(-687915478) + campo;
                code = AgregarTipo(code, tipoRef, longitudRef);
                code = AgregarNulo(code, nuloRef);
                AgregarOperacion(code);
                // Default operations are queued only when the reference column has a default. If
                // the compared column also has one, an operation for it comes first, then the
                // reference default. When the reference has no default, no default operation is
                // queued, even if the compared column has one.
                if (defectoRef != string.Empty)
                {
                    if (defectoComp != string.Empty)
                    {
                        AgregarOperacion(StringResources.DecodeString(-687916709) + tabla
                            + StringResources.DecodeString(-687915455) + tabla
                            + StringResources.DecodeString(-687915577) + campo
                            + StringResources.DecodeString(-687915396));
                    }
                    if (defectoRef != string.Empty)
                    {
                        codeDefecto = StringResources.DecodeString(-687916709) + tabla
                            + StringResources.DecodeString(-687915417) + tabla
                            + StringResources.DecodeString(-687915577) + campo
                            + StringResources.DecodeString(-687915569) + defectoRef
                            + StringResources.DecodeString(-687915522) + campo
                            + StringResources.DecodeString(-687916695);
                        AgregarOperacion(codeDefecto);
                    }
                }
                // This is the only difference row with both sides filled, so the dialog can show
                // the old and new descriptions next to each other.
                AgregarDiferencia(dsDif, tabla, campo, descripcionRef, tabla, campo, descripcionComp, StringResources.DecodeString(-687915389));
            }
        }
    }

    /// <summary>
    /// Appends the type to the statement. Four decoded type names take a size suffix and all others
    /// are appended bare. One of the four gets a fixed decoded suffix in place of the length; the
    /// other three get the length between two decoded fragments. For example, one of those three
    /// with length "50" becomes code + separator + type + opening fragment + "50" + closing
    /// fragment.
    /// </summary>
    private string AgregarTipo(string code, string tipo, string longitud)
    {
        if (tipo == StringResources.DecodeString(-687915684) || tipo == StringResources.DecodeString(-687919118)
            || tipo == StringResources.DecodeString(-687915702) || tipo == StringResources.DecodeString(-687915658))
        {
            if (tipo == StringResources.DecodeString(-687915658))
            {
                code = code + StringResources.DecodeString(-687915771) + tipo + StringResources.DecodeString(-687915674);
            }
            else
            {
                code = code + StringResources.DecodeString(-687915771) + tipo
                    + StringResources.DecodeString(-687915630) + longitud
                    + StringResources.DecodeString(-687915622);
            }
        }
        else
        {
            code = code + StringResources.DecodeString(-687915771) + tipo;
        }
        return code;
    }

    private string AgregarNulo(string code, string nulo)
    {
        // Only an exact match with one decoded value picks the first suffix; any other value,
        // including an empty string, gets the second.
        if (nulo == StringResources.DecodeString(-687915646))
        {
            code += StringResources.DecodeString(-687915636);
        }
        else
        {
            code += StringResources.DecodeString(-687915589);
        }
        return code;
    }

    /// <summary>
    /// Queues one operation for each constraint that ObtenerRestricciones finds on the column, and
    /// then the column statement itself, so ApplyOperations runs the constraint statements first.
    /// All of them share the Codigo of the difference the caller adds next.
    /// </summary>
    private void EliminarColumna(string tabla, string campo, ConnectionSettings conexion)
    {
        string code;
        DataTable restricciones = ObtenerRestricciones(tabla, campo, conexion);
        for (int i = 0; i < restricciones.Rows.Count; i++)
        {
            code = StringResources.DecodeString(-687915713) + tabla
                + StringResources.DecodeString(-687915489)
                + restricciones.Rows[i][StringResources.DecodeString(-687915465)].ToString();
            AgregarOperacion(code);
        }
        code = StringResources.DecodeString(-687915713) + tabla + StringResources.DecodeString(-687915335) + campo;
        AgregarOperacion(code);
    }

    /// <summary>
    /// Returns true when the chosen snapshot has at least one row for the table and column.
    /// Duplicate rows still count as present.
    /// </summary>
    private bool ExisteColumna(string tabla, string campo, bool enReferencia)
    {
        DataRow[] filas;
        string filtro = StringResources.DecodeString(-687916887) + tabla
            + StringResources.DecodeString(-687919170) + campo
            + StringResources.DecodeString(-687920377);
        if (enReferencia)
        {
            filas = bdRef.getDataTable().Select(filtro);
        }
        else
        {
            filas = bdCom.getDataTable().Select(filtro);
        }
        if (filas.GetLength(0) == 0)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Adds one difference row with the given texts, stamps it with the current counter, marks it
    /// as selected by default, and then advances the counter. This closes the group of operations
    /// queued since the previous difference.
    /// </summary>
    private void AgregarDiferencia(DSDiferencias ds, string tablaRef, string campoRef, string descripcionRef, string tablaComp, string campoComp, string descripcionComp, string observacion)
    {
        DataRow fila = ds.GetDiferenciasTable().NewRow();
        fila[StringResources.DecodeString(-687922883)] = tablaRef;
        fila[StringResources.DecodeString(-687922897)] = campoRef;
        fila[StringResources.DecodeString(-687922841)] = descripcionRef;
        fila[StringResources.DecodeString(-687922830)] = tablaComp;
        fila[StringResources.DecodeString(-687922879)] = campoComp;
        fila[StringResources.DecodeString(-687922790)] = descripcionComp;
        fila[StringResources.DecodeString(-687922768)] = observacion;
        fila["Codigo"] = _contador;
        fila["Marcada"] = true;
        ds.GetDiferenciasTable().Rows.Add(fila);
        _contador++;
    }

    private void AgregarOperacion(string codigo)
    {
        DataRow fila = dsOper.GetOperacionesTable().NewRow();
        // The counter is not advanced here, so consecutive operations share a code until
        // AgregarDiferencia runs.
        fila["Codigo"] = _contador;
        fila[StringResources.DecodeString(-687921784)] = codigo;
        // New operations start marked, which is why the non-dialog path applies all of them.
        fila["Marcada"] = true;
        dsOper.GetOperacionesTable().Rows.Add(fila);
    }

    /// <summary>
    /// Runs a decoded query on the given connection, with the table and column names placed
    /// straight into the query text, and returns the resulting rows. Callers read one decoded
    /// column from each row as the name to place in a statement.
    /// </summary>
    private DataTable ObtenerRestricciones(string tabla, string campo, ConnectionSettings conexion)
    {
        DataQuery bdAux = new DataQuery(conexion);
        bdAux.doQuery(StringResources.DecodeString(-687915347) + tabla
            + StringResources.DecodeString(-687915010) + campo
            + StringResources.DecodeString(-687920377), true, true);
        return bdAux.getDataTable();
    }
}
