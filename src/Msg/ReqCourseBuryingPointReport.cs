/*
 * Defines a protobuf message that carries a string CourseBid and two int32 values, LinkNum and
 * Point, and supports sizing, writing, parsing, merging, cloning and value equality. WriteTo and
 * CalculateSize must agree field by field, because a caller sizes the buffer with one and fills it
 * with the other. Both skip any field left at its default, which is an empty string or zero.
 * Parser builds an empty instance and then passes the wire data through
 * MergeFrom(CodedInputStream).
 */
namespace Msg
{
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

public sealed class ReqCourseBuryingPointReport : Google.Protobuf.IMessage<ReqCourseBuryingPointReport>, Google.Protobuf.IMessage, IEquatable<ReqCourseBuryingPointReport>, Google.Protobuf.IDeepCloneable<ReqCourseBuryingPointReport>
{
    /// <summary>
    /// The factory returns a new empty instance for each parse, so parsed messages do not share
    /// field state.
    /// </summary>
    private static readonly Google.Protobuf.MessageParser<ReqCourseBuryingPointReport> _parser = new Google.Protobuf.MessageParser<ReqCourseBuryingPointReport>(() => new ReqCourseBuryingPointReport());

    [DebuggerNonUserCodeAttribute]
    public static Google.Protobuf.MessageParser<ReqCourseBuryingPointReport> Parser { get { return _parser; } }

    [DebuggerNonUserCodeAttribute]
    public static Google.Protobuf.Reflection.MessageDescriptor Descriptor {
      // Index 120 is this message's position in the file descriptor's message list. Reflection
      // resolves the type through that position, so the number has to match the declaration order.
      get { return global::Msg.MsgReflection.Descriptor.MessageTypes[120]; }
    }

    [DebuggerNonUserCodeAttribute]
    Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor {
      get { return Descriptor; }
    }

    public const int CourseBidFieldNumber = 1;
    /// <summary>
    /// The field starts as an empty string rather than null, and the setter rejects null, so the
    /// Length checks below never see a null.
    /// </summary>
    private string courseBid_ = "";

    public const int LinkNumFieldNumber = 2;
    private int linkNum_;

    public const int PointFieldNumber = 3;
    private int point_;

    [DebuggerNonUserCodeAttribute]
    public ReqCourseBuryingPointReport() {
}

    [DebuggerNonUserCodeAttribute]
    public ReqCourseBuryingPointReport(ReqCourseBuryingPointReport other) : this() {
        courseBid_ = other.courseBid_;
        linkNum_ = other.linkNum_;
        point_ = other.point_;
      }

    [DebuggerNonUserCodeAttribute]
    public ReqCourseBuryingPointReport Clone() {
        return new ReqCourseBuryingPointReport(this);
      }

    [DebuggerNonUserCodeAttribute]
    public string CourseBid
    {
        get { return courseBid_; }
        set {
        // CheckNotNull throws ArgumentNullException on null instead of storing it.
        courseBid_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [DebuggerNonUserCodeAttribute]
    public int LinkNum
    {
        get { return linkNum_; }
        set {
        linkNum_ = value;
      }
    }

    [DebuggerNonUserCodeAttribute]
    public int Point
    {
        get { return point_; }
        set {
        point_ = value;
      }
    }

    [DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
        return Equals(other as ReqCourseBuryingPointReport);
      }

    [DebuggerNonUserCodeAttribute]
    public bool Equals(ReqCourseBuryingPointReport other) {
        if (ReferenceEquals(other, null)) {
          return false;
        }
        if (ReferenceEquals(other, this)) {
          return true;
        }
        if (CourseBid != other.CourseBid) return false;
        if (LinkNum != other.LinkNum) return false;
        if (Point != other.Point) return false;
        return true;
      }

    [DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Fields at their default add nothing to the hash, which starts at 1. For example, a message
      // with every field at its default hashes to 1.
      if (CourseBid.Length != 0) hash ^= CourseBid.GetHashCode();
      if (LinkNum != 0) hash ^= LinkNum.GetHashCode();
      if (Point != 0) hash ^= Point.GetHashCode();
      return hash;
    }
    [DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
    }

    [DebuggerNonUserCodeAttribute]
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (CourseBid.Length != 0) {
        // Tag 10 is (1 << 3) | 2, meaning field 1 with the length-delimited wire type.
        output.WriteRawTag(10);
        output.WriteString(CourseBid);
      }
      if (LinkNum != 0) {
        // Tag 16 is field 2 encoded as a varint, (2 << 3) | 0. Tag 24 below is field 3 as a
        // varint.
        output.WriteRawTag(16);
        output.WriteInt32(LinkNum);
      }
      if (Point != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Point);
      }
    }

    [DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (CourseBid.Length != 0) {
        // The leading 1 is the tag byte, which fits in one byte because every tag here is below
        // 128. For example, Point = 300 adds 1 + 2 = 3 bytes, and any negative int32 takes 10
        // varint bytes.
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(CourseBid);
      }
      if (LinkNum != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(LinkNum);
      }
      if (Point != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Point);
      }
      return size;
    }

    [DebuggerNonUserCodeAttribute]
    public void MergeFrom(ReqCourseBuryingPointReport other) {
      if (other == null) {
        return;
      }
      // Only values that differ from the default overwrite this instance, so a merge can never
      // reset a field back to empty or zero.
      if (other.CourseBid.Length != 0) {
        CourseBid = other.CourseBid;
      }
      if (other.LinkNum != 0) {
        LinkNum = other.LinkNum;
      }
      if (other.Point != 0) {
        Point = other.Point;
      }
    }

    [DebuggerNonUserCodeAttribute]
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop. If a tag appears twice, the
      // later value overwrites the earlier one.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unknown tags are skipped and not kept, so re-serializing the message drops them.
            input.SkipLastField();
            break;
          case 10: {
            CourseBid = input.ReadString();
            break;
          }
          case 16: {
            LinkNum = input.ReadInt32();
            break;
          }
          case 24: {
            Point = input.ReadInt32();
            break;
          }
        }
      }
    }

    #region Nested types

    #endregion
  }

}
