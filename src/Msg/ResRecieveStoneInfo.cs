/*
 * Defines a protobuf message that pairs an int32 ErrCode and a string Msg with a repeated list of
 * ResRecievedStoneItem messages in Data. The scalars follow the usual rule of being omitted at
 * their default. The list is handled by a shared codec bound to tag 26, which writes, sizes and
 * reads each element. Copying, merging and parsing all append to or clone the list rather than
 * share it, so separate instances never alias one list.
 */
namespace Msg
{
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

public sealed class ResRecieveStoneInfo : Google.Protobuf.IMessage<ResRecieveStoneInfo>, Google.Protobuf.IMessage, IEquatable<ResRecieveStoneInfo>, Google.Protobuf.IDeepCloneable<ResRecieveStoneInfo>
{
    private static readonly Google.Protobuf.MessageParser<ResRecieveStoneInfo> _parser = new Google.Protobuf.MessageParser<ResRecieveStoneInfo>(() => new ResRecieveStoneInfo());

    [DebuggerNonUserCodeAttribute]
    public static Google.Protobuf.MessageParser<ResRecieveStoneInfo> Parser { get { return _parser; } }

    [DebuggerNonUserCodeAttribute]
    public static Google.Protobuf.Reflection.MessageDescriptor Descriptor {
      // Index 118 picks this type from the file descriptor's message list and must match its
      // declared position.
      get { return global::Msg.MsgReflection.Descriptor.MessageTypes[118]; }
    }

    [DebuggerNonUserCodeAttribute]
    Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor {
      get { return Descriptor; }
    }

    public const int ErrCodeFieldNumber = 1;
    private int errCode_;

    public const int MsgFieldNumber = 2;
    private string msg_ = "";

    public const int DataFieldNumber = 3;
    /// <summary>
    /// Tag 26 is (3 &lt;&lt; 3) | 2, meaning field 3 length-delimited. Each list element is written
    /// with its own tag and length prefix, and Parser is used to read each one back.
    /// </summary>
    private static readonly Google.Protobuf.FieldCodec<global::Msg.ResRecievedStoneItem> _repeated_data_codec
        = Google.Protobuf.FieldCodec.ForMessage(26, global::Msg.ResRecievedStoneItem.Parser);
    /// <summary>
    /// The list is readonly and exposed only through the getter, so callers change its contents in
    /// place rather than replacing it.
    /// </summary>
    private readonly Google.Protobuf.Collections.RepeatedField<global::Msg.ResRecievedStoneItem> data_ = new Google.Protobuf.Collections.RepeatedField<global::Msg.ResRecievedStoneItem>();

    [DebuggerNonUserCodeAttribute]
    public ResRecieveStoneInfo() {
}

    [DebuggerNonUserCodeAttribute]
    public ResRecieveStoneInfo(ResRecieveStoneInfo other) : this() {
        errCode_ = other.errCode_;
        msg_ = other.msg_;
        // The list is cloned, which also clones each element message, so editing the copy's items
        // does not affect the source.
        data_ = other.data_.Clone();
      }

    [DebuggerNonUserCodeAttribute]
    public ResRecieveStoneInfo Clone() {
        return new ResRecieveStoneInfo(this);
      }

    [DebuggerNonUserCodeAttribute]
    public int ErrCode
    {
        get { return errCode_; }
        set {
        errCode_ = value;
      }
    }

    [DebuggerNonUserCodeAttribute]
    public string Msg
    {
        get { return msg_; }
        set {
        msg_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [DebuggerNonUserCodeAttribute]
    public Google.Protobuf.Collections.RepeatedField<global::Msg.ResRecievedStoneItem> Data
    {
        // There is no setter, so callers fill the list with Add or clear it with Clear.
        get { return data_; }
    }

    [DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
        return Equals(other as ResRecieveStoneInfo);
      }

    [DebuggerNonUserCodeAttribute]
    public bool Equals(ResRecieveStoneInfo other) {
        if (ReferenceEquals(other, null)) {
          return false;
        }
        if (ReferenceEquals(other, this)) {
          return true;
        }
        if (ErrCode != other.ErrCode) return false;
        if (Msg != other.Msg) return false;
        // List equality compares element by element in order, so the same items in a different
        // order are not equal.
        if(!data_.Equals(other.data_)) return false;
        return true;
      }

    [DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (ErrCode != 0) hash ^= ErrCode.GetHashCode();
      if (Msg.Length != 0) hash ^= Msg.GetHashCode();
      // The list hash is always mixed in, even when the list is empty.
      hash ^= data_.GetHashCode();
      return hash;
    }
    [DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
    }

    [DebuggerNonUserCodeAttribute]
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (ErrCode != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(ErrCode);
      }
      if (Msg.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Msg);
      }
      // The elements follow the scalars in ascending field order, and an empty list writes
      // nothing.
      data_.WriteTo(output, _repeated_data_codec);
    }

    [DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ErrCode != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(ErrCode);
      }
      if (Msg.Length != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Msg);
      }
      // Each element costs one tag byte, plus a varint length, plus the element's own size.
      size += data_.CalculateSize(_repeated_data_codec);
      return size;
    }

    [DebuggerNonUserCodeAttribute]
    public void MergeFrom(ResRecieveStoneInfo other) {
      if (other == null) {
        return;
      }
      if (other.ErrCode != 0) {
        ErrCode = other.ErrCode;
      }
      if (other.Msg.Length != 0) {
        Msg = other.Msg;
      }
      // Elements from other are appended, not replaced, so merging the same message twice
      // duplicates its items.
      data_.Add(other.data_);
    }

    [DebuggerNonUserCodeAttribute]
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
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
            // Each occurrence of tag 26 parses one element and appends it, so the list keeps the
            // order in which elements arrive on the wire.
            data_.AddEntriesFrom(input, _repeated_data_codec);
            break;
          }
        }
      }
    }

    #region Nested types

    #endregion
  }

}
