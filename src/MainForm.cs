internal static partial class StringResources {
    private static StringResources.ResourceStreamReader reader;
    private static short fixedKeyLength;
    private static byte[] sharedKey;
    private static StringResources.StringCache cache;
    private static int seed;
    private static StringResources.CallerKind callerKind;
    private static byte[] publicKeyToken;
    private static int initialSeed;
    private static int state;
    /// <summary>
    /// Kept out of line because the stack walk below reads the frame that triggered type
    /// initialization; inlining would change which frame that is.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static StringResources() {
        int baseValue = 2126206364;
        int seedValue;
        System.Diagnostics.StackTrace trace;
        System.Reflection.MethodBase method;
        int depth;
        int offset = -1924749471 ^ baseValue;
        cache = new StringResources.StringCache(1924745889 - baseValue - offset);
        depth = 1;
        trace = new System.Diagnostics.StackTrace(depth, false);
        depth--;
        System.Type callerType;
        System.Diagnostics.StackFrame frame = trace.GetFrame(depth);
        seedValue = ~-(-~-~~-(-~~(-572723294 ^ baseValue ^ offset))) ^ -~-~~-(-~~(2056018308 + baseValue + offset));
        method = frame == null ? null : frame.GetMethod();
        if (frame != null) {
            seedValue ^= ~-~-~-(-~~-~(-1653382499 - baseValue ^ offset));
        }
        callerType = method == null ? null : method.DeclaringType;
        // The declaring type of the calling method (RuntimeMethodHandle, none, another assembly,
        // or this assembly) alters initialSeed and sets a callerKind flag. Both feed into how
        // DecodeString locates and decodes entries, so results depend on how this type was first
        // reached.
        if (callerType == typeof(System.RuntimeMethodHandle)) {
            seedValue ^= (1924744630 ^ baseValue) + offset + depth;
            callerKind = StringResources.CallerKind.ReflectionInvoke | callerKind;
        } else if (callerType == null) {
            seedValue ^= ~-~-(-~~-~(-1967262890 - baseValue ^ offset));
            callerKind |= StringResources.CallerKind.NoCaller;
        } else if (callerType.Assembly != typeof(StringResources).Assembly) {
            seedValue ^= baseValue + -1603465142 - offset;
            callerKind = StringResources.CallerKind.ExternalAssembly | callerKind;
        } else {
            seedValue ^= ~-(-~~-~-(-~~(-1967323975 - baseValue + offset))) - depth;
            callerKind = StringResources.CallerKind.SameAssembly | callerKind;
        }
        initialSeed = seedValue + initialSeed;
    }
    /// <summary>
    /// Unpacks a simple LZ format into target until target is full. Each flag byte governs the next
    /// eight items, lowest bit first: a clear bit copies one literal byte, a set bit reads a
    /// two-byte back-reference. Example: bytes 0x0C 0x05 give count (0x0C &gt;&gt; 2) + 3 = 6 and
    /// distance 0x0C05 &amp; 1023 = 5, so 6 bytes are copied starting 5 bytes back. A distance
    /// reaching before the start of target stops decoding and leaves the rest zero.
    /// </summary>
    private static void Decompress(byte[] source, int offset, byte[] target) {
        int written = 0;
        int flags = 0;
        int bit = 128;
        int length = target.Length;
        while (written < length) {
            if ((bit = bit << 1) == 256) {
                bit = 1;
                flags = source[offset++];
            }
            if ((flags & bit) != 0) {
                int count = (source[offset] >> 2) + 3;
                int distance = (source[offset] << 8 | source[offset + 1]) & 1023;
                offset += 2;
                int from = written - distance;
                if (from < 0) {
                    return;
                }
                // Copying one byte at a time lets a run overlap its own output when count exceeds
                // distance.
                while (--count >= 0 && written < length) {
                    target[written++] = target[from++];
                }
            } else {
                target[written++] = source[offset++];
            }
        }
    }
    /// <summary>
    /// Kept out of line for the same reason as the static constructor: the stack frame it inspects
    /// must be the direct caller.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string DecodeString(int id) {
        byte[] plain, decoded;
        System.Reflection.MethodBase method;
        int depth;
        bool compressed;
        int index;
        byte[] key;
        System.Reflection.Assembly assembly;
        int k1 = -311357047;
        string result;
        short keyLength;
        byte[] redirect;
        bool noCache;
        System.Diagnostics.StackFrame frame;
        int i, seedValue;
        char[] chars;
        System.Text.StringBuilder builder;
        int k2 = 1475257765 - k1;
        int position, number;
        System.IO.Stream stream;
        short headerLength;
        System.Type callerType;
        StringResources.StringCache lockObject;
        // One lock around the whole lookup, because the reader's stream position and the static
        // key and seed fields are shared across calls. The lock object is captured so Exit
        // releases the same instance.
        System.Threading.Monitor.Enter(lockObject = cache);
        try {
            bool ascii;
            int j;
            System.Reflection.AssemblyName assemblyName;
            int pair;
            bool suspicious;
            int flags;
            byte mask;
            int plainLength, check;
            // Loops only to follow redirect entries; each pass checks the cache first for the
            // current id.
            while (true) {
                result = cache.Lookup(id);
                if (result != null) {
                    return result;
                }
                System.Diagnostics.StackTrace trace;
                char[] fallback;
                // First call, or first call after the stream was released: opens the embedded
                // resource and reads the header.
                if (reader == null) {
                    assembly = System.Reflection.Assembly.GetExecutingAssembly();
                    System.Reflection.Assembly calling;
                    state |= -1473647395 + k1 + k2;
                    System.Reflection.Assembly resourceAssembly = assembly;
                    builder = new System.Text.StringBuilder();
                    pair = 938132903 - k1 ^ k2;
                    builder.Append((char)(pair >> 16)).Append((char)pair);
                    pair = k1 + -1660116323 - k2;
                    builder.Append((char)pair).Append((char)(pair >> 16));
                    pair = 938198430 - k1 ^ k2;
                    builder.Append((char)pair).Append((char)(pair >> 16));
                    pair = (1492294253 ^ k1) + k2;
                    builder.Append((char)(pair >> 16)).Append((char)pair);
                    pair = -1660050796 + k1 - k2;
                    builder.Append((char)(pair >> 16)).Append((char)pair);
                    pair = -2029214316 ^ k1 ^ k2;
                    builder.Append((char)pair);
                    stream = resourceAssembly.GetManifestResourceStream(builder.ToString());
                    depth = 1;
                    trace = new System.Diagnostics.StackTrace(depth, false);
                    state ^= k1 + 2097978329 - k2 | depth;
                    depth--;
                    frame = trace.GetFrame(depth);
                    method = frame == null ? null : frame.GetMethod();
                    state ^= depth + (-2029222635 ^ k1 ^ k2);
                    callerType = method == null ? null : method.DeclaringType;
                    if (frame == null) {
                        state ^= -2097752544 - k1 + k2;
                    }
                    suspicious = callerType == typeof(System.RuntimeMethodHandle);
                    state ^= 2097972019 + k1 ^ k2;
                    if (!suspicious) {
                        suspicious = callerType == null;
                        if (suspicious) {
                            state ^= 1475477048 - k1 - k2;
                        }
                    }
                    if (suspicious == (trace != null)) {
                        state = 32 ^ state;
                    }
                    state ^= (2029229251 ^ k1) + k2 | 1 + depth;
                    reader = new StringResources.ResourceStreamReader(stream);
                    headerLength = (short)(reader.ReadInt16() ^ (short)~-~-~-(-~~-~(-2097989648 - k1 ^ k2)));
                    // A zero header length means each entry carries its own key, either of
                    // fixedKeyLength bytes or, when that is -1, of a length stored before the key.
                    // Otherwise one shared key of headerLength bytes serves every entry.
                    if (headerLength == 0) {
                        fixedKeyLength = (short)(reader.ReadInt16() ^ (short)(-~-~~-~-~-~((-2029208742 ^ k1) - k2)));
                    } else {
                        sharedKey = reader.ReadBytes(headerLength);
                    }
                    calling = assembly;
                    try {
                        assemblyName = calling.GetName();
                    } catch {
                        assemblyName = new System.Reflection.AssemblyName(calling.FullName);
                    }
                    publicKeyToken = assemblyName.GetPublicKeyToken();
                    // An empty token is treated as no token, so the extra byte mask further down
                    // depends only on state.
                    if (publicKeyToken != null && publicKeyToken.Length == 0) {
                        publicKeyToken = null;
                    }
                    // initialSeed is consumed once and zeroed; the license key is mixed into the
                    // seed, so entry positions depend on it.
                    seedValue = initialSeed;
                    initialSeed = 0;
                    long licenseKey = LicenseGuard.GetLicenseKey();
                    seedValue ^= (int)licenseKey;
                    seedValue ^= -1873352949 + k1 ^ k2;
                    seedValue ^= (1117387549 ^ k1) + k2;
                    seedValue ^= ~-~-(-~~-~(k1 + -630488417 - k2));
                    state = state & (1391688951 - k1 ^ k2) ^ 2097978647 + k1 - k2;
                    seed = seedValue;
                    if (((int)callerKind & -~~-~-~-~(-2097971878 - k1 + k2)) == 0) {
                        state = -2029244881 ^ k1 ^ k2;
                    }
                } else {
                    seedValue = seed;
                }
                // When the checks above leave state at this value, a fixed three-character string
                // is returned and the resource is not read.
                if (state == 1475301727 - k1 - k2) {
                    fallback = new char[3];
                    fallback[0] = (char)(2097971899 + k1 ^ k2);
                    fallback[1] = '0';
                    fallback[2] = (char)((k1 ^ 2029223349) + k2);
                    result = new string(fallback);
                    return result;
                }
                // The stream offset is derived from id and the seed, not used directly, so ids are
                // only meaningful with the same seed.
                position = id ^ k1 + 1717926957 - k2 ^ seedValue;
                position ^= -1997126430 ^ k1 ^ k2;
                reader.GetStream().Position = position;
                if (sharedKey != null) {
                    key = sharedKey;
                } else {
                    if (fixedKeyLength == -1) {
                        keyLength = (short)(reader.ReadInt16() ^ 1475285068 - k1 - k2 ^ position);
                    } else {
                        keyLength = fixedKeyLength;
                    }
                    if (keyLength == 0) {
                        key = null;
                    } else {
                        key = reader.ReadBytes(keyLength);
                        // Per-entry keys are XORed with the seed byte by byte, cycling through its
                        // four bytes from low to high.
                        for (i = 0; i != key.Length; i = 1 + i) {
                            key[i] ^= (byte)(seed >> ((i & 3) << 3));
                        }
                    }
                }
                flags = reader.ReadInt32() ^ position ^ ~-~-(-~~-~-~(k1 + 1355876754 ^ k2)) ^ seedValue;
                // Any value other than the redirect marker ends the loop and is taken as the
                // entry's length and flag bits.
                if (flags != (k1 ^ 2029222507 | k2)) {
                    break;
                }
                redirect = reader.ReadBytes(4);
                id = 1406258000 + k1 + k2 ^ seedValue;
                // Redirect target assembled in byte order 1,3,0,2 from high to low. Example: bytes
                // 01 02 03 04 give 0x02040103 before the XOR.
                id = (redirect[2] | redirect[3] << 16 | redirect[0] << 8 | redirect[1] << 24) ^ -id;
            }
            ascii = (flags & (k1 ^ -1492351595 ^ k2)) != 0;
            compressed = (flags & k1 + -401515941 + k2) != 0;
            noCache = (flags & -672225883 - k1 - k2) != 0;
            // After masking, flags holds the payload length in bytes.
            flags &= -1206822310 + k1 + k2;
            decoded = XorDecoder.Decode(key, reader.ReadBytes(flags));
            // The token mask applies only when token presence and this state comparison disagree;
            // each token byte is rotated left by 3 before use, cycling through the first eight
            // bytes.
            if ((publicKeyToken != null) != (state != 1476865579 - k1 - k2)) {
                for (j = 0; j < flags; j++) {
                    mask = publicKeyToken[j & 7];
                    mask = (byte)(mask << 3 | mask >> 5);
                    decoded[j] = (byte)(decoded[j] ^ mask);
                }
            }
            check = state - 12;
            if (!compressed) {
                plainLength = flags;
                plain = decoded;
            } else {
                // Compressed payloads start with the uncompressed length in byte order 1,0,3,2
                // from high to low. Example: 00 00 2A 00 gives 42. Decompression then starts at
                // offset 4.
                plainLength = decoded[2] | decoded[0] << 16 | decoded[3] << 8 | decoded[1] << 24;
                plain = new byte[plainLength];
                Decompress(decoded, 4, plain);
            }
            // The ASCII form widens each byte to one char; otherwise the bytes are read as UTF-16
            // little-endian.
            if (ascii && check == (k1 ^ -2028728849 ^ k2)) {
                chars = new char[plainLength];
                for (index = 0; index < plainLength; index++) {
                    chars[index] = (char)plain[index];
                }
                result = new string(chars);
            } else {
                result = System.Text.Encoding.Unicode.GetString(plain, 0, plain.Length);
            }
            check += k1 + -1475257638 + k2 + (check & 3) << 5;
            // If check did not come out at its expected value, the decoded text is replaced with a
            // formatted number, so state must keep its expected value through every earlier step.
            if (check != (-2014888641 ^ k1) - k2) {
                number = flags + id ^ (k1 + 2097335515 ^ k2) ^ check & 1475259058 - k1 - k2;
                builder = new System.Text.StringBuilder();
                pair = 2097971899 + k1 ^ k2;
                builder.Append((char)(byte)pair);
                result = number.ToString(builder.ToString());
            }
            // Entries flagged noCache are decoded again on every call. Cached results are stored
            // under the final id after any redirect, so a redirecting id always repeats the
            // redirect read.
            if (!noCache) {
                result = string.Intern(result);
                cache.Store(id, result);
                // At this count the stream and key material are released; reader being null makes
                // the next cache miss reopen the resource.
                if (cache.GetCount() == 1475258285 - k1 - k2) {
                    reader.CloseStream();
                    reader = null;
                    publicKeyToken = null;
                    sharedKey = null;
                }
            }
            return result;
        } finally {
            System.Threading.Monitor.Exit(lockObject);
        }
    }
    [System.Reflection.DefaultMember("Item")]
    internal sealed class StringCache {
        private StringResources.StringCache.CacheEntry[] entries;
        private int count;
        public StringCache() {
            entries = new StringResources.StringCache.CacheEntry[16];
        }
        public StringCache(int capacity) {
            int size = 16;
            // Room for twice the requested capacity, rounded up to a power of two, minimum 16.
            // Example: 5 becomes 10, giving 16; 20 becomes 40, giving 64. If shifting overflows to
            // negative, 16 is used instead.
            capacity <<= 1;
            for (; size < capacity && size > 0; size <<= 1) {
            }
            if (size < 0) {
                size = 16;
            }
            entries = new StringResources.StringCache.CacheEntry[size];
        }
        public int GetCount() {
            return count;
        }
        private void Grow() {
            StringResources.StringCache.CacheEntry[] oldEntries = entries;
            int oldSize = oldEntries.Length;
            int newSize = oldSize * 2;
            // If doubling overflows, the table is left as it is.
            if (newSize <= 0) {
                return;
            }
            StringResources.StringCache.CacheEntry[] newEntries = new StringResources.StringCache.CacheEntry[newSize];
            int newCount = 0;
            for (int i = 0; i < oldSize; i++) {
                string value = oldEntries[i].Value;
                if (value != null) {
                    int key = oldEntries[i].Key;
                    int slot = key & newSize - 1;
                    while (true) {
                        if (newEntries[slot].Value == null) {
                            newEntries[slot].Value = value;
                            newEntries[slot].Key = key;
                            newCount++;
                            break;
                        }
                        slot++;
                        if (slot >= newSize) {
                            slot = 0;
                        }
                    }
                }
            }
            entries = newEntries;
            count = newCount;
        }
        public string Lookup(int key) {
            StringResources.StringCache.CacheEntry[] table = entries;
            int size = table.Length;
            int slot = key & size - 1;
            string value = null;
            // Ends because Store keeps the table at most half full, so an empty slot is always
            // reached. An empty slot's default key of 0 also matches key 0 and returns null, the
            // same as a miss.
            while (true) {
                if (table[slot].Key == key) {
                    value = table[slot].Value;
                    break;
                }
                if (table[slot].Value == null) {
                    break;
                }
                slot++;
                if (slot >= size) {
                    slot = 0;
                }
            }
            return value;
        }
        public void Store(int key, string value) {
            StringResources.StringCache.CacheEntry[] table = entries;
            int size = table.Length;
            int limit = size >> 1;
            int slot = key & size - 1;
            while (true) {
                int existingKey = table[slot].Key;
                bool empty = table[slot].Value == null;
                // An existing key has its value replaced without changing count; only a new key
                // can trigger growth past half the table.
                if (existingKey == key || empty) {
                    table[slot].Value = value;
                    if (empty) {
                        table[slot].Key = key;
                        count++;
                        if (count > limit) {
                            Grow();
                        }
                    }
                    return;
                }
                slot++;
                if (slot >= size) {
                    slot = 0;
                }
            }
        }
        internal struct CacheEntry {
            public int Key;
            public string Value;
        }
    }
    private sealed class ResourceStreamReader {
        private System.IO.Stream stream;
        private byte[] buffer;
        public ResourceStreamReader(System.IO.Stream stream) {
            this.stream = stream;
            buffer = new byte[4];
        }
        public System.IO.Stream GetStream() {
            return stream;
        }
        /// <summary>
        /// Little-endian: bytes 0x34 0x12 read as 0x1234.
        /// </summary>
        public short ReadInt16() {
            Fill(2);
            return (short)(buffer[0] | buffer[1] << 8);
        }
        public int ReadInt32() {
            Fill(4);
            return buffer[0] | buffer[1] << 8 | buffer[2] << 16 | buffer[3] << 24;
        }
        private void ThrowEndOfStream() {
            throw new System.IO.EndOfStreamException();
        }
        private void Fill(int length) {
            int total = 0;
            int read = 0;
            if (length == 1) {
                read = stream.ReadByte();
                if (read == -1) {
                    ThrowEndOfStream();
                }
                buffer[0] = (byte)read;
                return;
            }
            do {
                // Stream.Read may return fewer bytes than asked, so it is repeated; a return of 0
                // means the stream ended and throws.
                read = stream.Read(buffer, total, length - total);
                if (read == 0) {
                    ThrowEndOfStream();
                }
                total += read;
            } while (total < length);
        }
        /// <summary>
        /// The reader cannot be used after this; DecodeString drops its reference right away.
        /// </summary>
        public void CloseStream() {
            System.IO.Stream current = stream;
            stream = null;
            if (current != null) {
                current.Close();
            }
            buffer = null;
        }
        /// <summary>
        /// Unlike Fill, a short stream does not throw here; the returned array is trimmed to the
        /// bytes actually read and may be shorter than count.
        /// </summary>
        public byte[] ReadBytes(int count) {
            if (count < 0) {
                throw new System.ArgumentOutOfRangeException();
            }
            byte[] data = new byte[count];
            int total = 0;
            do {
                int read = stream.Read(data, total, count);
                if (read == 0) {
                    break;
                }
                total += read;
                count -= read;
            } while (count > 0);
            if (total != data.Length) {
                byte[] trimmed = new byte[total];
                System.Buffer.BlockCopy(data, 0, trimmed, 0, total);
                data = trimmed;
            }
            return data;
        }
    }
}
internal sealed class ProgressForm : System.Windows.Forms.Form {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label statusLabel;
    private System.Windows.Forms.PictureBox iconPicture;
    private System.Windows.Forms.ProgressBar progressBar;
    private System.Windows.Forms.Button closeButton;
    private System.Windows.Forms.Panel borderPanel;
    private System.Windows.Forms.Panel titlePanel;
    private System.Windows.Forms.Button minimizeButton;
    private bool dismissed;
    private bool dragging;
    private System.Drawing.Point dragOrigin = System.Drawing.Point.Empty;
    public ProgressForm() {
        InitializeComponent();
        Load += new System.EventHandler(ProgressForm_Load);
        this.VisibleChanged += new System.EventHandler(ProgressForm_VisibleChanged);
        titlePanel.MouseDown += new System.Windows.Forms.MouseEventHandler(TitlePanel_MouseDown);
        titlePanel.MouseMove += new System.Windows.Forms.MouseEventHandler(TitlePanel_MouseMove);
        titlePanel.MouseUp += new System.Windows.Forms.MouseEventHandler(TitlePanel_MouseUp);
    }
    /// <summary>
    /// Shows the form immediately and without blocking; Shown brings it to the front once it first
    /// appears.
    /// </summary>
    public ProgressForm(string status) : this() {
        SetStatus(status);
        Shown += new System.EventHandler(ProgressForm_Shown);
        base.Show();
    }
    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    private void InitializeComponent() {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgressForm));
        statusLabel = new System.Windows.Forms.Label();
        iconPicture = new System.Windows.Forms.PictureBox();
        progressBar = new System.Windows.Forms.ProgressBar();
        closeButton = new System.Windows.Forms.Button();
        borderPanel = new System.Windows.Forms.Panel();
        titlePanel = new System.Windows.Forms.Panel();
        minimizeButton = new System.Windows.Forms.Button();
        ((System.ComponentModel.ISupportInitialize)iconPicture).BeginInit();
        borderPanel.SuspendLayout();
        titlePanel.SuspendLayout();
        this.SuspendLayout();
        statusLabel.Font = new System.Drawing.Font(StringResources.DecodeString(-687928044), 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
        statusLabel.Location = new System.Drawing.Point(79, 36);
        statusLabel.Name = StringResources.DecodeString(-687928015);
        statusLabel.Size = new System.Drawing.Size(332, 34);
        statusLabel.TabIndex = 0;
        statusLabel.Text = StringResources.DecodeString(-687928032);
        iconPicture.Image = (System.Drawing.Image)resources.GetObject(StringResources.DecodeString(-687927980));
        iconPicture.Location = new System.Drawing.Point(21, 25);
        iconPicture.Name = StringResources.DecodeString(-687927951);
        iconPicture.Size = new System.Drawing.Size(52, 45);
        iconPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
        iconPicture.TabIndex = 1;
        iconPicture.TabStop = false;
        progressBar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        progressBar.Location = new System.Drawing.Point(29, 73);
        progressBar.Maximum = 0;
        progressBar.Name = StringResources.DecodeString(-687927964);
        progressBar.Size = new System.Drawing.Size(301, 25);
        progressBar.TabIndex = 2;
        closeButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        closeButton.Enabled = false;
        closeButton.Location = new System.Drawing.Point(336, 73);
        closeButton.Name = StringResources.DecodeString(-687929172);
        closeButton.Size = new System.Drawing.Size(75, 25);
        closeButton.TabIndex = 0;
        closeButton.Text = StringResources.DecodeString(-687929122);
        closeButton.UseVisualStyleBackColor = false;
        closeButton.Click += new System.EventHandler(CloseButton_Click);
        borderPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        borderPanel.Controls.Add(titlePanel);
        borderPanel.Controls.Add(statusLabel);
        borderPanel.Controls.Add(iconPicture);
        borderPanel.Controls.Add(progressBar);
        borderPanel.Controls.Add(closeButton);
        borderPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        borderPanel.Location = new System.Drawing.Point(0, 0);
        borderPanel.Name = StringResources.DecodeString(-687927912);
        borderPanel.Size = new System.Drawing.Size(441, 145);
        borderPanel.TabIndex = 3;
        titlePanel.Controls.Add(minimizeButton);
        titlePanel.Dock = System.Windows.Forms.DockStyle.Top;
        titlePanel.Location = new System.Drawing.Point(0, 0);
        titlePanel.Name = StringResources.DecodeString(-687927929);
        titlePanel.Size = new System.Drawing.Size(439, 25);
        titlePanel.TabIndex = 3;
        minimizeButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        minimizeButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
        minimizeButton.Cursor = System.Windows.Forms.Cursors.Default;
        minimizeButton.FlatAppearance.BorderSize = 0;
        minimizeButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gainsboro;
        minimizeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        minimizeButton.Image = (System.Drawing.Image)resources.GetObject(StringResources.DecodeString(-687927877));
        minimizeButton.Location = new System.Drawing.Point(410, 4);
        minimizeButton.Name = StringResources.DecodeString(-687927854);
        minimizeButton.Size = new System.Drawing.Size(24, 16);
        minimizeButton.TabIndex = 0;
        minimizeButton.UseVisualStyleBackColor = true;
        minimizeButton.Click += new System.EventHandler(MinimizeButton_Click);
        this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoSize = true;
        this.BackColor = System.Drawing.Color.White;
        ClientSize = new System.Drawing.Size(441, 145);
        ControlBox = false;
        this.Controls.Add(borderPanel);
        FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        MaximizeBox = false;
        MinimizeBox = false;
        this.MinimumSize = new System.Drawing.Size(350, 115);
        this.Name = StringResources.DecodeString(-687927865);
        ShowIcon = false;
        ShowInTaskbar = false;
        StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = StringResources.DecodeString(-687927818);
        TopMost = true;
        ((System.ComponentModel.ISupportInitialize)iconPicture).EndInit();
        borderPanel.ResumeLayout(false);
        titlePanel.ResumeLayout(false);
        this.ResumeLayout(false);
    }
    public void SetMaximum(int maximum) {
        progressBar.Maximum = maximum;
    }
    public int GetMaximum() {
        return progressBar.Maximum;
    }
    /// <summary>
    /// Value must lie between Minimum and Maximum, and Maximum starts at 0, so SetMaximum has to
    /// come first. Refresh and DoEvents let the bar repaint and let a Close click set dismissed
    /// while the caller loops on the UI thread.
    /// </summary>
    public void SetProgress(int value) {
        progressBar.Value = value;
        this.Refresh();
        System.Windows.Forms.Application.DoEvents();
    }
    public void SetDismissed(bool value) {
        dismissed = value;
    }
    public bool IsDismissed() {
        return dismissed;
    }
    public void SetButtonEnabled(bool enabled) {
        closeButton.Enabled = enabled;
    }
    public bool IsButtonEnabled() {
        return closeButton.Enabled;
    }
    /// <summary>
    /// Any exception from showing, raising or focusing the form is ignored; the label text is
    /// already set and DoEvents still runs.
    /// </summary>
    public void SetStatus(string status) {
        statusLabel.Text = status;
        closeButton.Enabled = IsButtonEnabled();
        try {
            if (!this.Visible) {
                this.Visible = true;
            }
            this.BringToFront();
            this.Refresh();
            closeButton.Focus();
        } catch {
        }
        System.Windows.Forms.Application.DoEvents();
    }
    private void ProgressForm_Load(object sender, System.EventArgs e) {
    }
    private void ProgressForm_Shown(object sender, System.EventArgs e) {
        this.BringToFront();
    }
    private void ProgressForm_VisibleChanged(object sender, System.EventArgs e) {
        if (this.Visible) {
            // Restores the window when it becomes visible again after a minimize.
            WindowState = System.Windows.Forms.FormWindowState.Normal;
            this.BringToFront();
        }
    }
    private void TitlePanel_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
        dragging = false;
    }
    private void TitlePanel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e) {
        if (dragging) {
            // The offset from the grab point moves the form, keeping that point under the cursor.
            // Example: grabbed at (10,5), moved to (14,8), the form shifts by (4,3).
            Location = new System.Drawing.Point(this.Left + e.X - dragOrigin.X, this.Top + e.Y - dragOrigin.Y);
        }
    }
    private void TitlePanel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
        dragOrigin = new System.Drawing.Point(e.X, e.Y);
        dragging = true;
    }
    private void MinimizeButton_Click(object sender, System.EventArgs e) {
        // The form normally has no taskbar entry, so one is added first to let the minimized
        // window be restored.
        ShowInTaskbar = true;
        WindowState = System.Windows.Forms.FormWindowState.Minimized;
    }
    private void CloseButton_Click(object sender, System.EventArgs e) {
        // Callers are expected to poll IsDismissed; setting Maximum to 0 means later SetProgress
        // calls with positive values go out of range.
        dismissed = true;
        this.Visible = false;
        progressBar.Maximum = 0;
    }
}
public sealed class MainForm : System.Windows.Forms.Form {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.ToolStrip toolStrip;
    private System.Windows.Forms.ToolStripButton browseButton;
    private System.Windows.Forms.ToolStripButton compareButton;
    public MainForm() {
        InitializeComponent();
    }
    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    private void InitializeComponent() {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
        toolStrip = new System.Windows.Forms.ToolStrip();
        browseButton = new System.Windows.Forms.ToolStripButton();
        compareButton = new System.Windows.Forms.ToolStripButton();
        toolStrip.SuspendLayout();
        this.SuspendLayout();
        toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { browseButton, compareButton });
        toolStrip.Location = new System.Drawing.Point(0, 0);
        toolStrip.Name = StringResources.DecodeString(-687927518);
        toolStrip.Size = new System.Drawing.Size(1206, 25);
        toolStrip.TabIndex = 1;
        toolStrip.Text = StringResources.DecodeString(-687927518);
        browseButton.Image = (System.Drawing.Image)resources.GetObject(StringResources.DecodeString(-687927467));
        browseButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        browseButton.Name = StringResources.DecodeString(-687927476);
        browseButton.Size = new System.Drawing.Size(85, 22);
        browseButton.Text = StringResources.DecodeString(-687927455);
        browseButton.Click += new System.EventHandler(BrowseButton_Click);
        compareButton.Image = (System.Drawing.Image)resources.GetObject(StringResources.DecodeString(-687927408));
        compareButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        compareButton.Name = StringResources.DecodeString(-687927371);
        compareButton.Size = new System.Drawing.Size(141, 22);
        compareButton.Text = StringResources.DecodeString(-687917867);
        compareButton.Click += new System.EventHandler(CompareButton_Click);
        this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackgroundImage = (System.Drawing.Image)resources.GetObject(StringResources.DecodeString(-687927344));
        this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
        ClientSize = new System.Drawing.Size(1206, 777);
        this.Controls.Add(toolStrip);
        Icon = (System.Drawing.Icon)resources.GetObject(StringResources.DecodeString(-687917761));
        IsMdiContainer = true;
        this.Name = StringResources.DecodeString(-687927348);
        this.Text = StringResources.DecodeString(-687927327);
        WindowState = System.Windows.Forms.FormWindowState.Maximized;
        Load += new System.EventHandler(MainForm_Load);
        toolStrip.ResumeLayout(false);
        toolStrip.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    private void MainForm_Load(object sender, System.EventArgs e) {
        // The main form stays hidden while the modal login runs; on Abort it remains hidden.
        this.Visible = false;
        LoginForm login = new LoginForm();
        login.ShowDialog();
        login.Dispose();
        if (login.DialogResult == System.Windows.Forms.DialogResult.Abort) {
            return;
        }
        this.Visible = true;
    }
    /// <summary>
    /// Each click opens a new MDI child.
    /// </summary>
    private void BrowseButton_Click(object sender, System.EventArgs e) {
        DatabaseBrowserForm browser = new DatabaseBrowserForm();
        browser.MdiParent = this;
        browser.Show();
    }
    private void CompareButton_Click(object sender, System.EventArgs e) {
        DatabaseCompareForm compare = new DatabaseCompareForm();
        compare.MdiParent = this;
        compare.Show();
    }
}
