/*
 * Defines two protobuf messages for course star grading: a request with a course id, a
 * read-content string and an int32 star grade, and a response with an int32 error code and a
 * message string followed by the same three fields. Each type converts itself to and from the
 * proto3 wire format. WriteTo and CalculateSize visit the fields in the same order and skip any
 * field still at its default. MergeFrom(CodedInputStream) switches on the same raw tags to read
 * them back. The static Parser gives the library a factory for empty instances, and Clone, Equals
 * and GetHashCode all work from the same private fields.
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
/// 课程打星
/// </summary>
public sealed class ReqCourseReadStarGrade : pb::IMessage<ReqCourseReadStarGrade> {
  /// <summary>
  /// The parser is shared and holds no message state. Its factory returns a fresh empty message, so
  /// each parse fills a new instance instead of reusing an old one.
  /// </summary>
  private static readonly pb::MessageParser<ReqCourseReadStarGrade> _parser = new pb::MessageParser<ReqCourseReadStarGrade>(() => new ReqCourseReadStarGrade());

  /// <summary>
  /// Field number for the "course_id" field.
  /// </summary>
  public const int CourseIdFieldNumber = 1;
  /// <summary>
  /// Starts as the empty string rather than null, so the Length checks in WriteTo, CalculateSize
  /// and GetHashCode need no null test. The setter keeps this rule.
  /// </summary>
  private string courseId_ = "";
  /// <summary>
  /// Field number for the "read_content" field.
  /// </summary>
  public const int ReadContentFieldNumber = 2;
  private string readContent_ = "";
  /// <summary>
  /// Field number for the "star_grade" field.
  /// </summary>
  public const int StarGradeFieldNumber = 3;
  /// <summary>
  /// Zero doubles as "not set": a grade of 0 is never written to the wire, and a reader gets 0 back
  /// anyway.
  /// </summary>
  private int starGrade_;

  /// <summary>Parser for this message type.</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ReqCourseReadStarGrade> Parser { get { return _parser; } }

  /// <summary>Descriptor for this message type.</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Selects this type by its position in the message list of the shared Msg file descriptor.
    // Index 10 here and 11 for the response must match the order of messages in that descriptor.
    get { return global::Msg.MsgReflection.Descriptor.MessageTypes[10]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ReqCourseReadStarGrade() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ReqCourseReadStarGrade(ReqCourseReadStarGrade other) : this() {
    // Copies field by field. Strings are immutable, so sharing their references still gives an
    // independent copy.
    courseId_ = other.courseId_;
    readContent_ = other.readContent_;
    starGrade_ = other.starGrade_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ReqCourseReadStarGrade Clone() {
    return new ReqCourseReadStarGrade(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string CourseId {
    get { return courseId_; }
    set {
      // Throws an ArgumentNullException on null, which keeps courseId_ non-null. Assign "" to
      // clear the field.
      courseId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string ReadContent {
    get { return readContent_; }
    set {
      readContent_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int StarGrade {
    get { return starGrade_; }
    set {
      starGrade_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    // The as cast turns null or any other type into null, so the typed overload returns false for
    // them.
    return Equals(other as ReqCourseReadStarGrade);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(ReqCourseReadStarGrade other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Strings compare by value. Because unset fields already hold "" or 0, a message that never
    // set a field equals one that set it to the default.
    if (CourseId != other.CourseId) return false;
    if (ReadContent != other.ReadContent) return false;
    if (StarGrade != other.StarGrade) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Starts at 1 and XORs in only non-default fields. A default field adds nothing, so messages
    // that are Equals always hash the same.
    int hash = 1;
    if (CourseId.Length != 0) hash ^= CourseId.GetHashCode();
    if (ReadContent.Length != 0) hash ^= ReadContent.GetHashCode();
    if (StarGrade != 0) hash ^= StarGrade.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (CourseId.Length != 0) {
      // Tag 10 is (field 1 << 3) | wire type 2, length-delimited. WriteString then emits a length
      // prefix and the UTF-8 bytes.
      output.WriteRawTag(10);
      output.WriteString(CourseId);
    }
    if (ReadContent.Length != 0) {
      // 18 = (2 << 3) | 2, another length-delimited string.
      output.WriteRawTag(18);
      output.WriteString(ReadContent);
    }
    if (StarGrade != 0) {
      // 24 = (3 << 3) | 0, a varint. A negative grade would take ten bytes on the wire.
      output.WriteRawTag(24);
      output.WriteInt32(StarGrade);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (CourseId.Length != 0) {
      // One tag byte, because field numbers up to 15 fit in one byte, plus the length prefix and
      // the UTF-8 bytes. For example, CourseId "abc" adds 1 + 1 + 3 = 5.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(CourseId);
    }
    if (ReadContent.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ReadContent);
    }
    if (StarGrade != 0) {
      // StarGrade 5 adds 1 + 1 = 2 bytes, while a negative value costs 1 + 10.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(StarGrade);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(ReqCourseReadStarGrade other) {
    // A null source is ignored instead of throwing.
    if (other == null) {
      return;
    }
    // Only non-default source fields overwrite this instance, so a merge can never reset a field
    // back to "" or 0. Set the property directly for that.
    if (other.CourseId.Length != 0) {
      CourseId = other.CourseId;
    }
    if (other.ReadContent.Length != 0) {
      ReadContent = other.ReadContent;
    }
    if (other.StarGrade != 0) {
      StarGrade = other.StarGrade;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input or the current limit, which ends the loop. If a
    // tag appears more than once, the last value wins.
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          // Any tag not listed below is skipped and not kept, so writing the message out again
          // drops it. This includes a known field number arriving with a different wire type.
          input.SkipLastField();
          break;
        case 10: {
          CourseId = input.ReadString();
          break;
        }
        case 18: {
          ReadContent = input.ReadString();
          break;
        }
        case 24: {
          StarGrade = input.ReadInt32();
          break;
        }
      }
    }
  }
}

/// <summary>
/// The response puts course_id, read_content and star_grade at field numbers 3 to 5 rather than 1
/// to 3. Its bytes therefore do not line up with the request's bytes.
/// </summary>
public sealed class ResCourseReadStarGrade : pb::IMessage<ResCourseReadStarGrade> {
  private static readonly pb::MessageParser<ResCourseReadStarGrade> _parser = new pb::MessageParser<ResCourseReadStarGrade>(() => new ResCourseReadStarGrade());

  /// <summary>
  /// Field number for the "err_code" field.
  /// </summary>
  public const int ErrCodeFieldNumber = 1;
  /// <summary>
  /// Zero is the default and is never written, so a receiver cannot tell an explicit 0 from an
  /// absent error code.
  /// </summary>
  private int errCode_;
  /// <summary>
  /// Field number for the "msg" field.
  /// </summary>
  public const int MsgFieldNumber = 2;
  private string msg_ = "";
  /// <summary>
  /// Field number for the "course_id" field.
  /// </summary>
  public const int CourseIdFieldNumber = 3;
  private string courseId_ = "";
  /// <summary>
  /// Field number for the "read_content" field.
  /// </summary>
  public const int ReadContentFieldNumber = 4;
  private string readContent_ = "";
  /// <summary>
  /// Field number for the "star_grade" field.
  /// </summary>
  public const int StarGradeFieldNumber = 5;
  private int starGrade_;

  /// <summary>Parser for this message type.</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ResCourseReadStarGrade> Parser { get { return _parser; } }

  /// <summary>Descriptor for this message type.</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::Msg.MsgReflection.Descriptor.MessageTypes[11]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ResCourseReadStarGrade() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ResCourseReadStarGrade(ResCourseReadStarGrade other) : this() {
    errCode_ = other.errCode_;
    msg_ = other.msg_;
    courseId_ = other.courseId_;
    readContent_ = other.readContent_;
    starGrade_ = other.starGrade_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ResCourseReadStarGrade Clone() {
    return new ResCourseReadStarGrade(this);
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
      // Rejects null like the other string setters, keeping msg_ non-null.
      msg_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string CourseId {
    get { return courseId_; }
    set {
      courseId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string ReadContent {
    get { return readContent_; }
    set {
      readContent_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int StarGrade {
    get { return starGrade_; }
    set {
      starGrade_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as ResCourseReadStarGrade);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(ResCourseReadStarGrade other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (ErrCode != other.ErrCode) return false;
    if (Msg != other.Msg) return false;
    if (CourseId != other.CourseId) return false;
    if (ReadContent != other.ReadContent) return false;
    if (StarGrade != other.StarGrade) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    if (ErrCode != 0) hash ^= ErrCode.GetHashCode();
    if (Msg.Length != 0) hash ^= Msg.GetHashCode();
    if (CourseId.Length != 0) hash ^= CourseId.GetHashCode();
    if (ReadContent.Length != 0) hash ^= ReadContent.GetHashCode();
    if (StarGrade != 0) hash ^= StarGrade.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (ErrCode != 0) {
      // 8 = (1 << 3) | 0, the varint error code. The strings that follow use tags 18, 26 and 34
      // (fields 2 to 4, wire type 2), and StarGrade uses 40 (field 5, varint).
      output.WriteRawTag(8);
      output.WriteInt32(ErrCode);
    }
    if (Msg.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(Msg);
    }
    if (CourseId.Length != 0) {
      output.WriteRawTag(26);
      output.WriteString(CourseId);
    }
    if (ReadContent.Length != 0) {
      output.WriteRawTag(34);
      output.WriteString(ReadContent);
    }
    if (StarGrade != 0) {
      output.WriteRawTag(40);
      output.WriteInt32(StarGrade);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (ErrCode != 0) {
      // Uses the same one-tag-byte rule as the request. For example, ErrCode 1 with Msg "ok" sizes
      // to (1 + 1) + (1 + 1 + 2) = 6 bytes.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(ErrCode);
    }
    if (Msg.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Msg);
    }
    if (CourseId.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(CourseId);
    }
    if (ReadContent.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ReadContent);
    }
    if (StarGrade != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(StarGrade);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(ResCourseReadStarGrade other) {
    if (other == null) {
      return;
    }
    // Because only non-default values win, merging in a response with ErrCode 0 leaves an earlier
    // nonzero code in place.
    if (other.ErrCode != 0) {
      ErrCode = other.ErrCode;
    }
    if (other.Msg.Length != 0) {
      Msg = other.Msg;
    }
    if (other.CourseId.Length != 0) {
      CourseId = other.CourseId;
    }
    if (other.ReadContent.Length != 0) {
      ReadContent = other.ReadContent;
    }
    if (other.StarGrade != 0) {
      StarGrade = other.StarGrade;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // The case labels mirror the tags in WriteTo, so changing a field number means changing both
    // the WriteTo tag and the matching case.
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          // Unknown tags are skipped and discarded.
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
          CourseId = input.ReadString();
          break;
        }
        case 34: {
          ReadContent = input.ReadString();
          break;
        }
        case 40: {
          StarGrade = input.ReadInt32();
          break;
        }
      }
    }
  }
}

#endregion
}

#endregion Designer generated code
