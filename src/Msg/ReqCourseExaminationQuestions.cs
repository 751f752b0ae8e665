/*
 * Defines one protobuf message that carries a course id, a question id, a bool AnswerRes and two
 * int32 values, CourseSpeed and QuestionType, in the proto3 wire format. The property setters
 * guard the two strings against null, while the bool and the ints are stored as given. WriteTo and
 * CalculateSize walk the fields in the same order and both skip defaults, so the computed size
 * matches what is written. MergeFrom(CodedInputStream) reverses WriteTo by switching on the same
 * tags.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Msg {
#region Messages
public sealed class ReqCourseExaminationQuestions : pb::IMessage<ReqCourseExaminationQuestions> {
  private static readonly pb::MessageParser<ReqCourseExaminationQuestions> _parser = new pb::MessageParser<ReqCourseExaminationQuestions>(() => new ReqCourseExaminationQuestions());

  /// <summary>
  /// Field number for the "course_id" field.
  /// </summary>
  public const int CourseIdFieldNumber = 1;
  /// <summary>
  /// Never null: it starts as "" and the CourseId setter guards it.
  /// </summary>
  private string courseId_ = "";
  /// <summary>
  /// Field number for the "question_id" field.
  /// </summary>
  public const int QuestionIdFieldNumber = 2;
  private string questionId_ = "";
  /// <summary>
  /// Field number for the "answer_res" field.
  /// </summary>
  public const int AnswerResFieldNumber = 3;
  /// <summary>
  /// false is the proto3 default, so a false answer looks the same on the wire as an absent one.
  /// </summary>
  private bool answerRes_;
  /// <summary>
  /// Field number for the "course_speed" field.
  /// </summary>
  public const int CourseSpeedFieldNumber = 4;
  /// <summary>
  /// Zero means unset. Negative values are stored but cost ten bytes each when written.
  /// </summary>
  private int courseSpeed_;
  /// <summary>
  /// Field number for the "question_type" field.
  /// </summary>
  public const int QuestionTypeFieldNumber = 5;
  private int questionType_;

  /// <summary>Parser for this message type.</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ReqCourseExaminationQuestions> Parser { get { return _parser; } }

  /// <summary>Descriptor for this message type.</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Position 12 in the shared descriptor's message list.
    get { return global::Msg.MsgReflection.Descriptor.MessageTypes[12]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ReqCourseExaminationQuestions() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ReqCourseExaminationQuestions(ReqCourseExaminationQuestions other) : this() {
    courseId_ = other.courseId_;
    questionId_ = other.questionId_;
    answerRes_ = other.answerRes_;
    courseSpeed_ = other.courseSpeed_;
    questionType_ = other.questionType_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ReqCourseExaminationQuestions Clone() {
    return new ReqCourseExaminationQuestions(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string CourseId {
    get { return courseId_; }
    set {
      // Throws on null. Assign "" to clear the field.
      courseId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string QuestionId {
    get { return questionId_; }
    set {
      questionId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool AnswerRes {
    get { return answerRes_; }
    set {
      answerRes_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CourseSpeed {
    get { return courseSpeed_; }
    set {
      courseSpeed_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int QuestionType {
    get { return questionType_; }
    set {
      questionType_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as ReqCourseExaminationQuestions);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(ReqCourseExaminationQuestions other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (CourseId != other.CourseId) return false;
    if (QuestionId != other.QuestionId) return false;
    if (AnswerRes != other.AnswerRes) return false;
    if (CourseSpeed != other.CourseSpeed) return false;
    if (QuestionType != other.QuestionType) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    if (CourseId.Length != 0) hash ^= CourseId.GetHashCode();
    if (QuestionId.Length != 0) hash ^= QuestionId.GetHashCode();
    // The bool adds to the hash only when true, following the rule that defaults add nothing.
    if (AnswerRes != false) hash ^= AnswerRes.GetHashCode();
    if (CourseSpeed != 0) hash ^= CourseSpeed.GetHashCode();
    if (QuestionType != 0) hash ^= QuestionType.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (CourseId.Length != 0) {
      output.WriteRawTag(10);
      output.WriteString(CourseId);
    }
    if (QuestionId.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(QuestionId);
    }
    if (AnswerRes != false) {
      // 24 = (3 << 3) | 0, so the bool goes out as a one-byte varint.
      output.WriteRawTag(24);
      output.WriteBool(AnswerRes);
    }
    if (CourseSpeed != 0) {
      // 32 is field 4 as a varint, and the 40 below is field 5. The string fields 1 and 2 use tags
      // 10 and 18.
      output.WriteRawTag(32);
      output.WriteInt32(CourseSpeed);
    }
    if (QuestionType != 0) {
      output.WriteRawTag(40);
      output.WriteInt32(QuestionType);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (CourseId.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(CourseId);
    }
    if (QuestionId.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(QuestionId);
    }
    if (AnswerRes != false) {
      // One tag byte plus one value byte: a true bool always encodes as exactly 2 bytes.
      size += 1 + 1;
    }
    if (CourseSpeed != 0) {
      // For example, CourseSpeed 300 adds 1 + 2 = 3 bytes, since 300 is above 127 and needs two
      // varint bytes.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(CourseSpeed);
    }
    if (QuestionType != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(QuestionType);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(ReqCourseExaminationQuestions other) {
    if (other == null) {
      return;
    }
    if (other.CourseId.Length != 0) {
      CourseId = other.CourseId;
    }
    if (other.QuestionId.Length != 0) {
      QuestionId = other.QuestionId;
    }
    // Only true is copied, so merging a source whose AnswerRes is false never clears a true
    // already held here.
    if (other.AnswerRes != false) {
      AnswerRes = other.AnswerRes;
    }
    if (other.CourseSpeed != 0) {
      CourseSpeed = other.CourseSpeed;
    }
    if (other.QuestionType != 0) {
      QuestionType = other.QuestionType;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // Loops until ReadTag returns 0. A repeated tag overwrites the earlier value.
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          // Unrecognised tags are skipped and discarded.
          input.SkipLastField();
          break;
        case 10: {
          CourseId = input.ReadString();
          break;
        }
        case 18: {
          QuestionId = input.ReadString();
          break;
        }
        case 24: {
          // ReadBool treats any nonzero varint as true.
          AnswerRes = input.ReadBool();
          break;
        }
        case 32: {
          CourseSpeed = input.ReadInt32();
          break;
        }
        case 40: {
          QuestionType = input.ReadInt32();
          break;
        }
      }
    }
  }
}

#endregion
}

#endregion Designer generated code
