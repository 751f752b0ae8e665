/*
 * Defines a protobuf message with two int32 fields, EventId and UserId, and a string Extra stored
 * under field number 5. It supports sizing, writing, parsing, merging and value equality. Every
 * operation skips fields that hold their default of zero or an empty string, so a default message
 * encodes to zero bytes. Parser creates an empty instance and feeds it tags through
 * MergeFrom(CodedInputStream), which must accept the same tags that WriteTo emits.
 */
namespace Msg
{
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

public sealed class ReqReportBuringPoint : Google.Protobuf.IMessage<ReqReportBuringPoint>, Google.Protobuf.IMessage, IEquatable<ReqReportBuringPoint>, Google.Protobuf.IDeepCloneable<ReqReportBuringPoint>
{
    private static readonly Google.Protobuf.MessageParser<ReqReportBuringPoint> _parser = new Google.Protobuf.MessageParser<ReqReportBuringPoint>(() => new ReqReportBuringPoint());

    [DebuggerNonUserCodeAttribute]
    public static Google.Protobuf.MessageParser<ReqReportBuringPoint> Parser { get { return _parser; } }

    [DebuggerNonUserCodeAttribute]
    public static Google.Protobuf.Reflection.MessageDescriptor Descriptor {
      // Index 119 selects this type from the file descriptor's message list, so it must match the
      // message's declared position.
      get { return global::Msg.MsgReflection.Descriptor.MessageTypes[119]; }
    }

    [DebuggerNonUserCodeAttribute]
    Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor {
      get { return Descriptor; }
    }

    public const int EventIdFieldNumber = 1;
    private int eventId_;

    public const int UserIdFieldNumber = 2;
    private int userId_;

    public const int ExtraFieldNumber = 5;
    /// <summary>
    /// Extra starts as an empty string instead of null, and its setter refuses null, so the Length
    /// tests never dereference null.
    /// </summary>
    private string extra_ = "";

    [DebuggerNonUserCodeAttribute]
    public ReqReportBuringPoint() {
}

    [DebuggerNonUserCodeAttribute]
    public ReqReportBuringPoint(ReqReportBuringPoint other) : this() {
        // A shallow copy is a full copy here, because the two ints are value types and the string
        // is immutable.
        eventId_ = other.eventId_;
        userId_ = other.userId_;
        extra_ = other.extra_;
      }

    [DebuggerNonUserCodeAttribute]
    public ReqReportBuringPoint Clone() {
        return new ReqReportBuringPoint(this);
      }

    [DebuggerNonUserCodeAttribute]
    public int EventId
    {
        get { return eventId_; }
        set {
        eventId_ = value;
      }
    }

    [DebuggerNonUserCodeAttribute]
    public int UserId
    {
        get { return userId_; }
        set {
        userId_ = value;
      }
    }

    [DebuggerNonUserCodeAttribute]
    public string Extra
    {
        get { return extra_; }
        set {
        // A null value makes CheckNotNull throw ArgumentNullException, and the stored value stays
        // unchanged.
        extra_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
        return Equals(other as ReqReportBuringPoint);
      }

    [DebuggerNonUserCodeAttribute]
    public bool Equals(ReqReportBuringPoint other) {
        if (ReferenceEquals(other, null)) {
          return false;
        }
        if (ReferenceEquals(other, this)) {
          return true;
        }
        if (EventId != other.EventId) return false;
        if (UserId != other.UserId) return false;
        if (Extra != other.Extra) return false;
        return true;
      }

    [DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // The hash starts at 1 and XORs in only the non-default fields, mirroring which fields
      // WriteTo emits.
      if (EventId != 0) hash ^= EventId.GetHashCode();
      if (UserId != 0) hash ^= UserId.GetHashCode();
      if (Extra.Length != 0) hash ^= Extra.GetHashCode();
      return hash;
    }
    [DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
    }

    [DebuggerNonUserCodeAttribute]
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (EventId != 0) {
        // Tag 8 is field 1 as a varint. Tag 16 below is field 2, also a varint.
        output.WriteRawTag(8);
        output.WriteInt32(EventId);
      }
      if (UserId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(UserId);
      }
      if (Extra.Length != 0) {
        // Tag 42 is (5 << 3) | 2, meaning field 5 with the length-delimited wire type, which
        // carries a length prefix before the UTF-8 bytes.
        output.WriteRawTag(42);
        output.WriteString(Extra);
      }
    }

    [DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (EventId != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(EventId);
      }
      if (UserId != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(UserId);
      }
      if (Extra.Length != 0) {
        // ComputeStringSize counts the length prefix plus the UTF-8 bytes. For example, Extra =
        // "abc" gives 1 + (1 + 3) = 5 bytes.
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Extra);
      }
      return size;
    }

    [DebuggerNonUserCodeAttribute]
    public void MergeFrom(ReqReportBuringPoint other) {
      if (other == null) {
        return;
      }
      // A zero or empty value in other leaves the current value in place.
      if (other.EventId != 0) {
        EventId = other.EventId;
      }
      if (other.UserId != 0) {
        UserId = other.UserId;
      }
      if (other.Extra.Length != 0) {
        Extra = other.Extra;
      }
    }

    [DebuggerNonUserCodeAttribute]
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      // The loop stops when ReadTag returns 0 at the end of the stream. Tags for field numbers
      // this message does not declare, such as 3 or 4, fall to the default branch and are skipped.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            EventId = input.ReadInt32();
            break;
          }
          case 16: {
            UserId = input.ReadInt32();
            break;
          }
          case 42: {
            Extra = input.ReadString();
            break;
          }
        }
      }
    }

    #region Nested types

    #endregion
  }

}
