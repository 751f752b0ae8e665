/*
 * Defines one protobuf response message holding an int32 error code, a message string, a picture
 * book id and two int32 counts, FlowerCount and ReqCount. Like the star-grade response, it puts
 * the error code at field 1 (tag 8) and Msg at field 2 (tag 18) before the payload. WriteTo and
 * CalculateSize skip defaults in the same field order. MergeFrom(CodedInputStream) reads tags back
 * until the input ends, and MergeFrom(other) copies only non-default values.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Msg {
#region Messages
/// <summary>
/// 绘本花朵
/// </summary>
public sealed class ResPictureBookFlower : pb::IMessage<ResPictureBookFlower> {
  /// <summary>
  /// Stateless shared parser whose factory creates a fresh empty message for each parse.
  /// </summary>
  private static readonly pb::MessageParser<ResPictureBookFlower> _parser = new pb::MessageParser<ResPictureBookFlower>(() => new ResPictureBookFlower());

  /// <summary>
  /// Field number for the "err_code" field.
  /// </summary>
  public const int ErrCodeFieldNumber = 1;
  private int errCode_;
  /// <summary>
  /// Field number for the "msg" field.
  /// </summary>
  public const int MsgFieldNumber = 2;
  /// <summary>
  /// Starts as "" and its setter rejects null, so every Length check below is safe without a null
  /// test.
  /// </summary>
  private string msg_ = "";
  /// <summary>
  /// Field number for the "picture_book_id" field.
  /// </summary>
  public const int PictureBookIdFieldNumber = 3;
  private string pictureBookId_ = "";
  /// <summary>
  /// Field number for the "flower_count" field.
  /// </summary>
  public const int FlowerCountFieldNumber = 4;
  /// <summary>
  /// A count of 0 is the default and is never sent, so a receiver reads a missing count as 0.
  /// </summary>
  private int flowerCount_;
  /// <summary>
  /// Field number for the "req_count" field.
  /// </summary>
  public const int ReqCountFieldNumber = 5;
  private int reqCount_;

  /// <summary>Parser for this message type.</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ResPictureBookFlower> Parser { get { return _parser; } }

  /// <summary>Descriptor for this message type.</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Position 9 in the shared descriptor's message list, before the star-grade messages at 10 and
    // 11.
    get { return global::Msg.MsgReflection.Descriptor.MessageTypes[9]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ResPictureBookFlower() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ResPictureBookFlower(ResPictureBookFlower other) : this() {
    // Copies every field. Sharing the immutable string references keeps the copy independent.
    errCode_ = other.errCode_;
    msg_ = other.msg_;
    pictureBookId_ = other.pictureBookId_;
    flowerCount_ = other.flowerCount_;
    reqCount_ = other.reqCount_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ResPictureBookFlower Clone() {
    return new ResPictureBookFlower(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int ErrCode {
    get { return errCode_; }
    set {
      errCode_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Msg {
    get { return msg_; }
    set {
      msg_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string PictureBookId {
    get { return pictureBookId_; }
    set {
      // Throws on null. Use "" to clear the id.
      pictureBookId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int FlowerCount {
    get { return flowerCount_; }
    set {
      flowerCount_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int ReqCount {
    get { return reqCount_; }
    set {
      reqCount_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as ResPictureBookFlower);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(ResPictureBookFlower other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (ErrCode != other.ErrCode) return false;
    if (Msg != other.Msg) return false;
    if (PictureBookId != other.PictureBookId) return false;
    if (FlowerCount != other.FlowerCount) return false;
    if (ReqCount != other.ReqCount) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    // XORs onto a seed of 1 only for non-default fields, so equal messages give equal hashes.
    if (ErrCode != 0) hash ^= ErrCode.GetHashCode();
    if (Msg.Length != 0) hash ^= Msg.GetHashCode();
    if (PictureBookId.Length != 0) hash ^= PictureBookId.GetHashCode();
    if (FlowerCount != 0) hash ^= FlowerCount.GetHashCode();
    if (ReqCount != 0) hash ^= ReqCount.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (ErrCode != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(ErrCode);
    }
    if (Msg.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(Msg);
    }
    if (PictureBookId.Length != 0) {
      // 26 = (3 << 3) | 2 for the id string. FlowerCount and ReqCount follow as varints with tags
      // 32 and 40.
      output.WriteRawTag(26);
      output.WriteString(PictureBookId);
    }
    if (FlowerCount != 0) {
      output.WriteRawTag(32);
      output.WriteInt32(FlowerCount);
    }
    if (ReqCount != 0) {
      output.WriteRawTag(40);
      output.WriteInt32(ReqCount);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (ErrCode != 0) {
      // For example, FlowerCount 3 and ReqCount 200 add (1 + 1) + (1 + 2) = 5 bytes, since 200
      // needs two varint bytes.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(ErrCode);
    }
    if (Msg.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Msg);
    }
    if (PictureBookId.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(PictureBookId);
    }
    if (FlowerCount != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(FlowerCount);
    }
    if (ReqCount != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(ReqCount);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(ResPictureBookFlower other) {
    if (other == null) {
      return;
    }
    // Only non-default source values are taken, so a merge cannot bring ErrCode or either count
    // back to 0.
    if (other.ErrCode != 0) {
      ErrCode = other.ErrCode;
    }
    if (other.Msg.Length != 0) {
      Msg = other.Msg;
    }
    if (other.PictureBookId.Length != 0) {
      PictureBookId = other.PictureBookId;
    }
    if (other.FlowerCount != 0) {
      FlowerCount = other.FlowerCount;
    }
    if (other.ReqCount != 0) {
      ReqCount = other.ReqCount;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // Reads until ReadTag returns 0. Later occurrences of a tag overwrite earlier ones.
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          // Tags not listed here, including a known field number with a different wire type, are
          // skipped and lost.
          input.SkipLastField();
          break;
        case 8: {
          ErrCode = input.ReadInt32();
          break;
        }
        case 18: {
          Msg = input.ReadString();
          break;
        }
        case 26: {
          PictureBookId = input.ReadString();
          break;
        }
        case 32: {
          FlowerCount = input.ReadInt32();
          break;
        }
        case 40: {
          ReqCount = input.ReadInt32();
          break;
        }
      }
    }
  }
}

#endregion
}

#endregion Designer generated code
