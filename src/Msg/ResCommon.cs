/*
 * Defines a protobuf message made of an int32 ErrCode and a string Msg, with sizing, writing,
 * parsing, merging and value equality. Fields at their default are never written, so a message
 * with ErrCode 0 and an empty Msg serializes to zero bytes. A reader therefore cannot tell an
 * ErrCode of 0 from one that was never set. Parser fills a fresh instance through
 * MergeFrom(CodedInputStream).
 */
namespace Msg
{
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

public sealed class ResCommon : Google.Protobuf.IMessage<ResCommon>, Google.Protobuf.IMessage, IEquatable<ResCommon>, Google.Protobuf.IDeepCloneable<ResCommon>
{
    private static readonly Google.Protobuf.MessageParser<ResCommon> _parser = new Google.Protobuf.MessageParser<ResCommon>(() => new ResCommon());

    [DebuggerNonUserCodeAttribute]
    public static Google.Protobuf.MessageParser<ResCommon> Parser { get { return _parser; } }

    [DebuggerNonUserCodeAttribute]
    public static Google.Protobuf.Reflection.MessageDescriptor Descriptor {
      // Index 121 must equal this message's position among the file descriptor's message types.
      get { return global::Msg.MsgReflection.Descriptor.MessageTypes[121]; }
    }

    [DebuggerNonUserCodeAttribute]
    Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor {
      get { return Descriptor; }
    }

    public const int ErrCodeFieldNumber = 1;
    private int errCode_;

    public const int MsgFieldNumber = 2;
    /// <summary>
    /// Msg begins as an empty string, and the setter forbids null, so Msg.Length is always safe to
    /// read.
    /// </summary>
    private string msg_ = "";

    [DebuggerNonUserCodeAttribute]
    public ResCommon() {
}

    [DebuggerNonUserCodeAttribute]
    public ResCommon(ResCommon other) : this() {
        errCode_ = other.errCode_;
        msg_ = other.msg_;
      }

    [DebuggerNonUserCodeAttribute]
    public ResCommon Clone() {
        return new ResCommon(this);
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
        // CheckNotNull throws ArgumentNullException when the value is null.
        msg_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
        return Equals(other as ResCommon);
      }

    [DebuggerNonUserCodeAttribute]
    public bool Equals(ResCommon other) {
        if (ReferenceEquals(other, null)) {
          return false;
        }
        if (ReferenceEquals(other, this)) {
          return true;
        }
        if (ErrCode != other.ErrCode) return false;
        if (Msg != other.Msg) return false;
        return true;
      }

    [DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Only non-default fields change the hash, which starts at 1, so an empty message hashes to
      // 1.
      if (ErrCode != 0) hash ^= ErrCode.GetHashCode();
      if (Msg.Length != 0) hash ^= Msg.GetHashCode();
      return hash;
    }
    [DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
    }

    [DebuggerNonUserCodeAttribute]
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (ErrCode != 0) {
        // Tag 8 is field 1 as a varint. Tag 18 below is (2 << 3) | 2, a length-delimited string.
        output.WriteRawTag(8);
        output.WriteInt32(ErrCode);
      }
      if (Msg.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Msg);
      }
    }

    [DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ErrCode != 0) {
        // A negative ErrCode is encoded as a 10-byte varint. For example, ErrCode = -1 costs 1 +
        // 10 = 11 bytes, while ErrCode = 5 costs 2.
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(ErrCode);
      }
      if (Msg.Length != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Msg);
      }
      return size;
    }

    [DebuggerNonUserCodeAttribute]
    public void MergeFrom(ResCommon other) {
      if (other == null) {
        return;
      }
      // Merging copies only non-default values, so a merge cannot clear an ErrCode or Msg that is
      // already set.
      if (other.ErrCode != 0) {
        ErrCode = other.ErrCode;
      }
      if (other.Msg.Length != 0) {
        Msg = other.Msg;
      }
    }

    [DebuggerNonUserCodeAttribute]
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      // The loop ends when ReadTag returns 0. A duplicate tag overwrites the earlier value, and
      // any unknown tag is skipped and lost.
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
        }
      }
    }

    #region Nested types

    #endregion
  }

}
