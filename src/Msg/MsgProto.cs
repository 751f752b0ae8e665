/*
 * Defines three Google.Protobuf message classes: an order record with fifteen scalar fields, a
 * request with two strings, and a response with scalar fields plus a repeated list of DetailData
 * messages. Each class follows the same cycle. The static Parser creates an empty instance and
 * fills it through MergeFrom(CodedInputStream). WriteTo emits fields in field-number order, and
 * CalculateSize must predict exactly the bytes WriteTo produces. Fields at their default value
 * (empty string or zero) are skipped when writing, hashing and merging, so on the wire a default
 * value looks the same as an absent field. Each descriptor is fetched from MsgReflection by a
 * fixed index, which ties each class to its position in that shared file descriptor.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Msg {

  /// <summary>
  ///订单详情
  /// </summary>
  public sealed class OrderDetail : pb::IMessage<OrderDetail>
  {
    /// <summary>
    /// Shared parser whose factory returns a fresh, all-default OrderDetail; the parser then fills
    /// that instance through MergeFrom(CodedInputStream), so parsing never reuses or mutates an
    /// existing object.
    /// </summary>
    private static readonly pb::MessageParser<OrderDetail> _parser = new pb::MessageParser<OrderDetail>(() => new OrderDetail());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<OrderDetail> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up this message's descriptor by position in MsgReflection's message list. Index 79
      // must match where OrderDetail sits in that list, or reflection and JSON formatting would
      // describe the wrong fields.
      get { return global::Msg.MsgReflection.Descriptor.MessageTypes[79]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // Explicit IMessage implementation that forwards to the static descriptor, so code holding
      // only an IMessage reference reaches the same metadata.
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public OrderDetail() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public OrderDetail(OrderDetail other) : this() {
      // Copies every backing field directly, bypassing the setters. This is sound because the
      // source's strings are already non-null, and strings and ints need no deeper copy.
      userName_ = other.userName_;
      userAddr_ = other.userAddr_;
      phoneNum_ = other.phoneNum_;
      orderNum_ = other.orderNum_;
      waybill_ = other.waybill_;
      orderTime_ = other.orderTime_;
      totalPrice_ = other.totalPrice_;
      eventOffers_ = other.eventOffers_;
      coupon_ = other.coupon_;
      payPrice_ = other.payPrice_;
      stageId_ = other.stageId_;
      courseStyle_ = other.courseStyle_;
      goodName_ = other.goodName_;
      paymentStatus_ = other.paymentStatus_;
      expressStatus_ = other.expressStatus_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public OrderDetail Clone() {
      // Returns an independent instance; because all fields are immutable strings or ints, later
      // changes to either object never affect the other.
      return new OrderDetail(this);
    }

    /// <summary>Field number for the "UserName" field.</summary>
    public const int UserNameFieldNumber = 1;
    private string userName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserName {
      get { return userName_; }
      set {
        // CheckNotNull throws ArgumentNullException on null, which keeps every string field
        // non-null. GetHashCode, WriteTo and MergeFrom rely on this when they read .Length without
        // a null test.
        userName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "UserAddr" field.</summary>
    public const int UserAddrFieldNumber = 2;
    private string userAddr_ = "";
    /// <summary>
    ///收货地址
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserAddr {
      get { return userAddr_; }
      set {
        userAddr_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "PhoneNum" field.</summary>
    public const int PhoneNumFieldNumber = 3;
    private string phoneNum_ = "";
    /// <summary>
    ///手机号
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string PhoneNum {
      get { return phoneNum_; }
      set {
        phoneNum_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "OrderNum" field.</summary>
    public const int OrderNumFieldNumber = 4;
    private string orderNum_ = "";
    /// <summary>
    ///订单编号
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string OrderNum {
      get { return orderNum_; }
      set {
        orderNum_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "Waybill" field.</summary>
    public const int WaybillFieldNumber = 5;
    private string waybill_ = "";
    /// <summary>
    ///运单号
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Waybill {
      get { return waybill_; }
      set {
        waybill_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "OrderTime" field.</summary>
    public const int OrderTimeFieldNumber = 6;
    private string orderTime_ = "";
    /// <summary>
    ///下单时间
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string OrderTime {
      get { return orderTime_; }
      set {
        orderTime_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "TotalPrice" field.</summary>
    public const int TotalPriceFieldNumber = 7;
    /// <summary>
    /// Int fields accept any value with no validation. Negative values are legal but cost ten
    /// varint bytes on the wire under int32 encoding.
    /// </summary>
    private int totalPrice_;
    /// <summary>
    ///累计金额
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TotalPrice {
      get { return totalPrice_; }
      set {
        totalPrice_ = value;
      }
    }

    /// <summary>Field number for the "EventOffers" field.</summary>
    public const int EventOffersFieldNumber = 8;
    private int eventOffers_;
    /// <summary>
    /// 活动优惠
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int EventOffers {
      get { return eventOffers_; }
      set {
        eventOffers_ = value;
      }
    }

    /// <summary>Field number for the "Coupon" field.</summary>
    public const int CouponFieldNumber = 9;
    private int coupon_;
    /// <summary>
    ///优惠卷
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Coupon {
      get { return coupon_; }
      set {
        coupon_ = value;
      }
    }

    /// <summary>Field number for the "PayPrice" field.</summary>
    public const int PayPriceFieldNumber = 10;
    private int payPrice_;
    /// <summary>
    ///支付金额
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PayPrice {
      get { return payPrice_; }
      set {
        payPrice_ = value;
      }
    }

    /// <summary>Field number for the "StageId" field.</summary>
    public const int StageIdFieldNumber = 11;
    private string stageId_ = "";
    /// <summary>
    ///课程Id
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string StageId {
      get { return stageId_; }
      set {
        stageId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "CourseStyle" field.</summary>
    public const int CourseStyleFieldNumber = 12;
    private int courseStyle_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CourseStyle {
      get { return courseStyle_; }
      set {
        courseStyle_ = value;
      }
    }

    /// <summary>Field number for the "GoodName" field.</summary>
    public const int GoodNameFieldNumber = 13;
    private string goodName_ = "";
    /// <summary>
    ///商品名称
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string GoodName {
      get { return goodName_; }
      set {
        goodName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "PaymentStatus" field.</summary>
    public const int PaymentStatusFieldNumber = 14;
    private int paymentStatus_;
    /// <summary>
    ///付款状态
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PaymentStatus {
      get { return paymentStatus_; }
      set {
        paymentStatus_ = value;
      }
    }

    /// <summary>Field number for the "ExpressStatus" field.</summary>
    public const int ExpressStatusFieldNumber = 15;
    private int expressStatus_;
    /// <summary>
    ///快递状态
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ExpressStatus {
      get { return expressStatus_; }
      set {
        expressStatus_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // An object of any other type becomes null through the as-cast, so the typed overload
      // returns false for it.
      return Equals(other as OrderDetail);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(OrderDetail other) {
      // A null argument is never equal. The reference check that follows short-circuits
      // self-comparison before any field is compared.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares every field by value, including defaults, so two instances are equal only when
      // all fifteen fields match; string != is ordinal value comparison, not reference comparison.
      if (UserName != other.UserName) return false;
      if (UserAddr != other.UserAddr) return false;
      if (PhoneNum != other.PhoneNum) return false;
      if (OrderNum != other.OrderNum) return false;
      if (Waybill != other.Waybill) return false;
      if (OrderTime != other.OrderTime) return false;
      if (TotalPrice != other.TotalPrice) return false;
      if (EventOffers != other.EventOffers) return false;
      if (Coupon != other.Coupon) return false;
      if (PayPrice != other.PayPrice) return false;
      if (StageId != other.StageId) return false;
      if (CourseStyle != other.CourseStyle) return false;
      if (GoodName != other.GoodName) return false;
      if (PaymentStatus != other.PaymentStatus) return false;
      if (ExpressStatus != other.ExpressStatus) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each non-default field, so an empty string or zero
      // leaves the hash unchanged. This agrees with Equals, because equal objects have identical
      // fields and therefore produce identical XOR sequences.
      int hash = 1;
      if (UserName.Length != 0) hash ^= UserName.GetHashCode();
      if (UserAddr.Length != 0) hash ^= UserAddr.GetHashCode();
      if (PhoneNum.Length != 0) hash ^= PhoneNum.GetHashCode();
      if (OrderNum.Length != 0) hash ^= OrderNum.GetHashCode();
      if (Waybill.Length != 0) hash ^= Waybill.GetHashCode();
      if (OrderTime.Length != 0) hash ^= OrderTime.GetHashCode();
      if (TotalPrice != 0) hash ^= TotalPrice.GetHashCode();
      if (EventOffers != 0) hash ^= EventOffers.GetHashCode();
      if (Coupon != 0) hash ^= Coupon.GetHashCode();
      if (PayPrice != 0) hash ^= PayPrice.GetHashCode();
      if (StageId.Length != 0) hash ^= StageId.GetHashCode();
      if (CourseStyle != 0) hash ^= CourseStyle.GetHashCode();
      if (GoodName.Length != 0) hash ^= GoodName.GetHashCode();
      if (PaymentStatus != 0) hash ^= PaymentStatus.GetHashCode();
      if (ExpressStatus != 0) hash ^= ExpressStatus.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as JSON text through the protobuf formatter, meant for logging and
      // debugging rather than for a stable wire format.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Writes fields in ascending field-number order, each as a one-byte tag followed by its
      // value. Fields holding their default value are skipped entirely, so an all-default message
      // writes zero bytes.
      if (UserName.Length != 0) {
        // A raw tag equals the field number shifted left by three, ORed with the wire type: field
        // 1 with wire type 2 (length-delimited) gives 1*8+2 = 10. The length prefix and UTF-8
        // bytes follow.
        output.WriteRawTag(10);
        output.WriteString(UserName);
      }
      if (UserAddr.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(UserAddr);
      }
      if (PhoneNum.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(PhoneNum);
      }
      if (OrderNum.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(OrderNum);
      }
      if (Waybill.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(Waybill);
      }
      if (OrderTime.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(OrderTime);
      }
      if (TotalPrice != 0) {
        // Field 7 with wire type 0 (varint) gives 7*8+0 = 56; the int is then written as a varint.
        output.WriteRawTag(56);
        output.WriteInt32(TotalPrice);
      }
      if (EventOffers != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(EventOffers);
      }
      if (Coupon != 0) {
        output.WriteRawTag(72);
        output.WriteInt32(Coupon);
      }
      if (PayPrice != 0) {
        output.WriteRawTag(80);
        output.WriteInt32(PayPrice);
      }
      if (StageId.Length != 0) {
        // Field 11 as a string gives 11*8+2 = 90; a new string field must use the same tag here
        // and in the read loop below.
        output.WriteRawTag(90);
        output.WriteString(StageId);
      }
      if (CourseStyle != 0) {
        // Field 12 as a varint gives 12*8+0 = 96.
        output.WriteRawTag(96);
        output.WriteInt32(CourseStyle);
      }
      if (GoodName.Length != 0) {
        output.WriteRawTag(106);
        output.WriteString(GoodName);
      }
      if (PaymentStatus != 0) {
        output.WriteRawTag(112);
        output.WriteInt32(PaymentStatus);
      }
      if (ExpressStatus != 0) {
        // Field 15 gives 15*8+0 = 120, the largest tag that still fits in one varint byte. A field
        // numbered 16 or higher would need a two-byte tag, and the constant 1 added in
        // CalculateSize would have to change with it.
        output.WriteRawTag(120);
        output.WriteInt32(ExpressStatus);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Sums the encoded size of each non-default field so the caller can size buffers before
      // WriteTo runs. Each term must mirror a branch of WriteTo exactly, or the written length and
      // the announced length will disagree.
      int size = 0;
      if (UserName.Length != 0) {
        // The 1 counts the tag byte, and ComputeStringSize covers the length prefix plus the UTF-8
        // bytes. For UserName "abc" that is 1 + (1 + 3) = 5 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserName);
      }
      if (UserAddr.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserAddr);
      }
      if (PhoneNum.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(PhoneNum);
      }
      if (OrderNum.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(OrderNum);
      }
      if (Waybill.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Waybill);
      }
      if (OrderTime.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(OrderTime);
      }
      if (TotalPrice != 0) {
        // ComputeInt32Size gives the varint length. TotalPrice 300 needs two bytes, giving 1 + 2 =
        // 3. TotalPrice -1 is sign-extended to ten bytes, giving 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TotalPrice);
      }
      if (EventOffers != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(EventOffers);
      }
      if (Coupon != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Coupon);
      }
      if (PayPrice != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PayPrice);
      }
      if (StageId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(StageId);
      }
      if (CourseStyle != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CourseStyle);
      }
      if (GoodName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(GoodName);
      }
      if (PaymentStatus != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PaymentStatus);
      }
      if (ExpressStatus != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ExpressStatus);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(OrderDetail other) {
      // Merging from null is a no-op rather than an error.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite, so merging cannot reset a field back to "" or 0. A
      // source with UserName "" leaves this object's UserName untouched.
      if (other.UserName.Length != 0) {
        UserName = other.UserName;
      }
      if (other.UserAddr.Length != 0) {
        UserAddr = other.UserAddr;
      }
      if (other.PhoneNum.Length != 0) {
        PhoneNum = other.PhoneNum;
      }
      if (other.OrderNum.Length != 0) {
        OrderNum = other.OrderNum;
      }
      if (other.Waybill.Length != 0) {
        Waybill = other.Waybill;
      }
      if (other.OrderTime.Length != 0) {
        OrderTime = other.OrderTime;
      }
      if (other.TotalPrice != 0) {
        TotalPrice = other.TotalPrice;
      }
      if (other.EventOffers != 0) {
        EventOffers = other.EventOffers;
      }
      if (other.Coupon != 0) {
        Coupon = other.Coupon;
      }
      if (other.PayPrice != 0) {
        PayPrice = other.PayPrice;
      }
      if (other.StageId.Length != 0) {
        StageId = other.StageId;
      }
      if (other.CourseStyle != 0) {
        CourseStyle = other.CourseStyle;
      }
      if (other.GoodName.Length != 0) {
        GoodName = other.GoodName;
      }
      if (other.PaymentStatus != 0) {
        PaymentStatus = other.PaymentStatus;
      }
      if (other.ExpressStatus != 0) {
        ExpressStatus = other.ExpressStatus;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the stream, which ends the loop. Fields may arrive in any
      // order, and each case assigns through the setter.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          // Tags this class does not know are skipped over instead of failing the parse. As a
          // result, data holding extra fields still loads, but those fields are dropped and are
          // not written back out.
          default:
            input.SkipLastField();
            break;
          case 10: {
            // If the same field appears more than once in the input, the later value overwrites
            // the earlier one.
            UserName = input.ReadString();
            break;
          }
          case 18: {
            UserAddr = input.ReadString();
            break;
          }
          case 26: {
            PhoneNum = input.ReadString();
            break;
          }
          case 34: {
            OrderNum = input.ReadString();
            break;
          }
          case 42: {
            Waybill = input.ReadString();
            break;
          }
          case 50: {
            OrderTime = input.ReadString();
            break;
          }
          case 56: {
            // ReadInt32 decodes a varint and truncates it to 32 bits, so the ten-byte form of a
            // negative number reads back as the original negative value.
            TotalPrice = input.ReadInt32();
            break;
          }
          case 64: {
            EventOffers = input.ReadInt32();
            break;
          }
          case 72: {
            Coupon = input.ReadInt32();
            break;
          }
          case 80: {
            PayPrice = input.ReadInt32();
            break;
          }
          case 90: {
            StageId = input.ReadString();
            break;
          }
          case 96: {
            CourseStyle = input.ReadInt32();
            break;
          }
          case 106: {
            GoodName = input.ReadString();
            break;
          }
          case 112: {
            PaymentStatus = input.ReadInt32();
            break;
          }
          case 120: {
            ExpressStatus = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  ///物流请求
  /// </summary>
  public sealed class ReqLogisticsDetails : pb::IMessage<ReqLogisticsDetails>
  {
    private static readonly pb::MessageParser<ReqLogisticsDetails> _parser = new pb::MessageParser<ReqLogisticsDetails>(() => new ReqLogisticsDetails());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqLogisticsDetails> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 80 selects this request's entry in the shared descriptor list, so it must stay
      // aligned with MsgReflection's ordering.
      get { return global::Msg.MsgReflection.Descriptor.MessageTypes[80]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqLogisticsDetails() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqLogisticsDetails(ReqLogisticsDetails other) : this() {
      // Both fields are immutable strings, so a field-by-field copy is enough for an independent
      // clone.
      express_ = other.express_;
      phone_ = other.phone_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqLogisticsDetails Clone() {
      return new ReqLogisticsDetails(this);
    }

    /// <summary>Field number for the "Express" field.</summary>
    public const int ExpressFieldNumber = 1;
    private string express_ = "";
    /// <summary>
    ///运单号
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Express {
      get { return express_; }
      set {
        // The null check keeps Express non-null; clear it by assigning "" instead, which also
        // makes it disappear from the encoded output.
        express_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "Phone" field.</summary>
    public const int PhoneFieldNumber = 2;
    private string phone_ = "";
    /// <summary>
    ///手机号
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Phone {
      get { return phone_; }
      set {
        phone_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ReqLogisticsDetails);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ReqLogisticsDetails other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Equal only when both strings match by value; two fresh instances with "" in both fields
      // are equal.
      if (Express != other.Express) return false;
      if (Phone != other.Phone) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Empty strings are left out of the hash, matching how they are left out of serialization.
      if (Express.Length != 0) hash ^= Express.GetHashCode();
      if (Phone.Length != 0) hash ^= Phone.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 10 is field 1 as length-delimited and tag 18 is field 2. A message with only Phone set
      // writes just the tag-18 entry.
      if (Express.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Express);
      }
      if (Phone.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Phone);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Express.Length != 0) {
        // Each non-empty string costs one tag byte plus its length prefix and UTF-8 bytes. For
        // Express "12345" that is 1 + 1 + 5 = 7 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Express);
      }
      if (Phone.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Phone);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ReqLogisticsDetails other) {
      if (other == null) {
        return;
      }
      // An empty Express or Phone in the source leaves the current value in place.
      if (other.Express.Length != 0) {
        Express = other.Express;
      }
      if (other.Phone.Length != 0) {
        Phone = other.Phone;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // The read loop stops at tag 0, which marks the end of input. Tags other than 10 and 18 fall
      // to the default branch and are skipped.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            Express = input.ReadString();
            break;
          }
          case 18: {
            Phone = input.ReadString();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  ///物流返回
  /// </summary>
  public sealed class ResLogisticsDetails : pb::IMessage<ResLogisticsDetails>
  {
    private static readonly pb::MessageParser<ResLogisticsDetails> _parser = new pb::MessageParser<ResLogisticsDetails>(() => new ResLogisticsDetails());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResLogisticsDetails> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 81 selects this response's descriptor; DetailData's own descriptor is resolved
      // through its own class.
      get { return global::Msg.MsgReflection.Descriptor.MessageTypes[81]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ResLogisticsDetails() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ResLogisticsDetails(ResLogisticsDetails other) : this() {
      errCode_ = other.errCode_;
      msg_ = other.msg_;
      com_ = other.com_;
      mess_ = other.mess_;
      num_ = other.num_;
      // The repeated list is cloned rather than shared, so adding to or removing from the copy's
      // Data never changes the source's list.
      data_ = other.data_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ResLogisticsDetails Clone() {
      return new ResLogisticsDetails(this);
    }

    /// <summary>Field number for the "ErrCode" field.</summary>
    public const int ErrCodeFieldNumber = 1;
    /// <summary>
    /// ErrCode is field 1 with varint encoding, so its tag is 1*8+0 = 8. The value 0 is treated as
    /// absent and is never written.
    /// </summary>
    private int errCode_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ErrCode {
      get { return errCode_; }
      set {
        errCode_ = value;
      }
    }

    /// <summary>Field number for the "Msg" field.</summary>
    public const int MsgFieldNumber = 2;
    private string msg_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Msg {
      get { return msg_; }
      set {
        msg_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "Com" field.</summary>
    public const int ComFieldNumber = 3;
    private string com_ = "";
    /// <summary>
    ///快递公司
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Com {
      get { return com_; }
      set {
        com_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "Mess" field.</summary>
    public const int MessFieldNumber = 4;
    private string mess_ = "";
    /// <summary>
    ///物流信息
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Mess {
      get { return mess_; }
      set {
        mess_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "Num" field.</summary>
    public const int NumFieldNumber = 5;
    private string num_ = "";
    /// <summary>
    ///运单编号
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Num {
      get { return num_; }
      set {
        num_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "Data" field.</summary>
    public const int DataFieldNumber = 6;
    /// <summary>
    /// One codec serves both writing and reading the repeated field: it carries tag 50 (field 6,
    /// length-delimited) and DetailData's parser for decoding each element.
    /// </summary>
    private static readonly pb::FieldCodec<global::Msg.DetailData> _repeated_data_codec
        = pb::FieldCodec.ForMessage(50, global::Msg.DetailData.Parser);
    /// <summary>
    /// The list is created once and is readonly with a getter only, so it is never null; callers
    /// change its contents in place instead of replacing it.
    /// </summary>
    private readonly pbc::RepeatedField<global::Msg.DetailData> data_ = new pbc::RepeatedField<global::Msg.DetailData>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Msg.DetailData> Data {
      get { return data_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ResLogisticsDetails);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ResLogisticsDetails other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ErrCode != other.ErrCode) return false;
      if (Msg != other.Msg) return false;
      if (Com != other.Com) return false;
      if (Mess != other.Mess) return false;
      if (Num != other.Num) return false;
      // The lists are compared element by element, in order, so the same items in a different
      // order make the responses unequal.
      if(!data_.Equals(other.data_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (ErrCode != 0) hash ^= ErrCode.GetHashCode();
      if (Msg.Length != 0) hash ^= Msg.GetHashCode();
      if (Com.Length != 0) hash ^= Com.GetHashCode();
      if (Mess.Length != 0) hash ^= Mess.GetHashCode();
      if (Num.Length != 0) hash ^= Num.GetHashCode();
      // The list hash is always mixed in, even when the list is empty, because every instance has
      // a list and equal lists hash equally.
      hash ^= data_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (ErrCode != 0) {
        // Scalar fields are written first in field order. Each one is skipped when it holds its
        // default value.
        output.WriteRawTag(8);
        output.WriteInt32(ErrCode);
      }
      if (Msg.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Msg);
      }
      if (Com.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Com);
      }
      if (Mess.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(Mess);
      }
      if (Num.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(Num);
      }
      // Writes each DetailData element as its own tag-50 entry with a length prefix; an empty list
      // writes nothing.
      data_.WriteTo(output, _repeated_data_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ErrCode != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ErrCode);
      }
      if (Msg.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Msg);
      }
      if (Com.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Com);
      }
      if (Mess.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Mess);
      }
      if (Num.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Num);
      }
      // The codec accounts for each element's tag, length prefix and body; for two elements this
      // adds two tag bytes, two length prefixes and both bodies.
      size += data_.CalculateSize(_repeated_data_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ResLogisticsDetails other) {
      if (other == null) {
        return;
      }
      if (other.ErrCode != 0) {
        ErrCode = other.ErrCode;
      }
      if (other.Msg.Length != 0) {
        Msg = other.Msg;
      }
      if (other.Com.Length != 0) {
        Com = other.Com;
      }
      if (other.Mess.Length != 0) {
        Mess = other.Mess;
      }
      if (other.Num.Length != 0) {
        Num = other.Num;
      }
      // Unlike the scalar fields, which overwrite, the repeated list appends the source's elements
      // after the existing ones. Merging the same response twice therefore doubles its Data
      // entries.
      data_.Add(other.data_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          // Tag 8 is field 1 as a varint; the value is read and assigned to ErrCode.
          case 8: {
            ErrCode = input.ReadInt32();
            break;
          }
          case 18: {
            Msg = input.ReadString();
            break;
          }
          case 26: {
            Com = input.ReadString();
            break;
          }
          case 34: {
            Mess = input.ReadString();
            break;
          }
          case 42: {
            Num = input.ReadString();
            break;
          }
          case 50: {
            // Each tag-50 occurrence parses one DetailData and appends it to data_; repeated
            // occurrences accumulate instead of overwriting, so elements keep the order in which
            // they were read.
            data_.AddEntriesFrom(input, _repeated_data_codec);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
