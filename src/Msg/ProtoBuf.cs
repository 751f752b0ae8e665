/*
 * Defines protobuf wire messages for goods listings, coupon query results, completed orders, and
 * the ReqUserHeartTokenReport request with its reply, each implementing the Google.Protobuf
 * IMessage contract. Each class keeps its values in private backing fields that four operations
 * must agree on. WriteTo and CalculateSize skip any field holding the proto3 default (0 or empty
 * string) and emit the rest in field-number order. MergeFrom(CodedInputStream) reads tags back
 * until the stream reports 0. A static Parser creates an empty instance for each parse and merges
 * the input into it, and Descriptor ties each class to a position in the shared MsgReflection file
 * descriptor, so that position must follow the schema's message order.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace Msg {
  /// <summary>
  /// Five singular proto3 fields: int32 id, price, discount price and type, plus a string name. An
  /// unset field and one holding 0 or "" cannot be told apart, either on the wire or in memory.
  /// </summary>
  public sealed class GoodsItems : pb::IMessage<GoodsItems> {
    /// <summary>
    /// Shared by every parse. The factory supplies a fresh empty GoodsItems for MergeFrom to fill,
    /// so parsed instances never share state.
    /// </summary>
    private static readonly pb::MessageParser<GoodsItems> _parser = new pb::MessageParser<GoodsItems>(() => new GoodsItems());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<GoodsItems> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Index 127 selects this message from the descriptor's MessageTypes list. Reflection and the
      // JSON formatter used by ToString depend on it, so adding a message ahead of this one in the
      // schema means changing the index.
      get { return global::Msg.MsgReflection.Descriptor.MessageTypes[127]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public GoodsItems() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public GoodsItems(GoodsItems other) : this() {
      // A plain field copy gives a complete clone here, because every field is an int or an
      // immutable string and nothing mutable is shared with the source.
      goodsId_ = other.goodsId_;
      goodsName_ = other.goodsName_;
      price_ = other.price_;
      discountPrice_ = other.discountPrice_;
      goodType_ = other.goodType_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public GoodsItems Clone() {
      return new GoodsItems(this);
    }

    /// <summary>Field number for the "goodsId" field.</summary>
    public const int GoodsIdFieldNumber = 1;
    private int goodsId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int GoodsId {
      get { return goodsId_; }
      set {
        goodsId_ = value;
      }
    }

    /// <summary>Field number for the "goodsName" field.</summary>
    public const int GoodsNameFieldNumber = 2;
    /// <summary>
    /// Starts as "" rather than null, and the setter rejects null. The Length checks in WriteTo,
    /// CalculateSize, GetHashCode and MergeFrom therefore never meet a null reference.
    /// </summary>
    private string goodsName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string GoodsName {
      get { return goodsName_; }
      set {
        // CheckNotNull throws ArgumentNullException when given null. To clear the field, assign ""
        // instead.
        goodsName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "price" field.</summary>
    public const int PriceFieldNumber = 3;
    private int price_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int Price {
      get { return price_; }
      set {
        price_ = value;
      }
    }

    /// <summary>Field number for the "discountPrice" field.</summary>
    public const int DiscountPriceFieldNumber = 4;
    private int discountPrice_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int DiscountPrice {
      get { return discountPrice_; }
      set {
        discountPrice_ = value;
      }
    }

    /// <summary>Field number for the "goodType" field.</summary>
    public const int GoodTypeFieldNumber = 5;
    private int goodType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int GoodType {
      get { return goodType_; }
      set {
        goodType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      // An argument of any other type becomes null through the as cast and so compares unequal.
      return Equals(other as GoodsItems);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(GoodsItems other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares every field, defaults included, and strings by value through the != operator.
      if (GoodsId != other.GoodsId) return false;
      if (GoodsName != other.GoodsName) return false;
      if (Price != other.Price) return false;
      if (DiscountPrice != other.DiscountPrice) return false;
      if (GoodType != other.GoodType) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each non-default field only. Skipping defaults stays
      // consistent with Equals, since a field at 0 on both sides adds nothing. Because
      // int.GetHashCode returns the value itself, Price 5 and DiscountPrice 5 XOR to 0 and leave
      // the hash at 1.
      int hash = 1;
      if (GoodsId != 0) hash ^= GoodsId.GetHashCode();
      if (GoodsName.Length != 0) hash ^= GoodsName.GetHashCode();
      if (Price != 0) hash ^= Price.GetHashCode();
      if (DiscountPrice != 0) hash ^= DiscountPrice.GetHashCode();
      if (GoodType != 0) hash ^= GoodType.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      // Produces JSON text for logs and debugging, not the binary wire format.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each raw tag is (fieldNumber << 3) | wireType. So 8 is field 1 as a varint (1<<3|0), 18 is
      // field 2 length-delimited (2<<3|2), and 24, 32 and 40 are fields 3 to 5 as varints. Fields
      // at 0 or "" are omitted, so a message with all defaults serializes to zero bytes.
      if (GoodsId != 0) {
        output.WriteRawTag(8);
        // A negative int32 is sign-extended, so it takes ten varint bytes on the wire.
        output.WriteInt32(GoodsId);
      }
      if (GoodsName.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(GoodsName);
      }
      if (Price != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Price);
      }
      if (DiscountPrice != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(DiscountPrice);
      }
      if (GoodType != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(GoodType);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      // Must mirror WriteTo field by field, because the library sizes buffers and enclosing length
      // prefixes from this value. Each present field costs a one-byte tag (field numbers up to 15
      // fit in one byte) plus its value. For example, GoodsId 150 is a two-byte varint, so 3
      // bytes, and GoodsName "ab" is tag, length byte and 2 bytes, so 4.
      int size = 0;
      if (GoodsId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(GoodsId);
      }
      if (GoodsName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(GoodsName);
      }
      if (Price != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Price);
      }
      if (DiscountPrice != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DiscountPrice);
      }
      if (GoodType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(GoodType);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(GoodsItems other) {
      // Merging null is a no-op.
      if (other == null) {
        return;
      }
      // Copies only non-default values, so a merge overwrites fields that other has set but can
      // never reset one to 0 or "".
      if (other.GoodsId != 0) {
        GoodsId = other.GoodsId;
      }
      if (other.GoodsName.Length != 0) {
        GoodsName = other.GoodsName;
      }
      if (other.Price != 0) {
        Price = other.Price;
      }
      if (other.DiscountPrice != 0) {
        DiscountPrice = other.DiscountPrice;
      }
      if (other.GoodType != 0) {
        GoodType = other.GoodType;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current length limit, which ends the
      // loop. A top-level parse therefore consumes the whole buffer.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          // Unknown tags are skipped and discarded rather than kept, so re-serializing the message
          // drops them. This includes a known field number arriving with a different wire type.
          default:
            input.SkipLastField();
            break;
          case 8: {
            // When a scalar tag repeats, the later value overwrites the earlier one, so the last
            // occurrence wins.
            GoodsId = input.ReadInt32();
            break;
          }
          case 18: {
            GoodsName = input.ReadString();
            break;
          }
          case 24: {
            Price = input.ReadInt32();
            break;
          }
          case 32: {
            DiscountPrice = input.ReadInt32();
            break;
          }
          case 40: {
            GoodType = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Holds an int32 error code and a repeated list of CouponInfo messages.
  /// </summary>
  public sealed class ResGetCouponsInfo : pb::IMessage<ResGetCouponsInfo> {
    private static readonly pb::MessageParser<ResGetCouponsInfo> _parser = new pb::MessageParser<ResGetCouponsInfo>(() => new ResGetCouponsInfo());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<ResGetCouponsInfo> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Msg.MsgReflection.Descriptor.MessageTypes[128]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ResGetCouponsInfo() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ResGetCouponsInfo(ResGetCouponsInfo other) : this() {
      errCode_ = other.errCode_;
      // Cloning the RepeatedField gives the copy its own list, so adding to or removing from the
      // clone's coupons leaves the source's list unchanged.
      coupons_ = other.coupons_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ResGetCouponsInfo Clone() {
      return new ResGetCouponsInfo(this);
    }

    /// <summary>Field number for the "errCode" field.</summary>
    public const int ErrCodeFieldNumber = 1;
    private int errCode_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int ErrCode {
      get { return errCode_; }
      set {
        errCode_ = value;
      }
    }

    /// <summary>Field number for the "coupons" field.</summary>
    public const int CouponsFieldNumber = 2;
    /// <summary>
    /// The codec writes each CouponInfo as its own record under tag 18 (field 2, length-delimited)
    /// and parses records back with CouponInfo.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::Msg.CouponInfo> _repeated_coupons_codec
        = pb::FieldCodec.ForMessage(18, global::Msg.CouponInfo.Parser);
    /// <summary>
    /// Readonly and exposed without a setter, so the list is never null and callers change its
    /// contents in place.
    /// </summary>
    private readonly pbc::RepeatedField<global::Msg.CouponInfo> coupons_ = new pbc::RepeatedField<global::Msg.CouponInfo>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<global::Msg.CouponInfo> Coupons {
      get { return coupons_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as ResGetCouponsInfo);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(ResGetCouponsInfo other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ErrCode != other.ErrCode) return false;
      // RepeatedField equality compares counts and then elements in order, so the same coupons in
      // a different order are unequal.
      if(!coupons_.Equals(other.coupons_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      if (ErrCode != 0) hash ^= ErrCode.GetHashCode();
      // Mixed in even when the list is empty. An empty list always yields the same value, so equal
      // messages still hash alike.
      hash ^= coupons_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      if (ErrCode != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(ErrCode);
      }
      // Writes nothing for an empty list; otherwise it writes one tag-18 record per coupon after
      // the error code.
      coupons_.WriteTo(output, _repeated_coupons_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (ErrCode != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ErrCode);
      }
      // Adds each entry's tag, length prefix and body, matching exactly what WriteTo emits for the
      // list.
      size += coupons_.CalculateSize(_repeated_coupons_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(ResGetCouponsInfo other) {
      if (other == null) {
        return;
      }
      if (other.ErrCode != 0) {
        ErrCode = other.ErrCode;
      }
      // Appends rather than replaces: merging a message holding 3 coupons into one holding 2
      // leaves 5.
      coupons_.Add(other.coupons_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Same tag loop as the other messages. Error code and coupon records may arrive in any order
      // and interleaved.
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
            // Each tag-18 record appends one CouponInfo, so records accumulate across the whole
            // stream instead of replacing one another.
            coupons_.AddEntriesFrom(input, _repeated_coupons_codec);
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Holds order number, pay type, paid price as int64, creation time and goods name; three of the
  /// five fields are strings.
  /// </summary>
  public sealed class ResSuccessOrder : pb::IMessage<ResSuccessOrder> {
    private static readonly pb::MessageParser<ResSuccessOrder> _parser = new pb::MessageParser<ResSuccessOrder>(() => new ResSuccessOrder());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<ResSuccessOrder> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Msg.MsgReflection.Descriptor.MessageTypes[129]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ResSuccessOrder() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ResSuccessOrder(ResSuccessOrder other) : this() {
      // Every field is an immutable string or a value type, so copying the fields yields an
      // independent clone.
      orderNumber_ = other.orderNumber_;
      payType_ = other.payType_;
      paidPrice_ = other.paidPrice_;
      createTime_ = other.createTime_;
      goodsName_ = other.goodsName_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ResSuccessOrder Clone() {
      return new ResSuccessOrder(this);
    }

    /// <summary>Field number for the "orderNumber" field.</summary>
    public const int OrderNumberFieldNumber = 1;
    private string orderNumber_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string OrderNumber {
      get { return orderNumber_; }
      set {
        orderNumber_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "payType" field.</summary>
    public const int PayTypeFieldNumber = 2;
    private int payType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int PayType {
      get { return payType_; }
      set {
        payType_ = value;
      }
    }

    /// <summary>Field number for the "paidPrice" field.</summary>
    public const int PaidPriceFieldNumber = 3;
    /// <summary>
    /// Declared as int64 rather than int32, which is why the checks below compare against 0L and
    /// the value goes through WriteInt64 and ReadInt64.
    /// </summary>
    private long paidPrice_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long PaidPrice {
      get { return paidPrice_; }
      set {
        paidPrice_ = value;
      }
    }

    /// <summary>Field number for the "createTime" field.</summary>
    public const int CreateTimeFieldNumber = 4;
    private string createTime_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string CreateTime {
      get { return createTime_; }
      set {
        createTime_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "goodsName" field.</summary>
    public const int GoodsNameFieldNumber = 5;
    private string goodsName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string GoodsName {
      get { return goodsName_; }
      set {
        goodsName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as ResSuccessOrder);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(ResSuccessOrder other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (OrderNumber != other.OrderNumber) return false;
      if (PayType != other.PayType) return false;
      if (PaidPrice != other.PaidPrice) return false;
      if (CreateTime != other.CreateTime) return false;
      if (GoodsName != other.GoodsName) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      if (OrderNumber.Length != 0) hash ^= OrderNumber.GetHashCode();
      if (PayType != 0) hash ^= PayType.GetHashCode();
      // long.GetHashCode folds the high and low 32 bits into one int before the XOR.
      if (PaidPrice != 0L) hash ^= PaidPrice.GetHashCode();
      if (CreateTime.Length != 0) hash ^= CreateTime.GetHashCode();
      if (GoodsName.Length != 0) hash ^= GoodsName.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tags follow the same (fieldNumber << 3) | wireType rule: 10 is field 1 length-delimited,
      // 16 and 24 are fields 2 and 3 as varints, and 34 and 42 are fields 4 and 5
      // length-delimited. Changing a field's type changes its tag, and MergeFrom's cases must
      // change with it.
      if (OrderNumber.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(OrderNumber);
      }
      if (PayType != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(PayType);
      }
      if (PaidPrice != 0L) {
        output.WriteRawTag(24);
        output.WriteInt64(PaidPrice);
      }
      if (CreateTime.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(CreateTime);
      }
      if (GoodsName.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(GoodsName);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (OrderNumber.Length != 0) {
        // ComputeStringSize counts the UTF-8 bytes plus their varint length prefix. A 3-character
        // ASCII order number therefore costs 1 tag + 1 length + 3 bytes = 5.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(OrderNumber);
      }
      if (PayType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PayType);
      }
      if (PaidPrice != 0L) {
        // A paid price of 0 is never written. The reader keeps its default of 0, so the value
        // still comes back as 0.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(PaidPrice);
      }
      if (CreateTime.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(CreateTime);
      }
      if (GoodsName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(GoodsName);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(ResSuccessOrder other) {
      if (other == null) {
        return;
      }
      // Empty strings and a zero price in other leave this message's current values in place.
      if (other.OrderNumber.Length != 0) {
        OrderNumber = other.OrderNumber;
      }
      if (other.PayType != 0) {
        PayType = other.PayType;
      }
      if (other.PaidPrice != 0L) {
        PaidPrice = other.PaidPrice;
      }
      if (other.CreateTime.Length != 0) {
        CreateTime = other.CreateTime;
      }
      if (other.GoodsName.Length != 0) {
        GoodsName = other.GoodsName;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Fields may arrive in any order. A tag seen again overwrites the value read before it.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            OrderNumber = input.ReadString();
            break;
          }
          case 16: {
            PayType = input.ReadInt32();
            break;
          }
          case 24: {
            // Read as int64 to match the varint written under tag 24 by WriteInt64.
            PaidPrice = input.ReadInt64();
            break;
          }
          case 34: {
            CreateTime = input.ReadString();
            break;
          }
          case 42: {
            GoodsName = input.ReadString();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Carries a single string field named lastCourseId.
  /// </summary>
  public sealed class ReqUserHeartTokenReport : pb::IMessage<ReqUserHeartTokenReport> {
    private static readonly pb::MessageParser<ReqUserHeartTokenReport> _parser = new pb::MessageParser<ReqUserHeartTokenReport>(() => new ReqUserHeartTokenReport());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<ReqUserHeartTokenReport> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Msg.MsgReflection.Descriptor.MessageTypes[130]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ReqUserHeartTokenReport() {
    }

    /// <summary>
    /// One immutable string, so this field copy is a full clone.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ReqUserHeartTokenReport(ReqUserHeartTokenReport other) : this() {
      lastCourseId_ = other.lastCourseId_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ReqUserHeartTokenReport Clone() {
      return new ReqUserHeartTokenReport(this);
    }

    /// <summary>Field number for the "lastCourseId" field.</summary>
    public const int LastCourseIdFieldNumber = 1;
    /// <summary>
    /// Never null. An empty value is not sent at all, so the receiver cannot tell an empty id from
    /// a missing one.
    /// </summary>
    private string lastCourseId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string LastCourseId {
      get { return lastCourseId_; }
      set {
        lastCourseId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as ReqUserHeartTokenReport);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(ReqUserHeartTokenReport other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (LastCourseId != other.LastCourseId) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      // An empty id leaves the hash at 1, the same as a fresh instance.
      if (LastCourseId.Length != 0) hash ^= LastCourseId.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 10 is field 1, length-delimited. With an empty id the whole message serializes to zero
      // bytes.
      if (LastCourseId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(LastCourseId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (LastCourseId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(LastCourseId);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(ReqUserHeartTokenReport other) {
      if (other == null) {
        return;
      }
      if (other.LastCourseId.Length != 0) {
        // An empty id in other does not clear the one already held here.
        LastCourseId = other.LastCourseId;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // With a single known tag, every other tag falls through to SkipLastField.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // ReadString decodes the length-prefixed bytes as UTF-8.
            LastCourseId = input.ReadString();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Holds an int32 error code under tag 8 and a string message under tag 18.
  /// </summary>
  public sealed class ResUserHeartTokenReport : pb::IMessage<ResUserHeartTokenReport> {
    private static readonly pb::MessageParser<ResUserHeartTokenReport> _parser = new pb::MessageParser<ResUserHeartTokenReport>(() => new ResUserHeartTokenReport());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<ResUserHeartTokenReport> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Msg.MsgReflection.Descriptor.MessageTypes[131]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ResUserHeartTokenReport() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ResUserHeartTokenReport(ResUserHeartTokenReport other) : this() {
      errCode_ = other.errCode_;
      // An int and an immutable string, so the field copy yields an independent clone.
      message_ = other.message_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ResUserHeartTokenReport Clone() {
      return new ResUserHeartTokenReport(this);
    }

    /// <summary>Field number for the "errCode" field.</summary>
    public const int ErrCodeFieldNumber = 1;
    private int errCode_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int ErrCode {
      get { return errCode_; }
      set {
        errCode_ = value;
      }
    }

    /// <summary>Field number for the "message" field.</summary>
    public const int MessageFieldNumber = 2;
    private string message_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string Message {
      get { return message_; }
      set {
        message_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as ResUserHeartTokenReport);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(ResUserHeartTokenReport other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ErrCode != other.ErrCode) return false;
      if (Message != other.Message) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      // Defaults are skipped here just as in WriteTo, so a fresh instance hashes to 1.
      if (ErrCode != 0) hash ^= ErrCode.GetHashCode();
      if (Message.Length != 0) hash ^= Message.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      // An ErrCode of 0 is not written, so a zero code and an absent code read back the same.
      if (ErrCode != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(ErrCode);
      }
      if (Message.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Message);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (ErrCode != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ErrCode);
      }
      if (Message.Length != 0) {
        // The message string costs its UTF-8 length plus length prefix plus one tag byte, and
        // nothing when empty.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Message);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(ResUserHeartTokenReport other) {
      if (other == null) {
        return;
      }
      if (other.ErrCode != 0) {
        ErrCode = other.ErrCode;
      }
      // Only a non-empty message overwrites, and an ErrCode of 0 in other likewise leaves the
      // current code alone.
      if (other.Message.Length != 0) {
        Message = other.Message;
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
          // These cases must stay in step with the tags written by WriteTo. A field number
          // arriving with a different wire type falls to default and is skipped.
          case 8: {
            ErrCode = input.ReadInt32();
            break;
          }
          case 18: {
            Message = input.ReadString();
            break;
          }
        }
      }
    }
  }

}
