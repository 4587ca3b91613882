// Build step: turns src/StringTable.txt (one "id<TAB>text" line per id) into the binary
// resource that StringResources.DecodeString reads.
// Layout: a 4-byte header, a redirect record at each id's position, then one UTF-16 record per text.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

internal static class StringTableBuilder {
    private const int RecordKey = -1413451531;
    private const int Redirect = -2;
    /// <summary>
    /// The index array is this long, so text records, written after it, start at this absolute
    /// offset.
    /// </summary>
    private const int DataStart = 16392;

    /// <summary>
    /// XOR with constants is one-to-one, so distinct ids get distinct offsets; it also maps a
    /// text's offset to its textId.
    /// </summary>
    private static int Position(int id, int seed) {
        return id ^ -380044902 ^ seed ^ 268091767;
    }

    private static void Put(byte[] buffer, int offset, int value) {
        BitConverter.GetBytes(value).CopyTo(buffer, offset);
    }

    private static void Main(string[] args) {
        // Every index position and record key depends on this seed, so changing either constant
        // relocates and re-keys the whole table.
        int seed = 1661684 ^ (int)LicenseGuard.GetLicenseKey();
        Dictionary<string, int> textIds = new Dictionary<string, int>();
        MemoryStream data = new MemoryStream();
        byte[] index = new byte[DataStart];
        Put(index, 0, 19841 | (-5817 << 16));
        // args[0] is the source and args[1] the output; a non-empty line without a tab makes
        // Substring throw, and a repeated id overwrites its earlier record.
        foreach (string line in File.ReadAllLines(args[0], Encoding.UTF8)) {
            if (line.Length == 0) {
                continue;
            }
            int tab = line.IndexOf('\t');
            int id = int.Parse(line.Substring(0, tab));
            string text = line.Substring(tab + 1);
            int textId;
            // Identical texts are written once; every id with that text redirects to the same
            // record.
            if (!textIds.TryGetValue(text, out textId)) {
                int position = DataStart + (int)data.Length;
                byte[] bytes = Encoding.Unicode.GetBytes(text);
                textId = Position(position, seed);
                textIds.Add(text, textId);
                data.Write(BitConverter.GetBytes(bytes.Length ^ position ^ RecordKey ^ seed), 0, 4);
                data.Write(bytes, 0, bytes.Length);
            }
            int at = Position(id, seed);
            int target = textId ^ -(RecordKey ^ seed);
            Put(index, at, Redirect ^ at ^ RecordKey ^ seed);
            // The target goes out in byte order bits 8-15, 24-31, 0-7, 16-23, so 0x11223344 is
            // stored as 33 11 44 22.
            index[at + 4] = (byte)(target >> 8);
            index[at + 5] = (byte)(target >> 24);
            index[at + 6] = (byte)target;
            index[at + 7] = (byte)(target >> 16);
        }
        using (FileStream output = File.Create(args[1])) {
            output.Write(index, 0, index.Length);
            data.WriteTo(output);
        }
    }
}
