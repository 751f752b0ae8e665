// Stands in for the game's server: protobuf by field number (WebSocket messages) and the hot-update files with their Update.bin.
using System.Security.Cryptography;
using System.Text;
using Google.Protobuf;

namespace GameServer
{
    static class Pb
    {
        /// <summary>Writes fields in order: string / byte[] (nested message) length-delimited, numbers as varints; "" and 0 left out as proto3 does.</summary>
        public static byte[] Write(params (int n, object v)[] fields)
        {
            var ms = new MemoryStream();
            var o = new CodedOutputStream(ms);
            foreach (var (n, v) in fields)
            {
                if (v is string s) { if (s.Length == 0) continue; v2(n, Encoding.UTF8.GetBytes(s)); }
                else if (v is byte[] b) v2(n, b);
                else if (v != null && Convert.ToInt64(v) != 0) { o.WriteTag(n, WireFormat.WireType.Varint); o.WriteInt64(Convert.ToInt64(v)); }
            }
            o.Flush();
            return ms.ToArray();

            void v2(int n, byte[] b) { o.WriteTag(n, WireFormat.WireType.LengthDelimited); o.WriteBytes(ByteString.CopyFrom(b)); }
        }

        /// <summary>Reads fields by number: varints as long, length-delimited as byte[] (the last of a repeated number wins).</summary>
        public static Dictionary<int, object> Read(byte[] data)
        {
            var r = new Dictionary<int, object>();
            var i = new CodedInputStream(data);
            for (uint tag; (tag = i.ReadTag()) != 0;)
            {
                int n = WireFormat.GetTagFieldNumber(tag);
                switch (WireFormat.GetTagWireType(tag))
                {
                    case WireFormat.WireType.Varint: r[n] = i.ReadInt64(); break;
                    case WireFormat.WireType.LengthDelimited: r[n] = i.ReadBytes().ToByteArray(); break;
                    default: i.SkipLastField(); break;
                }
            }
            return r;
        }

        public static string Str(object v) => v is byte[] b ? Encoding.UTF8.GetString(b) : v as string ?? "";
        public static long Long(object v) => v == null ? 0 : Convert.ToInt64(v);
    }

    /// <summary>Hot-update files: &lt;root&gt;/&lt;asset version&gt;/&lt;platform&gt;/&lt;namePath&gt;.</summary>
    static class Assets
    {
        /// <summary>The newest numeric version folder under root, "1" when there is none.</summary>
        public static string Newest(string root)
        {
            int v = Directory.Exists(root) ? Directory.GetDirectories(root).Select(d => int.TryParse(Path.GetFileName(d), out var n) ? n : 0).DefaultIfEmpty(0).Max() : 0;
            return v > 0 ? v.ToString() : "1";
        }

        /// <summary>The URL's version is the total version "app.asset" (e.g. 0.0.1.2): its folder is the asset part.</summary>
        public static string Dir(string root, string version, string platform) => Path.Combine(root, version.Split('.')[^1], platform);

        public static int UpdateBinSize(string root, string version) =>
            Directory.Exists(Dir(root, version, "Android")) ? UpdateBin(Dir(root, version, "Android")).Length : 0;

        /// <summary>
        /// UpdateInfo { map&lt;string, FileList&gt; stagesFileInfoMap = 1 } of every file under dir but Update.bin itself:
        /// "data/&lt;loc&gt;/..." goes under the lowercase loc ("lobby", "stages"), any other file (e.g. the manifest "Android") under "lobby".
        /// FileList { repeated fileInfo info = 1 }, fileInfo { namePath = 1, md5 = 2 (16 raw bytes), fileLength = 3 }.
        /// </summary>
        public static byte[] UpdateBin(string dir)
        {
            var map = new SortedDictionary<string, List<byte[]>>(StringComparer.Ordinal);
            // The client looks up lobby, stages and each silent-download stage (SilentDownload's list), present even when empty.
            foreach (var loc in "lobby stages stage30001 stage2 stage3 stage4 stage5 stage6 stage10001 stage7 stage8 stage9 stage10 stage11 stage10002".Split(' ')) map[loc] = new();
            if (Directory.Exists(dir))
                foreach (var f in Directory.GetFiles(dir, "*", SearchOption.AllDirectories).OrderBy(f => f, StringComparer.Ordinal))
                {
                    string name = Path.GetRelativePath(dir, f).Replace('\\', '/');
                    if (name == "Update.bin") continue;
                    var parts = name.Split('/');
                    string loc = parts.Length > 2 && parts[0] == "data" ? parts[1].ToLowerInvariant() : "lobby";
                    var bytes = File.ReadAllBytes(f);
                    if (!map.ContainsKey(loc)) map[loc] = new();
                    map[loc].Add(Pb.Write((1, name), (2, MD5.HashData(bytes)), (3, bytes.Length)));
                }
            return Pb.Write(map.Select(e => (1, (object)Pb.Write((1, e.Key), (2, Pb.Write(e.Value.Select(fi => (1, (object)fi)).ToArray()))))).ToArray());
        }
    }
}
