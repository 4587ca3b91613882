/// <summary>
/// XORs data in place with the key cycled; null or empty key returns data unchanged.
/// </summary>
internal static class XorDecoder {
    internal static byte[] Decode(byte[] key, byte[] data) {
        if (key == null || key.Length == 0) {
            return data;
        }
        for (int i = 0; i < data.Length; i++) {
            data[i] ^= key[i % key.Length];
        }
        return data;
    }
}
