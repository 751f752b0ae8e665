/*
 * Defines three protocol buffer message classes in the Msg namespace. The first is a request that
 * submits the results of a course session: course id, end state, speed, duration, flower and star
 * counts, and submission type. The second is a response that echoes those values and adds an error
 * code, a text field and a new flower count. The third is a request carrying a course id, a piece
 * of learned content and a content type. In each class, property setters store values,
 * CalculateSize and WriteTo encode the non-default fields as protobuf wire bytes in field-number
 * order, and MergeFrom reads such bytes back tag by tag. The static Parser fills a fresh instance
 * through MergeFrom, and Descriptor fetches the type's metadata by index from MsgReflection.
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
/// 提交课程信息
/// </summary>
public sealed class ReqCourseLink : pb::IMessage<ReqCourseLink>
{
  /// <summary>
  /// One parser is shared by all callers; its factory lambda supplies a new empty ReqCourseLink for
  /// each parse to fill, so parsing never reuses an earlier result.
  /// </summary>
  private static readonly pb::MessageParser<ReqCourseLink> _parser = new pb::MessageParser<ReqCourseLink>(() => new ReqCourseLink());

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ReqCourseLink> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 13 picks this type's entry from MsgReflection's list of message types. Reflection
    // users such as the JsonFormatter in ToString read field names from that entry, so the index
    // must point at the ReqCourseLink descriptor.
    get { return global::Msg.MsgReflection.Descriptor.MessageTypes[13]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    // Routes the interface's instance-level Descriptor to the static one, so lookups through an
    // instance and through the type return the same object.
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ReqCourseLink() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ReqCourseLink(ReqCourseLink other) : this() {
    // Every field is an int or a string, so copying them one by one gives an independent message.
    // Strings are immutable, so sharing the reference does not link the two copies.
    courseId_ = other.courseId_;
    overState_ = other.overState_;
    courseSpeed_ = other.courseSpeed_;
    learnDuration_ = other.learnDuration_;
    flowerCount_ = other.flowerCount_;
    starCount_ = other.starCount_;
    submittalType_ = other.submittalType_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ReqCourseLink Clone() {
    // Delegates to the copy constructor, so changing a field on the clone leaves this instance
    // unchanged.
    return new ReqCourseLink(this);
  }

  /// <summary>Field number for the "CourseId" field.</summary>
  public const int CourseIdFieldNumber = 1;
  /// <summary>
  /// Starts as an empty string rather than null, and the setter refuses null. CourseId is therefore
  /// never null, which is why the Length checks below need no null guard.
  /// </summary>
  private string courseId_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string CourseId {
    get { return courseId_; }
    set {
      // Assigning null throws ArgumentNullException instead of storing it; assign an empty string
      // to clear the field.
      courseId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "OverState" field.</summary>
  public const int OverStateFieldNumber = 2;
  private int overState_;
  /// <summary>
  ///0结束1退出
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int OverState {
    get { return overState_; }
    set {
      // Any int is stored as given; nothing here limits it to the two values named in the comment
      // above.
      overState_ = value;
    }
  }

  /// <summary>Field number for the "CourseSpeed" field.</summary>
  public const int CourseSpeedFieldNumber = 3;
  private int courseSpeed_;
  /// <summary>
  /// 课程速度
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CourseSpeed {
    get { return courseSpeed_; }
    set {
      courseSpeed_ = value;
    }
  }

  /// <summary>Field number for the "LearnDuration" field.</summary>
  public const int LearnDurationFieldNumber = 4;
  private int learnDuration_;
  /// <summary>
  /// 学习时长
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int LearnDuration {
    get { return learnDuration_; }
    set {
      learnDuration_ = value;
    }
  }

  /// <summary>Field number for the "FlowerCount" field.</summary>
  public const int FlowerCountFieldNumber = 5;
  private int flowerCount_;
  /// <summary>
  /// 小红花数量
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int FlowerCount {
    get { return flowerCount_; }
    set {
      flowerCount_ = value;
    }
  }

  /// <summary>Field number for the "StarCount" field.</summary>
  public const int StarCountFieldNumber = 6;
  private int starCount_;
  /// <summary>
  /// 小星星数量
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int StarCount {
    get { return starCount_; }
    set {
      starCount_ = value;
    }
  }

  /// <summary>Field number for the "SubmittalType" field.</summary>
  public const int SubmittalTypeFieldNumber = 7;
  private int submittalType_;
  /// <summary>
  /// 提交方式 1 微课 2 补①② 3 补数据 4 音频 5 视频云直播 6 音频云直播
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int SubmittalType {
    get { return submittalType_; }
    set {
      // Accepts any int. The default 0 is not among the listed kinds, and because it is the
      // default it is never written to the wire.
      submittalType_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as ReqCourseLink);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(ReqCourseLink other) {
    // A null argument, including a failed cast from the object overload, compares unequal; the
    // same reference returns true without checking any fields.
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // C# string != compares text ordinally, so two different string objects with the same
    // characters count as equal.
    if (CourseId != other.CourseId) return false;
    if (OverState != other.OverState) return false;
    if (CourseSpeed != other.CourseSpeed) return false;
    if (LearnDuration != other.LearnDuration) return false;
    if (FlowerCount != other.FlowerCount) return false;
    if (StarCount != other.StarCount) return false;
    if (SubmittalType != other.SubmittalType) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // The hash starts at 1 and XORs in only the non-default fields, matching what WriteTo emits,
    // so equal messages hash alike. For example, with only OverState = 1 set, hash = 1 ^ 1 = 0,
    // because int.GetHashCode returns the value itself.
    int hash = 1;
    if (CourseId.Length != 0) hash ^= CourseId.GetHashCode();
    if (OverState != 0) hash ^= OverState.GetHashCode();
    if (CourseSpeed != 0) hash ^= CourseSpeed.GetHashCode();
    if (LearnDuration != 0) hash ^= LearnDuration.GetHashCode();
    if (FlowerCount != 0) hash ^= FlowerCount.GetHashCode();
    if (StarCount != 0) hash ^= StarCount.GetHashCode();
    if (SubmittalType != 0) hash ^= SubmittalType.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    // Renders the message as JSON text, using the descriptor for field names, which is handy for
    // logs and debugging.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Tag 10 is (1 << 3) | 2, meaning field 1 with length-delimited wire type. WriteString then
    // writes the UTF-8 byte count as a varint, followed by the bytes. An empty string is not
    // written at all.
    if (CourseId.Length != 0) {
      output.WriteRawTag(10);
      output.WriteString(CourseId);
    }
    if (OverState != 0) {
      // Tag 16 is (2 << 3) | 0, meaning field 2 as a varint. Tags 24 through 56 follow the same
      // pattern for fields 3 to 7. A zero value is skipped, so the receiver reads 0 back either
      // way.
      output.WriteRawTag(16);
      // A negative int is sign-extended and encoded as a 10-byte varint, so negative values cost
      // far more space than small positive ones.
      output.WriteInt32(OverState);
    }
    if (CourseSpeed != 0) {
      output.WriteRawTag(24);
      output.WriteInt32(CourseSpeed);
    }
    if (LearnDuration != 0) {
      output.WriteRawTag(32);
      output.WriteInt32(LearnDuration);
    }
    if (FlowerCount != 0) {
      output.WriteRawTag(40);
      output.WriteInt32(FlowerCount);
    }
    if (StarCount != 0) {
      output.WriteRawTag(48);
      output.WriteInt32(StarCount);
    }
    if (SubmittalType != 0) {
      output.WriteRawTag(56);
      output.WriteInt32(SubmittalType);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // Each present field costs one tag byte, since field numbers 1 to 7 give tags below 128, plus
    // its payload. Example: CourseId "ab" adds 1 + (1 length byte + 2) = 4 and OverState 1 adds 1
    // + 1 = 2, for a total of 6, which is exactly what WriteTo emits. The skip conditions here
    // must stay identical to WriteTo's.
    int size = 0;
    if (CourseId.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(CourseId);
    }
    if (OverState != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(OverState);
    }
    if (CourseSpeed != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(CourseSpeed);
    }
    if (LearnDuration != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(LearnDuration);
    }
    if (FlowerCount != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(FlowerCount);
    }
    if (StarCount != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(StarCount);
    }
    if (SubmittalType != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(SubmittalType);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(ReqCourseLink other) {
    // Merging from null leaves this message unchanged.
    if (other == null) {
      return;
    }
    // Only non-default values overwrite, so a merge can never reset a field back to 0 or an empty
    // string; to clear a field, set it directly.
    if (other.CourseId.Length != 0) {
      CourseId = other.CourseId;
    }
    if (other.OverState != 0) {
      OverState = other.OverState;
    }
    if (other.CourseSpeed != 0) {
      CourseSpeed = other.CourseSpeed;
    }
    if (other.LearnDuration != 0) {
      LearnDuration = other.LearnDuration;
    }
    if (other.FlowerCount != 0) {
      FlowerCount = other.FlowerCount;
    }
    if (other.StarCount != 0) {
      StarCount = other.StarCount;
    }
    if (other.SubmittalType != 0) {
      SubmittalType = other.SubmittalType;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop. Fields missing from the
    // input keep whatever value this instance already had.
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          // Each case matches the full tag, meaning field number plus wire type. Unknown fields,
          // and known fields with an unexpected wire type, fall through to here and are discarded,
          // so re-serializing drops them.
          input.SkipLastField();
          break;
        case 10: {
          // If a field appears more than once in the input, each read overwrites the last, so the
          // final occurrence wins.
          CourseId = input.ReadString();
          break;
        }
        case 16: {
          OverState = input.ReadInt32();
          break;
        }
        case 24: {
          CourseSpeed = input.ReadInt32();
          break;
        }
        case 32: {
          LearnDuration = input.ReadInt32();
          break;
        }
        case 40: {
          FlowerCount = input.ReadInt32();
          break;
        }
        case 48: {
          StarCount = input.ReadInt32();
          break;
        }
        case 56: {
          SubmittalType = input.ReadInt32();
          break;
        }
      }
    }
  }
}

/// <summary>
/// 上课信息返回
/// </summary>
public sealed class ResCourseLink : pb::IMessage<ResCourseLink>
{
  /// <summary>
  /// Shared parser; each parse starts from a new empty ResCourseLink.
  /// </summary>
  private static readonly pb::MessageParser<ResCourseLink> _parser = new pb::MessageParser<ResCourseLink>(() => new ResCourseLink());

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ResCourseLink> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 14 selects this response type's descriptor in MsgReflection's message list.
    get { return global::Msg.MsgReflection.Descriptor.MessageTypes[14]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ResCourseLink() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ResCourseLink(ResCourseLink other) : this() {
    // Copies all ten int and string fields one by one, giving an independent message.
    errCode_ = other.errCode_;
    msg_ = other.msg_;
    learnDuration_ = other.learnDuration_;
    flowerCount_ = other.flowerCount_;
    starCount_ = other.starCount_;
    submittalType_ = other.submittalType_;
    courseId_ = other.courseId_;
    overState_ = other.overState_;
    courseSpeed_ = other.courseSpeed_;
    newFlowerCount_ = other.newFlowerCount_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ResCourseLink Clone() {
    return new ResCourseLink(this);
  }

  /// <summary>Field number for the "ErrCode" field.</summary>
  public const int ErrCodeFieldNumber = 1;
  /// <summary>
  /// An ErrCode of 0 is never written, so the receiver sees 0 whether the sender set it to 0 or
  /// left it unset.
  /// </summary>
  private int errCode_;
  /// <summary>
  /// 是否成功
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int ErrCode {
    get { return errCode_; }
    set {
      errCode_ = value;
    }
  }

  /// <summary>Field number for the "Msg" field.</summary>
  public const int MsgFieldNumber = 2;
  /// <summary>
  /// Like the other string fields, Msg starts empty and its setter rejects null, so Msg.Length is
  /// always safe to read.
  /// </summary>
  private string msg_ = "";
  /// <summary>
  /// 返回编码
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Msg {
    get { return msg_; }
    set {
      msg_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "LearnDuration" field.</summary>
  public const int LearnDurationFieldNumber = 3;
  private int learnDuration_;
  /// <summary>
  /// 学习时长
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int LearnDuration {
    get { return learnDuration_; }
    set {
      learnDuration_ = value;
    }
  }

  /// <summary>Field number for the "FlowerCount" field.</summary>
  public const int FlowerCountFieldNumber = 4;
  private int flowerCount_;
  /// <summary>
  /// 小红花数量
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int FlowerCount {
    get { return flowerCount_; }
    set {
      flowerCount_ = value;
    }
  }

  /// <summary>Field number for the "StarCount" field.</summary>
  public const int StarCountFieldNumber = 5;
  private int starCount_;
  /// <summary>
  /// 小星星数量
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int StarCount {
    get { return starCount_; }
    set {
      starCount_ = value;
    }
  }

  /// <summary>Field number for the "SubmittalType" field.</summary>
  public const int SubmittalTypeFieldNumber = 6;
  private int submittalType_;
  /// <summary>
  /// 提交方式 1 微课 2 补①② 3 补数据 4 音频 5 视频云直播 6 音频云直播
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int SubmittalType {
    get { return submittalType_; }
    set {
      submittalType_ = value;
    }
  }

  /// <summary>Field number for the "CourseId" field.</summary>
  public const int CourseIdFieldNumber = 7;
  /// <summary>
  /// Here CourseId is field 7 (tag 58) rather than field 1 as in ReqCourseLink, and fields 3 to 6
  /// carry different meanings by number. Tag 24, for example, is CourseSpeed in the request but
  /// LearnDuration here, so bytes of one type must not be parsed with the other type's Parser.
  /// </summary>
  private string courseId_ = "";
  /// <summary>
  /// 课程ID
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string CourseId {
    get { return courseId_; }
    set {
      courseId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "OverState" field.</summary>
  public const int OverStateFieldNumber = 8;
  private int overState_;
  /// <summary>
  ///0结束1退出
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int OverState {
    get { return overState_; }
    set {
      overState_ = value;
    }
  }

  /// <summary>Field number for the "CourseSpeed" field.</summary>
  public const int CourseSpeedFieldNumber = 9;
  private int courseSpeed_;
  /// <summary>
  /// 课程速度
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CourseSpeed {
    get { return courseSpeed_; }
    set {
      courseSpeed_ = value;
    }
  }

  /// <summary>Field number for the "NewFlowerCount" field.</summary>
  public const int NewFlowerCountFieldNumber = 10;
  /// <summary>
  /// Field 10 gives tag (10 &lt;&lt; 3) | 0 = 80, which is still below 128, so its tag also takes
  /// one byte.
  /// </summary>
  private int newFlowerCount_;
  /// <summary>
  /// 新小红花数量
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int NewFlowerCount {
    get { return newFlowerCount_; }
    set {
      newFlowerCount_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as ResCourseLink);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(ResCourseLink other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Every one of the ten fields must match; the order of the checks only affects how early a
    // mismatch returns.
    if (ErrCode != other.ErrCode) return false;
    if (Msg != other.Msg) return false;
    if (LearnDuration != other.LearnDuration) return false;
    if (FlowerCount != other.FlowerCount) return false;
    if (StarCount != other.StarCount) return false;
    if (SubmittalType != other.SubmittalType) return false;
    if (CourseId != other.CourseId) return false;
    if (OverState != other.OverState) return false;
    if (CourseSpeed != other.CourseSpeed) return false;
    if (NewFlowerCount != other.NewFlowerCount) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Uses the same XOR rule as the request. Only fields that differ from their defaults change
    // the starting value of 1.
    int hash = 1;
    if (ErrCode != 0) hash ^= ErrCode.GetHashCode();
    if (Msg.Length != 0) hash ^= Msg.GetHashCode();
    if (LearnDuration != 0) hash ^= LearnDuration.GetHashCode();
    if (FlowerCount != 0) hash ^= FlowerCount.GetHashCode();
    if (StarCount != 0) hash ^= StarCount.GetHashCode();
    if (SubmittalType != 0) hash ^= SubmittalType.GetHashCode();
    if (CourseId.Length != 0) hash ^= CourseId.GetHashCode();
    if (OverState != 0) hash ^= OverState.GetHashCode();
    if (CourseSpeed != 0) hash ^= CourseSpeed.GetHashCode();
    if (NewFlowerCount != 0) hash ^= NewFlowerCount.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Tag 8 is field 1 as a varint, and tag 18 is field 2 as a length-delimited string. Fields are
    // written in number order from 1 to 10.
    if (ErrCode != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(ErrCode);
    }
    if (Msg.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(Msg);
    }
    if (LearnDuration != 0) {
      output.WriteRawTag(24);
      output.WriteInt32(LearnDuration);
    }
    if (FlowerCount != 0) {
      output.WriteRawTag(32);
      output.WriteInt32(FlowerCount);
    }
    if (StarCount != 0) {
      output.WriteRawTag(40);
      output.WriteInt32(StarCount);
    }
    if (SubmittalType != 0) {
      output.WriteRawTag(48);
      output.WriteInt32(SubmittalType);
    }
    if (CourseId.Length != 0) {
      // Tag 58 is (7 << 3) | 2, meaning the course id as a length-delimited string.
      output.WriteRawTag(58);
      output.WriteString(CourseId);
    }
    if (OverState != 0) {
      output.WriteRawTag(64);
      output.WriteInt32(OverState);
    }
    if (CourseSpeed != 0) {
      output.WriteRawTag(72);
      output.WriteInt32(CourseSpeed);
    }
    if (NewFlowerCount != 0) {
      output.WriteRawTag(80);
      output.WriteInt32(NewFlowerCount);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // Same sizing rule as the request: one tag byte plus the payload for each present field.
    // Example: ErrCode 0 and Msg "ok" give 0 + (1 + 1 + 2) = 4 bytes, since the zero ErrCode is
    // omitted.
    int size = 0;
    if (ErrCode != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(ErrCode);
    }
    if (Msg.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Msg);
    }
    if (LearnDuration != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(LearnDuration);
    }
    if (FlowerCount != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(FlowerCount);
    }
    if (StarCount != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(StarCount);
    }
    if (SubmittalType != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(SubmittalType);
    }
    if (CourseId.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(CourseId);
    }
    if (OverState != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(OverState);
    }
    if (CourseSpeed != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(CourseSpeed);
    }
    if (NewFlowerCount != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(NewFlowerCount);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(ResCourseLink other) {
    if (other == null) {
      return;
    }
    // Non-default values from the other message overwrite this one's; a zero or empty field in the
    // other message leaves this one's value in place.
    if (other.ErrCode != 0) {
      ErrCode = other.ErrCode;
    }
    if (other.Msg.Length != 0) {
      Msg = other.Msg;
    }
    if (other.LearnDuration != 0) {
      LearnDuration = other.LearnDuration;
    }
    if (other.FlowerCount != 0) {
      FlowerCount = other.FlowerCount;
    }
    if (other.StarCount != 0) {
      StarCount = other.StarCount;
    }
    if (other.SubmittalType != 0) {
      SubmittalType = other.SubmittalType;
    }
    if (other.CourseId.Length != 0) {
      CourseId = other.CourseId;
    }
    if (other.OverState != 0) {
      OverState = other.OverState;
    }
    if (other.CourseSpeed != 0) {
      CourseSpeed = other.CourseSpeed;
    }
    if (other.NewFlowerCount != 0) {
      NewFlowerCount = other.NewFlowerCount;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // Reads until ReadTag returns 0. Unmatched tags are skipped, and repeated fields end with the
    // last value read.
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
        case 24: {
          LearnDuration = input.ReadInt32();
          break;
        }
        case 32: {
          FlowerCount = input.ReadInt32();
          break;
        }
        case 40: {
          StarCount = input.ReadInt32();
          break;
        }
        case 48: {
          SubmittalType = input.ReadInt32();
          break;
        }
        case 58: {
          // Tag 58 carries the course id here, not the 10 used by the request types.
          CourseId = input.ReadString();
          break;
        }
        case 64: {
          OverState = input.ReadInt32();
          break;
        }
        case 72: {
          CourseSpeed = input.ReadInt32();
          break;
        }
        case 80: {
          NewFlowerCount = input.ReadInt32();
          break;
        }
      }
    }
  }
}

/// <summary>
/// 课堂小花数量 REQ：500
/// </summary>
public sealed class ReqCourseLearnListen : pb::IMessage<ReqCourseLearnListen>
{
  /// <summary>
  /// Shared parser whose factory yields a new empty ReqCourseLearnListen for each parse.
  /// </summary>
  private static readonly pb::MessageParser<ReqCourseLearnListen> _parser = new pb::MessageParser<ReqCourseLearnListen>(() => new ReqCourseLearnListen());

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ReqCourseLearnListen> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 15 selects this message's descriptor in MsgReflection's list.
    get { return global::Msg.MsgReflection.Descriptor.MessageTypes[15]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ReqCourseLearnListen() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ReqCourseLearnListen(ReqCourseLearnListen other) : this() {
    // Copies the two strings and one int, giving an independent message.
    courseId_ = other.courseId_;
    learnContent_ = other.learnContent_;
    contentType_ = other.contentType_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ReqCourseLearnListen Clone() {
    return new ReqCourseLearnListen(this);
  }

  /// <summary>Field number for the "CourseId" field.</summary>
  public const int CourseIdFieldNumber = 1;
  private string courseId_ = "";
  /// <summary>
  /// 课程ID
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string CourseId {
    get { return courseId_; }
    set {
      courseId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "LearnContent" field.</summary>
  public const int LearnContentFieldNumber = 2;
  /// <summary>
  /// LearnContent is a string, so the example index from the comment travels as the text "5", which
  /// encodes as tag 18, one length byte and one data byte, 3 bytes in all. Callers must do any
  /// conversion to a number themselves.
  /// </summary>
  private string learnContent_ = "";
  /// <summary>
  /// 段索引 例如5
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string LearnContent {
    get { return learnContent_; }
    set {
      learnContent_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "ContentType" field.</summary>
  public const int ContentTypeFieldNumber = 3;
  /// <summary>
  /// Any int is accepted. The default 0 is not among the listed types and is never written to the
  /// wire.
  /// </summary>
  private int contentType_;
  /// <summary>
  ///1 听课 2 百科 3 诗句 4 国学 5 名人名言 6 词汇
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int ContentType {
    get { return contentType_; }
    set {
      contentType_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as ReqCourseLearnListen);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(ReqCourseLearnListen other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Compares the two strings ordinally and the int by value; all three must match.
    if (CourseId != other.CourseId) return false;
    if (LearnContent != other.LearnContent) return false;
    if (ContentType != other.ContentType) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Starts at 1 and XORs in the hashes of non-empty strings and a non-zero ContentType.
    int hash = 1;
    if (CourseId.Length != 0) hash ^= CourseId.GetHashCode();
    if (LearnContent.Length != 0) hash ^= LearnContent.GetHashCode();
    if (ContentType != 0) hash ^= ContentType.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Tags 10, 18 and 24 mark fields 1 (string), 2 (string) and 3 (varint). Field 3 here is
    // ContentType, not the CourseSpeed that uses tag 24 in ReqCourseLink.
    if (CourseId.Length != 0) {
      output.WriteRawTag(10);
      output.WriteString(CourseId);
    }
    if (LearnContent.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(LearnContent);
    }
    if (ContentType != 0) {
      output.WriteRawTag(24);
      output.WriteInt32(ContentType);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // Example: CourseId "c1", LearnContent "5" and ContentType 1 give (1 + 1 + 2) + (1 + 1 + 1) +
    // (1 + 1) = 9 bytes, matching what WriteTo emits.
    int size = 0;
    if (CourseId.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(CourseId);
    }
    if (LearnContent.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(LearnContent);
    }
    if (ContentType != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(ContentType);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(ReqCourseLearnListen other) {
    // A null argument leaves this message unchanged.
    if (other == null) {
      return;
    }
    // Only non-empty strings and a non-zero ContentType overwrite this message's values.
    if (other.CourseId.Length != 0) {
      CourseId = other.CourseId;
    }
    if (other.LearnContent.Length != 0) {
      LearnContent = other.LearnContent;
    }
    if (other.ContentType != 0) {
      ContentType = other.ContentType;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // Loops until ReadTag returns 0 at the end of the input. Unknown tags are skipped by the
    // default case and are not kept.
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 10: {
          CourseId = input.ReadString();
          break;
        }
        case 18: {
          // A repeated LearnContent replaces the earlier one rather than being appended to it.
          LearnContent = input.ReadString();
          break;
        }
        case 24: {
          ContentType = input.ReadInt32();
          break;
        }
      }
    }
  }
}
#endregion
}

#endregion Designer generated code
