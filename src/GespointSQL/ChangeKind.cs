/// <summary>
/// Eleven named kinds, Columna to NoExiste, numbered 0 to 10 by declaration order.
/// </summary>
public enum ChangeKind {
    Columna,
    Tabla,
    ClaveExterna,
    ClavePrimaria,
    Unica,
    Indice,
    Procedimiento,
    Disparador,
    Funcion,
    VistaSimple,
    NoExiste
}
