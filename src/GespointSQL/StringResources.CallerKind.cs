internal static partial class StringResources {
    /// <summary>
    /// Flags: kinds combine by bitwise OR into one value.
    /// </summary>
    [System.Flags]
    internal enum CallerKind {
        ReflectionInvoke = 1,
        NoCaller = 2,
        ExternalAssembly = 4,
        SameAssembly = 16
    }
}
