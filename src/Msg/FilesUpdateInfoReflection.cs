/*
 * Builds the protobuf file descriptor for the fileInfo, FileList and UpdateInfo messages once,
 * when the static class is first used, and exposes it read-only so reflection can find each
 * message's field names and parser.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Msg {
  /// <summary>Holder for reflection information generated from FilesUpdateInfo.proto</summary>
  public static class FilesUpdateInfoReflection {

    /// <summary>
    /// Set only by the static constructor, which the runtime runs before Descriptor can first be
    /// read.
    /// </summary>
    private static pbr::FileDescriptor descriptor;
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    static FilesUpdateInfoReflection() {
      // The serialized descriptor is stored as Base64 split into string pieces, which are joined
      // and then decoded into bytes.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChVGaWxlc1VwZGF0ZUluZm8ucHJvdG8SA21zZyI9CghmaWxlSW5mbxIQCghu",
            "YW1lUGF0aBgBIAEoCRILCgNtZDUYAiABKAwSEgoKZmlsZUxlbmd0aBgDIAEo",
            "BSInCghGaWxlTGlzdBIbCgRpbmZvGAEgAygLMg0ubXNnLmZpbGVJbmZvIpgB",
            "CgpVcGRhdGVJbmZvEkEKEXN0YWdlc0ZpbGVJbmZvTWFwGAEgAygLMiYubXNn",
            "LlVwZGF0ZUluZm8uU3RhZ2VzRmlsZUluZm9NYXBFbnRyeRpHChZTdGFnZXNG",
            "aWxlSW5mb01hcEVudHJ5EgsKA2tleRgBIAEoCRIcCgV2YWx1ZRgCIAEoCzIN",
            "Lm1zZy5GaWxlTGlzdDoCOAFiBnByb3RvMw=="));
      // No dependency descriptors are passed. Each property-name array must match its message's
      // fields in order. UpdateInfo's single nested type is given null, so no CLR class is bound
      // to it.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Msg.fileInfo), global::Msg.fileInfo.Parser, new[]{ "NamePath", "Md5", "FileLength" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Msg.FileList), global::Msg.FileList.Parser, new[]{ "Info" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Msg.UpdateInfo), global::Msg.UpdateInfo.Parser, new[]{ "StagesFileInfoMap" }, null, null, new pbr::GeneratedClrTypeInfo[] { null, })
          }));
    }
  }
}

#endregion Designer generated code
