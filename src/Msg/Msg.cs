/*
 * Holds two protocol buffer message types, ResEntity and UserClass, and converts them to and from
 * the protobuf binary wire format through Google.Protobuf. Each type finds its descriptor in
 * MsgReflection by list position and creates instances through a static MessageParser. WriteTo
 * must emit exactly the bytes that CalculateSize counts, and MergeFrom(CodedInputStream) reverses
 * WriteTo by switching on decoded wire tags. ResEntity holds a UserClass in ClassInfo, so copying,
 * comparing, sizing, writing and merging a ResEntity call into UserClass's matching methods.
 * Scalars equal to 0 or "" are never written, so after a round trip a default value and an absent
 * field look the same.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace Msg {

  #region Messages
  public sealed class ResEntity : pb::IMessage<ResEntity>
  {
    /// <summary>
    /// The factory lambda gives each parse a fresh empty ResEntity, and the parser fills it through
    /// MergeFrom(CodedInputStream), so parsed messages share no state.
    /// </summary>
    private static readonly pb::MessageParser<ResEntity> _parser = new pb::MessageParser<ResEntity>(() => new ResEntity());
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<ResEntity> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // The descriptor is looked up by position 73 in MsgReflection's message list, so this index
      // must match where this message sits in the schema. ToString's JSON output and any
      // reflection over this type depend on it.
      get { return global::Msg.MsgReflection.Descriptor.MessageTypes[73]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // The explicit interface member forwards to the static Descriptor, so code that holds only
      // an IMessage sees the same descriptor as code that uses the concrete type.
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ResEntity() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ResEntity(ResEntity other) : this() {
      errCode_ = other.errCode_;
      msg_ = other.msg_;
      token_ = other.token_;
      userId_ = other.userId_;
      // The null test reads other.baseInfo_ directly, and the clone is then stored through the
      // BaseInfo setter, which accepts null.
      BaseInfo = other.baseInfo_ != null ? other.BaseInfo.Clone() : null;
      ClassInfo = other.classInfo_ != null ? other.ClassInfo.Clone() : null;
      courses_ = other.courses_.Clone();
      goods_ = other.goods_.Clone();
      coupons_ = other.coupons_.Clone();
      flowerCount_ = other.flowerCount_;
      starCount_ = other.starCount_;
      weekReports_ = other.weekReports_.Clone();
      gemstoneDetail_ = other.gemstoneDetail_.Clone();
      banners_ = other.banners_.Clone();
      usingItems_ = other.usingItems_.Clone();
      unlockItems_ = other.unlockItems_.Clone();
      loginType_ = other.loginType_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ResEntity Clone() {
      // Delegates to the copy constructor, so Clone follows the same deep-copy rules.
      return new ResEntity(this);
    }

    /// <summary>Field number for the "errCode" field.</summary>
    public const int ErrCodeFieldNumber = 1;
    /// <summary>
    /// Zero is both the initial value and the "not present" value: WriteTo, CalculateSize and
    /// MergeFrom all skip a zero ErrCode.
    /// </summary>
    private int errCode_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int ErrCode {
      get { return errCode_; }
      set {
        errCode_ = value;
      }
    }

    /// <summary>Field number for the "msg" field.</summary>
    public const int MsgFieldNumber = 2;
    private string msg_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string Msg {
      get { return msg_; }
      set {
        // CheckNotNull throws on null, so msg_ is never null. Equals, GetHashCode, WriteTo and
        // CalculateSize rely on this when they read Msg.Length with no null check.
        msg_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "token" field.</summary>
    public const int TokenFieldNumber = 3;
    private string token_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string Token {
      get { return token_; }
      set {
        // Same non-null rule as Msg. An empty Token is treated as absent, so setting Token to ""
        // removes it from the serialized output.
        token_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "userId" field.</summary>
    public const int UserIdFieldNumber = 4;
    private int userId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int UserId {
      get { return userId_; }
      set {
        userId_ = value;
      }
    }

    /// <summary>Field number for the "baseInfo" field.</summary>
    public const int BaseInfoFieldNumber = 5;
    /// <summary>
    /// A null baseInfo_ means the field is absent. An empty but non-null UserBaseInfo differs from
    /// that: WriteTo still emits tag 42 for it, followed by a zero-length body.
    /// </summary>
    private global::Msg.UserBaseInfo baseInfo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Msg.UserBaseInfo BaseInfo {
      get { return baseInfo_; }
      set {
        // The setter accepts null, so assigning null is how the nested message is removed from the
        // output.
        baseInfo_ = value;
      }
    }

    /// <summary>Field number for the "classInfo" field.</summary>
    public const int ClassInfoFieldNumber = 6;
    private global::Msg.UserClass classInfo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Msg.UserClass ClassInfo {
      get { return classInfo_; }
      set {
        classInfo_ = value;
      }
    }

    /// <summary>Field number for the "courses" field.</summary>
    public const int CoursesFieldNumber = 7;
    /// <summary>
    /// The map is encoded as repeated entry messages on field 7 (outer tag 58 = 7&lt;&lt;3|2).
    /// Inside each entry, the key uses tag 10 (field 1, length-delimited string) and the CourseInfo
    /// value uses tag 18 (field 2, length-delimited message).
    /// </summary>
    private static readonly pbc::MapField<string, global::Msg.CourseInfo>.Codec _map_courses_codec
        = new pbc::MapField<string, global::Msg.CourseInfo>.Codec(pb::FieldCodec.ForString(10), pb::FieldCodec.ForMessage(18, global::Msg.CourseInfo.Parser), 58);
    /// <summary>
    /// The collection is readonly and exposed only through a getter. Callers can change its
    /// contents but cannot replace it, which is why the copy constructor and MergeFrom work on the
    /// existing instance.
    /// </summary>
    private readonly pbc::MapField<string, global::Msg.CourseInfo> courses_ = new pbc::MapField<string, global::Msg.CourseInfo>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::MapField<string, global::Msg.CourseInfo> Courses {
      get { return courses_; }
    }

    /// <summary>Field number for the "goods" field.</summary>
    public const int GoodsFieldNumber = 8;
    /// <summary>
    /// Tag 66 = 8&lt;&lt;3|2. Each GoodsInfo element is written as its own length-delimited record
    /// carrying that tag.
    /// </summary>
    private static readonly pb::FieldCodec<global::Msg.GoodsInfo> _repeated_goods_codec
        = pb::FieldCodec.ForMessage(66, global::Msg.GoodsInfo.Parser);
    private readonly pbc::RepeatedField<global::Msg.GoodsInfo> goods_ = new pbc::RepeatedField<global::Msg.GoodsInfo>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<global::Msg.GoodsInfo> Goods {
      get { return goods_; }
    }

    /// <summary>Field number for the "coupons" field.</summary>
    public const int CouponsFieldNumber = 9;
    /// <summary>
    /// Tag 74 = 9&lt;&lt;3|2. Each CouponInfo element becomes one length-delimited record, in list
    /// order.
    /// </summary>
    private static readonly pb::FieldCodec<global::Msg.CouponInfo> _repeated_coupons_codec
        = pb::FieldCodec.ForMessage(74, global::Msg.CouponInfo.Parser);
    private readonly pbc::RepeatedField<global::Msg.CouponInfo> coupons_ = new pbc::RepeatedField<global::Msg.CouponInfo>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<global::Msg.CouponInfo> Coupons {
      get { return coupons_; }
    }

    /// <summary>Field number for the "flowerCount" field.</summary>
    public const int FlowerCountFieldNumber = 10;
    private int flowerCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int FlowerCount {
      get { return flowerCount_; }
      set {
        flowerCount_ = value;
      }
    }

    /// <summary>Field number for the "starCount" field.</summary>
    public const int StarCountFieldNumber = 11;
    private int starCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int StarCount {
      get { return starCount_; }
      set {
        starCount_ = value;
      }
    }

    /// <summary>Field number for the "weekReports" field.</summary>
    public const int WeekReportsFieldNumber = 12;
    /// <summary>
    /// Entries use outer tag 98 = 12&lt;&lt;3|2. Inside an entry, the int key has tag 8 (field 1,
    /// varint) and the string value has tag 18 (field 2, length-delimited).
    /// </summary>
    private static readonly pbc::MapField<int, string>.Codec _map_weekReports_codec
        = new pbc::MapField<int, string>.Codec(pb::FieldCodec.ForInt32(8), pb::FieldCodec.ForString(18), 98);
    private readonly pbc::MapField<int, string> weekReports_ = new pbc::MapField<int, string>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::MapField<int, string> WeekReports {
      get { return weekReports_; }
    }

    /// <summary>Field number for the "gemstoneDetail" field.</summary>
    public const int GemstoneDetailFieldNumber = 13;
    /// <summary>
    /// Tag 106 = 13&lt;&lt;3|2 carries the length-delimited wire type, so the ints are written
    /// packed: a single tag, a byte length, and then every value as a varint.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_gemstoneDetail_codec
        = pb::FieldCodec.ForInt32(106);
    private readonly pbc::RepeatedField<int> gemstoneDetail_ = new pbc::RepeatedField<int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<int> GemstoneDetail {
      get { return gemstoneDetail_; }
    }

    /// <summary>Field number for the "banners" field.</summary>
    public const int BannersFieldNumber = 14;
    private static readonly pb::FieldCodec<global::Msg.BannerInfo> _repeated_banners_codec
        = pb::FieldCodec.ForMessage(114, global::Msg.BannerInfo.Parser);
    private readonly pbc::RepeatedField<global::Msg.BannerInfo> banners_ = new pbc::RepeatedField<global::Msg.BannerInfo>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<global::Msg.BannerInfo> Banners {
      get { return banners_; }
    }

    /// <summary>Field number for the "usingItems" field.</summary>
    public const int UsingItemsFieldNumber = 15;
    /// <summary>
    /// Entries use outer tag 122 = 15&lt;&lt;3|2. Inside an entry, the key has tag 8 and the value
    /// has tag 16 = 2&lt;&lt;3|0, and both are varints.
    /// </summary>
    private static readonly pbc::MapField<int, int>.Codec _map_usingItems_codec
        = new pbc::MapField<int, int>.Codec(pb::FieldCodec.ForInt32(8), pb::FieldCodec.ForInt32(16), 122);
    private readonly pbc::MapField<int, int> usingItems_ = new pbc::MapField<int, int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::MapField<int, int> UsingItems {
      get { return usingItems_; }
    }

    /// <summary>Field number for the "unlockItems" field.</summary>
    public const int UnlockItemsFieldNumber = 16;
    /// <summary>
    /// Tag 130 = 16&lt;&lt;3|2, so these ints are also written packed. Because the field number is
    /// above 15, the tag needs a two-byte varint.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_unlockItems_codec
        = pb::FieldCodec.ForInt32(130);
    private readonly pbc::RepeatedField<int> unlockItems_ = new pbc::RepeatedField<int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<int> UnlockItems {
      get { return unlockItems_; }
    }

    /// <summary>Field number for the "loginType" field.</summary>
    public const int LoginTypeFieldNumber = 17;
    /// <summary>
    /// Field 17 gives tag 17&lt;&lt;3|0 = 136, which is above 127. Its varint form therefore takes
    /// two bytes, which WriteTo and CalculateSize both account for.
    /// </summary>
    private int loginType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int LoginType {
      get { return loginType_; }
      set {
        loginType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      // The as cast turns any non-ResEntity, including null, into null, and the typed Equals
      // returns false for that.
      return Equals(other as ResEntity);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(ResEntity other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ErrCode != other.ErrCode) return false;
      if (Msg != other.Msg) return false;
      if (Token != other.Token) return false;
      if (UserId != other.UserId) return false;
      if (!object.Equals(BaseInfo, other.BaseInfo)) return false;
      if (!object.Equals(ClassInfo, other.ClassInfo)) return false;
      if (!Courses.Equals(other.Courses)) return false;
      if(!goods_.Equals(other.goods_)) return false;
      if(!coupons_.Equals(other.coupons_)) return false;
      if (FlowerCount != other.FlowerCount) return false;
      if (StarCount != other.StarCount) return false;
      if (!WeekReports.Equals(other.WeekReports)) return false;
      if(!gemstoneDetail_.Equals(other.gemstoneDetail_)) return false;
      if(!banners_.Equals(other.banners_)) return false;
      if (!UsingItems.Equals(other.UsingItems)) return false;
      if(!unlockItems_.Equals(other.unlockItems_)) return false;
      if (LoginType != other.LoginType) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      // Starts from 1 and XORs in each non-default field. Defaults are skipped, which matches how
      // they are treated when serialized. Int32.GetHashCode returns the value itself, so equal
      // ints cancel: ErrCode 5 together with UserId 5 leaves the scalar part at 1^5^5 = 1.
      int hash = 1;
      if (ErrCode != 0) hash ^= ErrCode.GetHashCode();
      if (Msg.Length != 0) hash ^= Msg.GetHashCode();
      if (Token.Length != 0) hash ^= Token.GetHashCode();
      if (UserId != 0) hash ^= UserId.GetHashCode();
      if (baseInfo_ != null) hash ^= BaseInfo.GetHashCode();
      if (classInfo_ != null) hash ^= ClassInfo.GetHashCode();
      hash ^= Courses.GetHashCode();
      hash ^= goods_.GetHashCode();
      hash ^= coupons_.GetHashCode();
      if (FlowerCount != 0) hash ^= FlowerCount.GetHashCode();
      if (StarCount != 0) hash ^= StarCount.GetHashCode();
      hash ^= WeekReports.GetHashCode();
      hash ^= gemstoneDetail_.GetHashCode();
      hash ^= banners_.GetHashCode();
      hash ^= UsingItems.GetHashCode();
      hash ^= unlockItems_.GetHashCode();
      if (LoginType != 0) hash ^= LoginType.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      // ToDiagnosticString builds JSON by walking the descriptor, so its output depends on the
      // index used in Descriptor.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      if (ErrCode != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(ErrCode);
      }
      if (Msg.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Msg);
      }
      if (Token.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Token);
      }
      if (UserId != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(UserId);
      }
      if (baseInfo_ != null) {
        output.WriteRawTag(42);
        output.WriteMessage(BaseInfo);
      }
      if (classInfo_ != null) {
        output.WriteRawTag(50);
        output.WriteMessage(ClassInfo);
      }
      // Collections write nothing when empty, so they need no guard. Each one writes through its
      // static codec, which supplies the tags.
      courses_.WriteTo(output, _map_courses_codec);
      goods_.WriteTo(output, _repeated_goods_codec);
      coupons_.WriteTo(output, _repeated_coupons_codec);
      if (FlowerCount != 0) {
        // Tag 80 = 10<<3|0. StarCount's 88 = 11<<3|0 follows the same pattern.
        output.WriteRawTag(80);
        output.WriteInt32(FlowerCount);
      }
      if (StarCount != 0) {
        output.WriteRawTag(88);
        output.WriteInt32(StarCount);
      }
      weekReports_.WriteTo(output, _map_weekReports_codec);
      gemstoneDetail_.WriteTo(output, _repeated_gemstoneDetail_codec);
      banners_.WriteTo(output, _repeated_banners_codec);
      usingItems_.WriteTo(output, _map_usingItems_codec);
      unlockItems_.WriteTo(output, _repeated_unlockItems_codec);
      if (LoginType != 0) {
        // The varint for 136 is written as its two bytes. The low seven bits (0b0001000) with the
        // continuation bit set give 136, and the remaining 136>>7 = 1 is the second byte.
        output.WriteRawTag(136, 1);
        output.WriteInt32(LoginType);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      // Adds up the tag bytes plus the payload sizes. For example, ErrCode 300 takes 1 tag byte
      // plus a 2-byte varint (0xAC 0x02), which is 3. Any negative int32 takes a 10-byte varint,
      // so ErrCode -1 adds 11.
      int size = 0;
      if (ErrCode != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ErrCode);
      }
      if (Msg.Length != 0) {
        // ComputeStringSize counts the length prefix and the UTF-8 bytes. For example, Msg "ok"
        // adds 1 tag byte, 1 length byte and 2 content bytes, which is 4.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Msg);
      }
      if (Token.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Token);
      }
      if (UserId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UserId);
      }
      if (baseInfo_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(BaseInfo);
      }
      if (classInfo_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ClassInfo);
      }
      size += courses_.CalculateSize(_map_courses_codec);
      size += goods_.CalculateSize(_repeated_goods_codec);
      size += coupons_.CalculateSize(_repeated_coupons_codec);
      if (FlowerCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(FlowerCount);
      }
      if (StarCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(StarCount);
      }
      size += weekReports_.CalculateSize(_map_weekReports_codec);
      size += gemstoneDetail_.CalculateSize(_repeated_gemstoneDetail_codec);
      size += banners_.CalculateSize(_repeated_banners_codec);
      size += usingItems_.CalculateSize(_map_usingItems_codec);
      size += unlockItems_.CalculateSize(_repeated_unlockItems_codec);
      if (LoginType != 0) {
        // Uses 2 rather than 1 because the LoginType tag takes two bytes (136, 1) in WriteTo.
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(LoginType);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(ResEntity other) {
      // A null source is treated as an empty message, so nothing changes.
      if (other == null) {
        return;
      }
      if (other.ErrCode != 0) {
        ErrCode = other.ErrCode;
      }
      if (other.Msg.Length != 0) {
        Msg = other.Msg;
      }
      if (other.Token.Length != 0) {
        Token = other.Token;
      }
      if (other.UserId != 0) {
        UserId = other.UserId;
      }
      if (other.baseInfo_ != null) {
        // The target is created on demand so the source's nested contents have somewhere to go.
        // BaseInfo.MergeFrom then applies the same field-by-field rules one level down.
        if (baseInfo_ == null) {
          baseInfo_ = new global::Msg.UserBaseInfo();
        }
        BaseInfo.MergeFrom(other.BaseInfo);
      }
      if (other.classInfo_ != null) {
        if (classInfo_ == null) {
          classInfo_ = new global::Msg.UserClass();
        }
        ClassInfo.MergeFrom(other.ClassInfo);
      }
      courses_.Add(other.courses_);
      goods_.Add(other.goods_);
      coupons_.Add(other.coupons_);
      if (other.FlowerCount != 0) {
        FlowerCount = other.FlowerCount;
      }
      if (other.StarCount != 0) {
        StarCount = other.StarCount;
      }
      weekReports_.Add(other.weekReports_);
      gemstoneDetail_.Add(other.gemstoneDetail_);
      banners_.Add(other.banners_);
      usingItems_.Add(other.usingItems_);
      unlockItems_.Add(other.unlockItems_);
      if (other.LoginType != 0) {
        LoginType = other.LoginType;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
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
            Token = input.ReadString();
            break;
          }
          case 32: {
            UserId = input.ReadInt32();
            break;
          }
          case 42: {
            // Parsing into the existing instance means a second occurrence of tag 42 merges into
            // the first instead of replacing it.
            if (baseInfo_ == null) {
              baseInfo_ = new global::Msg.UserBaseInfo();
            }
            input.ReadMessage(baseInfo_);
            break;
          }
          case 50: {
            if (classInfo_ == null) {
              classInfo_ = new global::Msg.UserClass();
            }
            input.ReadMessage(classInfo_);
            break;
          }
          case 58: {
            // Each tag-58 record holds exactly one key/value entry, so a map with n entries
            // arrives as n separate records.
            courses_.AddEntriesFrom(input, _map_courses_codec);
            break;
          }
          case 66: {
            goods_.AddEntriesFrom(input, _repeated_goods_codec);
            break;
          }
          case 74: {
            coupons_.AddEntriesFrom(input, _repeated_coupons_codec);
            break;
          }
          case 80: {
            FlowerCount = input.ReadInt32();
            break;
          }
          case 88: {
            StarCount = input.ReadInt32();
            break;
          }
          case 98: {
            weekReports_.AddEntriesFrom(input, _map_weekReports_codec);
            break;
          }
          // Both tag 106 (packed, 13<<3|2) and tag 104 (a single varint, 13<<3|0) are accepted.
          // AddEntriesFrom reads according to the tag it actually received, so either encoding
          // parses.
          case 106:
          case 104: {
            gemstoneDetail_.AddEntriesFrom(input, _repeated_gemstoneDetail_codec);
            break;
          }
          case 114: {
            banners_.AddEntriesFrom(input, _repeated_banners_codec);
            break;
          }
          case 122: {
            usingItems_.AddEntriesFrom(input, _map_usingItems_codec);
            break;
          }
          // 128 = 16<<3|0 (unpacked) and 130 = 16<<3|2 (packed). These cases compare decoded tag
          // values, not raw bytes, so a single case covers the two-byte tags.
          case 130:
          case 128: {
            unlockItems_.AddEntriesFrom(input, _repeated_unlockItems_codec);
            break;
          }
          // 136 is the decoded value of the two-byte tag sequence 136, 1 that WriteTo emits for
          // LoginType.
          case 136: {
            LoginType = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message type carried in ResEntity.ClassInfo, with four string fields and two int fields. It
  /// follows the same defaults-are-absent rules as ResEntity.
  /// </summary>
  public sealed class UserClass : pb::IMessage<UserClass>
  {
    private static readonly pb::MessageParser<UserClass> _parser = new pb::MessageParser<UserClass>(() => new UserClass());
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<UserClass> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Resolved by position 74 in the same descriptor list, which must match this type's place in
      // the schema.
      get { return global::Msg.MsgReflection.Descriptor.MessageTypes[74]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public UserClass() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public UserClass(UserClass other) : this() {
      teachName_ = other.teachName_;
      teachWechatNum_ = other.teachWechatNum_;
      teachWechatCodeUrl_ = other.teachWechatCodeUrl_;
      className_ = other.className_;
      id_ = other.id_;
      style_ = other.style_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public UserClass Clone() {
      return new UserClass(this);
    }

    /// <summary>Field number for the "teachName" field.</summary>
    public const int TeachNameFieldNumber = 1;
    private string teachName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string TeachName {
      get { return teachName_; }
      set {
        // CheckNotNull keeps every string field non-null, which the Length checks in GetHashCode,
        // WriteTo, CalculateSize and MergeFrom depend on.
        teachName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "teachWechatNum" field.</summary>
    public const int TeachWechatNumFieldNumber = 2;
    private string teachWechatNum_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string TeachWechatNum {
      get { return teachWechatNum_; }
      set {
        teachWechatNum_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "teachWechatCodeUrl" field.</summary>
    public const int TeachWechatCodeUrlFieldNumber = 3;
    private string teachWechatCodeUrl_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string TeachWechatCodeUrl {
      get { return teachWechatCodeUrl_; }
      set {
        teachWechatCodeUrl_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "className" field.</summary>
    public const int ClassNameFieldNumber = 4;
    private string className_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string ClassName {
      get { return className_; }
      set {
        className_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 5;
    /// <summary>
    /// A zero Id is treated as absent and is never written. Style behaves the same way.
    /// </summary>
    private int id_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int Id {
      get { return id_; }
      set {
        id_ = value;
      }
    }

    /// <summary>Field number for the "style" field.</summary>
    public const int StyleFieldNumber = 6;
    private int style_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int Style {
      get { return style_; }
      set {
        style_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as UserClass);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(UserClass other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (TeachName != other.TeachName) return false;
      if (TeachWechatNum != other.TeachWechatNum) return false;
      if (TeachWechatCodeUrl != other.TeachWechatCodeUrl) return false;
      if (ClassName != other.ClassName) return false;
      if (Id != other.Id) return false;
      if (Style != other.Style) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      // Follows the same XOR scheme as ResEntity: empty strings and zero ints are skipped, so an
      // all-default UserClass hashes to 1.
      int hash = 1;
      if (TeachName.Length != 0) hash ^= TeachName.GetHashCode();
      if (TeachWechatNum.Length != 0) hash ^= TeachWechatNum.GetHashCode();
      if (TeachWechatCodeUrl.Length != 0) hash ^= TeachWechatCodeUrl.GetHashCode();
      if (ClassName.Length != 0) hash ^= ClassName.GetHashCode();
      if (Id != 0) hash ^= Id.GetHashCode();
      if (Style != 0) hash ^= Style.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      if (TeachName.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(TeachName);
      }
      if (TeachWechatNum.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(TeachWechatNum);
      }
      if (TeachWechatCodeUrl.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(TeachWechatCodeUrl);
      }
      if (ClassName.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(ClassName);
      }
      if (Id != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(Id);
      }
      if (Style != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(Style);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (TeachName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(TeachName);
      }
      if (TeachWechatNum.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(TeachWechatNum);
      }
      if (TeachWechatCodeUrl.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(TeachWechatCodeUrl);
      }
      if (ClassName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ClassName);
      }
      if (Id != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Id);
      }
      if (Style != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Style);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(UserClass other) {
      if (other == null) {
        return;
      }
      if (other.TeachName.Length != 0) {
        TeachName = other.TeachName;
      }
      if (other.TeachWechatNum.Length != 0) {
        TeachWechatNum = other.TeachWechatNum;
      }
      if (other.TeachWechatCodeUrl.Length != 0) {
        TeachWechatCodeUrl = other.TeachWechatCodeUrl;
      }
      if (other.ClassName.Length != 0) {
        ClassName = other.ClassName;
      }
      if (other.Id != 0) {
        Id = other.Id;
      }
      if (other.Style != 0) {
        Style = other.Style;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            TeachName = input.ReadString();
            break;
          }
          case 18: {
            TeachWechatNum = input.ReadString();
            break;
          }
          case 26: {
            TeachWechatCodeUrl = input.ReadString();
            break;
          }
          case 34: {
            ClassName = input.ReadString();
            break;
          }
          case 40: {
            Id = input.ReadInt32();
            break;
          }
          case 48: {
            Style = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  #endregion

}
