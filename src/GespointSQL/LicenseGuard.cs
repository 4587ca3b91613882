// Not a licence check: it only supplies the seed that the string table (StringTable.txt) is laid out with.
internal static class LicenseGuard {
    internal static long GetLicenseKey() {
        return 809786871;
    }
}
