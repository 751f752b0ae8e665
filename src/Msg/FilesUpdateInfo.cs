// The FilesUpdateInfo.proto messages that have no generated class: fields live in properties, the wire work is DescriptorMessage's.
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;

namespace Msg
{
    public sealed class fileInfo : DescriptorMessage<fileInfo>
    {
        /// <summary>
        /// Index 0 binds this class to the first top-level message of FilesUpdateInfo.proto, and
        /// FileList and UpdateInfo take 1 and 2. Reordering those messages in the .proto means
        /// renumbering all three classes.
        /// </summary>
        public static MessageDescriptor Descriptor => FilesUpdateInfoReflection.Descriptor.MessageTypes[0];
        public string NamePath { get; set; } = "";
        public ByteString Md5 { get; set; } = ByteString.Empty;
        /// <summary>
        /// This is an int, so it holds lengths only up to 2,147,483,647 bytes.
        /// </summary>
        public int FileLength { get; set; }
    }

    public sealed class FileList : DescriptorMessage<FileList>
    {
        public static MessageDescriptor Descriptor => FilesUpdateInfoReflection.Descriptor.MessageTypes[1];
        public RepeatedField<fileInfo> Info { get; } = new();
    }

    public sealed class UpdateInfo : DescriptorMessage<UpdateInfo>
    {
        public static MessageDescriptor Descriptor => FilesUpdateInfoReflection.Descriptor.MessageTypes[2];
        /// <summary>
        /// The map is get-only, so entries are added in place with one FileList per string key. Add
        /// throws on a duplicate key, and the indexer overwrites one.
        /// </summary>
        public MapField<string, FileList> StagesFileInfoMap { get; } = new();
    }
}
