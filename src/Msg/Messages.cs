// The msg.proto messages that have no generated class: fields live in properties, the wire work is DescriptorMessage's.
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;

namespace Msg
{
    public sealed class ReqPictureBookStar : DescriptorMessage<ReqPictureBookStar>
    {
        /// <summary>
        /// Each Descriptor picks a message by its position among the top-level messages of
        /// msg.proto, so this class is bound to the first one. The getter reads
        /// MsgReflection.Descriptor again on every access and does not cache it.
        /// </summary>
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[0];
        /// <summary>
        /// Scalar fields here are plain properties with no has-flag. A count of 0 cannot be told
        /// apart from one that was never set.
        /// </summary>
        public int StartCount { get; set; }
    }

    public sealed class ResPictureBookStar : DescriptorMessage<ResPictureBookStar>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[1];
        /// <summary>
        /// Most response classes in this file start with an int ErrCode and a string Msg. Msg
        /// starts as an empty string rather than null, matching proto3 string defaults.
        /// </summary>
        public int ErrCode { get; set; }
        public string Msg { get; set; } = "";
        public int StartCount { get; set; }
    }

    public sealed class ResPictureBookInfos : DescriptorMessage<ResPictureBookInfos>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[2];
        public int ErrCode { get; set; }
        public string Msg { get; set; } = "";
        /// <summary>
        /// The list is get-only, so callers add PictureBookInfo items to the existing list and
        /// cannot assign a new one. RepeatedField throws on a null element.
        /// </summary>
        public RepeatedField<PictureBookInfo> Books { get; } = new();
    }

    public sealed class PictureBookInfo : DescriptorMessage<PictureBookInfo>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[3];
        public string PictureBid { get; set; } = "";
        /// <summary>
        /// OpenDate and GoodReadDate are held as text, while other time fields in this file are
        /// long. Any parsing is left to whoever reads them.
        /// </summary>
        public string OpenDate { get; set; } = "";
        public int FlowerCount { get; set; }
        public int WatchCount { get; set; }
        public int AudioScore { get; set; }
        /// <summary>
        /// Several URLs can be carried at once. An empty list and a missing list look the same,
        /// because the property is never null.
        /// </summary>
        public RepeatedField<string> GoodReadAudioUrls { get; } = new();
        public string GoodReadDate { get; set; } = "";
        public int ListenFlowerCount { get; set; }
    }

    public sealed class ReqPictureBookAudio : DescriptorMessage<ReqPictureBookAudio>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[4];
        public string PictureBookId { get; set; } = "";
        /// <summary>
        /// The request and ResPictureBookAudio share PictureBookId, AudioUrls and AudioScore with
        /// matching types. To copy the list between them, call AudioUrls.Add(other.AudioUrls),
        /// since the property cannot be assigned.
        /// </summary>
        public RepeatedField<string> AudioUrls { get; } = new();
        public int AudioScore { get; set; }
    }

    public sealed class ResPictureBookAudio : DescriptorMessage<ResPictureBookAudio>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[5];
        public int ErrCode { get; set; }
        public string Msg { get; set; } = "";
        public string PictureBookId { get; set; } = "";
        public RepeatedField<string> AudioUrls { get; } = new();
        public int AudioScore { get; set; }
    }

    public sealed class ReqPictureBookReadCount : DescriptorMessage<ReqPictureBookReadCount>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[6];
        /// <summary>
        /// The whole request is the one string id, so an empty string is what gets sent when it is
        /// never set.
        /// </summary>
        public string PictureBookId { get; set; } = "";
    }

    public sealed class ResPictureBookReadCount : DescriptorMessage<ResPictureBookReadCount>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[7];
        public int ErrCode { get; set; }
        public string Msg { get; set; } = "";
        public string PictureBookId { get; set; } = "";
        /// <summary>
        /// The echoed PictureBookId lets a caller match this response to its request. ReadCount is
        /// an int defaulting to 0.
        /// </summary>
        public int ReadCount { get; set; }
    }

    public sealed class ReqPictureBookFlower : DescriptorMessage<ReqPictureBookFlower>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[8];
        public string PictureBookId { get; set; } = "";
        /// <summary>
        /// FlowerCount is an int with no range limit in this class, so negative values are accepted
        /// unless the receiver checks for them.
        /// </summary>
        public int FlowerCount { get; set; }
    }

    public sealed class ResCourseLearnListen : DescriptorMessage<ResCourseLearnListen>
    {
        /// <summary>
        /// The index goes from 8 to 16 here. Each number must be that message's own position in
        /// msg.proto, not a running count of the classes in this file.
        /// </summary>
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[16];
        public int ErrCode { get; set; }
        public string Msg { get; set; } = "";
        public string CourseId { get; set; } = "";
        public string LearnContent { get; set; } = "";
    }

    public sealed class ReqCourseLearnPractise : DescriptorMessage<ReqCourseLearnPractise>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[17];
        public string CourseId { get; set; } = "";
        public string LearnContent { get; set; } = "";
        /// <summary>
        /// ContentType is a bare int, matching CourseLearnReport.ContentType, so values can be
        /// copied between the two without conversion.
        /// </summary>
        public int ContentType { get; set; }
    }

    public sealed class ResCourseLearnPractise : DescriptorMessage<ResCourseLearnPractise>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[18];
        public int ErrCode { get; set; }
        public string Msg { get; set; } = "";
        public string CourseId { get; set; } = "";
        /// <summary>
        /// This response repeats CourseId and LearnContent from ReqCourseLearnPractise but not
        /// ContentType.
        /// </summary>
        public string LearnContent { get; set; } = "";
    }

    public sealed class ReqCourseReadCount : DescriptorMessage<ReqCourseReadCount>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[19];
        /// <summary>
        /// CourseId is a string here and in every other course message, unlike the int ids used for
        /// addresses and goods.
        /// </summary>
        public string CourseId { get; set; } = "";
    }

    public sealed class ResCourseReadCount : DescriptorMessage<ResCourseReadCount>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[20];
        public int ErrCode { get; set; }
        public string Msg { get; set; } = "";
        public string CourseId { get; set; } = "";
    }

    public sealed class ReqCourseReadAudio : DescriptorMessage<ReqCourseReadAudio>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[21];
        public string CourseId { get; set; } = "";
        public string LearnContent { get; set; } = "";
        /// <summary>
        /// AudioUrl is a single string here, while the picture-book audio messages carry a list of
        /// URLs.
        /// </summary>
        public string AudioUrl { get; set; } = "";
    }

    public sealed class ResCourseReadAudio : DescriptorMessage<ResCourseReadAudio>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[22];
        public int ErrCode { get; set; }
        public string Msg { get; set; } = "";
        public string CourseId { get; set; } = "";
        public string LearnContent { get; set; } = "";
        public string AudioUrl { get; set; } = "";
    }

    public sealed class ReqFindMessage : DescriptorMessage<ReqFindMessage>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[23];
        /// <summary>
        /// PageIndex and PageSize are both ints defaulting to 0. The meaning of a zero page size is
        /// decided by the receiver, not by this class.
        /// </summary>
        public int PageIndex { get; set; }
        public int PageSize { get; set; }
    }

    public sealed class ResFindMessage : DescriptorMessage<ResFindMessage>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[24];
        public int ErrCode { get; set; }
        public string Msg { get; set; } = "";
        /// <summary>
        /// The list holds MessageInfo items in the order they were added, and the receiver reads
        /// them in that order.
        /// </summary>
        public RepeatedField<MessageInfo> Msgs { get; } = new();
    }

    public sealed class MessageInfo : DescriptorMessage<MessageInfo>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[25];
        /// <summary>
        /// MsgTime and RecMsgTime are longs, while MsgRead and RecMsgRead are ints.
        /// </summary>
        public long MsgTime { get; set; }
        public string MsgContent { get; set; } = "";
        public string MsgAccessories { get; set; } = "";
        public int MsgRead { get; set; }
        /// <summary>
        /// The Rec-prefixed fields repeat the Msg fields with the same types, so one MessageInfo
        /// carries two parallel sets of content, time and read flag.
        /// </summary>
        public string RecMsgContent { get; set; } = "";
        public long RecMsgTime { get; set; }
        public int RecMsgRead { get; set; }
        public string WorkerName { get; set; } = "";
    }

    public sealed class ReqAddMessage : DescriptorMessage<ReqAddMessage>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[26];
        public string MsgContent { get; set; } = "";
        /// <summary>
        /// MsgAccessories is a single string, the same type as MessageInfo.MsgAccessories.
        /// </summary>
        public string MsgAccessories { get; set; } = "";
    }

    public sealed class ResAddMessage : DescriptorMessage<ResAddMessage>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[27];
        public int ErrCode { get; set; }
        public string Msg { get; set; } = "";
    }

    public sealed class ResBanners : DescriptorMessage<ResBanners>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[28];
        public int ErrCode { get; set; }
        public string Msg { get; set; } = "";
        /// <summary>
        /// Each BannerInfo in this list carries its own OrderId. The list order and the OrderId
        /// values are separate, and nothing here sorts by OrderId.
        /// </summary>
        public RepeatedField<BannerInfo> Banners { get; } = new();
    }

    public sealed class BannerInfo : DescriptorMessage<BannerInfo>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[29];
        public string JumpPaper { get; set; } = "";
        public string ImgUrl { get; set; } = "";
        public int OrderId { get; set; }
        public string ModuleType { get; set; } = "";
        /// <summary>
        /// StarTime and EndTime are longs with no check that the end comes after the start.
        /// </summary>
        public long StarTime { get; set; }
        public long EndTime { get; set; }
        public string BannerType { get; set; } = "";
    }

    public sealed class ResFindAllCourse : DescriptorMessage<ResFindAllCourse>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[30];
        public int ErrCode { get; set; }
        public string Msg { get; set; } = "";
        /// <summary>
        /// The map is keyed by string, and each CourseInfo can itself hold a CourseReport with its
        /// own map of CourseLearnReport. One response can therefore carry a tree three levels deep.
        /// </summary>
        public MapField<string, CourseInfo> Courses { get; } = new();
    }

    public sealed class ReqOpenCourseReport : DescriptorMessage<ReqOpenCourseReport>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[31];
        public string Id { get; set; } = "";
    }

    public sealed class ReqFindCourseReport : DescriptorMessage<ReqFindCourseReport>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[32];
        /// <summary>
        /// Id is a string, the same type as CourseReport.Id, so a value taken from a report can be
        /// sent back as is.
        /// </summary>
        public string Id { get; set; } = "";
    }

    public sealed class CourseReport : DescriptorMessage<CourseReport>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[33];
        public int ErrCode { get; set; }
        public string Msg { get; set; } = "";
        public string Id { get; set; } = "";
        public int LearnDuration { get; set; }
        public int ReadCount { get; set; }
        public int WordCount { get; set; }
        public int FlowerCount { get; set; }
        public string Grade { get; set; } = "";
        /// <summary>
        /// This map goes from int to int. Setting FlowerDetail[3] = 5 and then FlowerDetail[3] = 7
        /// leaves one entry with value 7, while calling Add(3, 7) after the first set throws
        /// ArgumentException.
        /// </summary>
        public MapField<int, int> FlowerDetail { get; } = new();
        /// <summary>
        /// The map is keyed by string and holds CourseLearnReport values. MapField does not accept
        /// a null value.
        /// </summary>
        public MapField<string, CourseLearnReport> Learns { get; } = new();
        public string YelpWrittenWords { get; set; } = "";
        /// <summary>
        /// TeachId is an int, as is CourseWeekReport.TeachId.
        /// </summary>
        public int TeachId { get; set; }
    }

    public sealed class CourseLearnReport : DescriptorMessage<CourseLearnReport>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[34];
        public string LearnContent { get; set; } = "";
        public int ContentType { get; set; }
        public int ListenCount { get; set; }
        public int RightCount { get; set; }
        public string ReadAudioUrl { get; set; } = "";
        public int ReadStarGrade { get; set; }
        /// <summary>
        /// ReadStarGrade and TreadStartGrade are separate ints, each defaulting to 0.
        /// </summary>
        public int TreadStartGrade { get; set; }
    }

    public sealed class ReqDefaultAddress : DescriptorMessage<ReqDefaultAddress>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[35];
        /// <summary>
        /// Id is an int here, unlike the string ids of the course messages. It has the same type as
        /// PlayerAddress.Id, so a value from ResAllAddress.Addrs can be sent directly.
        /// </summary>
        public int Id { get; set; }
    }

    public sealed class ResDefaultAddress : DescriptorMessage<ResDefaultAddress>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[36];
        public int ErrCode { get; set; }
        public string Msg { get; set; } = "";
        public int Id { get; set; }
    }

    public sealed class ReqDelAddress : DescriptorMessage<ReqDelAddress>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[37];
        public int Id { get; set; }
    }

    public sealed class ResDelAddress : DescriptorMessage<ResDelAddress>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[38];
        public int ErrCode { get; set; }
        public string Msg { get; set; } = "";
        public int Id { get; set; }
    }

    public sealed class ReqAllAddress : DescriptorMessage<ReqAllAddress>
    {
        /// <summary>
        /// This class carries no fields, so an instance differs from another only by its type.
        /// </summary>
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[39];
    }

    public sealed class ResAllAddress : DescriptorMessage<ResAllAddress>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[40];
        public int ErrCode { get; set; }
        public string Msg { get; set; } = "";
        /// <summary>
        /// The addresses are collected into a get-only list. An empty list is a valid result
        /// alongside ErrCode and Msg.
        /// </summary>
        public RepeatedField<PlayerAddress> Addrs { get; } = new();
    }

    public sealed class ResAddAddress : DescriptorMessage<ResAddAddress>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[41];
        public int ErrCode { get; set; }
        public string Msg { get; set; } = "";
    }

    public sealed class ResModifyAddress : DescriptorMessage<ResModifyAddress>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[42];
        public int ErrCode { get; set; }
        public string Msg { get; set; } = "";
    }

    public sealed class PlayerAddress : DescriptorMessage<PlayerAddress>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[43];
        public int Id { get; set; }
        public string RecName { get; set; } = "";
        public string RecMobile { get; set; } = "";
        public string Province { get; set; } = "";
        public string City { get; set; } = "";
        public string Areas { get; set; } = "";
        public string Address { get; set; } = "";
        /// <summary>
        /// EditTimeUnix is a long. It is the only time field on PlayerAddress, and the address text
        /// lives in separate strings.
        /// </summary>
        public long EditTimeUnix { get; set; }
    }

    public sealed class ResNotifyShopBuy : DescriptorMessage<ResNotifyShopBuy>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[44];
        public MapField<string, CourseInfo> Courses { get; } = new();
        /// <summary>
        /// Order and ClsTeach have no initializer, so they are null until assigned, unlike the map
        /// properties. Readers must check them for null before using their members.
        /// </summary>
        public ShopOrderInfo Order { get; set; }
        public UserClass ClsTeach { get; set; }
        /// <summary>
        /// This map goes from string to int, the same shape as CourseWeekReport.PictureBook.
        /// </summary>
        public MapField<string, int> PictureBook { get; } = new();
    }

    public sealed class ShopOrderInfo : DescriptorMessage<ShopOrderInfo>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[45];
        public string OrderNumber { get; set; } = "";
        /// <summary>
        /// PayState is an int. ResOrderStatus reports its own PayStatus, also an int.
        /// </summary>
        public int PayState { get; set; }
        public int GoodsId { get; set; }
        public string GoodsName { get; set; } = "";
        public int BuyType { get; set; }
        public string CourseStage { get; set; } = "";
        public int Style { get; set; }
        /// <summary>
        /// CreateTime is a long, like most time fields in this file.
        /// </summary>
        public long CreateTime { get; set; }
    }

    public sealed class ResShopUserOrders : DescriptorMessage<ResShopUserOrders>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[46];
        public int ErrCode { get; set; }
        public string Msg { get; set; } = "";
        public RepeatedField<ShopOrderInfo> Orders { get; } = new();
    }

    public sealed class ReqH5InsideWeChatOrder : DescriptorMessage<ReqH5InsideWeChatOrder>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[47];
        public int GoodsId { get; set; }
        /// <summary>
        /// AddrId is an int, so a PlayerAddress.Id can be passed straight in.
        /// </summary>
        public int AddrId { get; set; }
        public int Scene { get; set; }
        /// <summary>
        /// CouponIds holds ints, the same type as CouponInfo.Id. Ids read from
        /// ResH5InsideUserCoupons.Coupons therefore fit without conversion. Duplicates are allowed
        /// by RepeatedField.
        /// </summary>
        public RepeatedField<int> CouponIds { get; } = new();
        public string Openid { get; set; } = "";
    }

    public sealed class ResH5InsideWeChatOrder : DescriptorMessage<ResH5InsideWeChatOrder>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[48];
        public int ErrCode { get; set; }
        public string Msg { get; set; } = "";
        public string PayUrl { get; set; } = "";
        public string OrderNum { get; set; } = "";
        public int Scene { get; set; }
        /// <summary>
        /// WcPayReq starts as null, as do all message-typed properties here. A reader must check it
        /// before reading AppId or PaySign.
        /// </summary>
        public WeChatPayRequest WcPayReq { get; set; }
        /// <summary>
        /// Zero is a bool that defaults to false when unset. ResH5InsideAliPayOrder carries the
        /// same flag.
        /// </summary>
        public bool Zero { get; set; }
    }

    public sealed class WeChatPayRequest : DescriptorMessage<WeChatPayRequest>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[49];
        public string AppId { get; set; } = "";
        /// <summary>
        /// TimeStamp is a long here but a string in ResOrderJsWechatPay. Moving a value between the
        /// two needs an explicit conversion, for example 1700000000 to "1700000000".
        /// </summary>
        public long TimeStamp { get; set; }
        public string NonceStr { get; set; } = "";
        public string Package { get; set; } = "";
        public string SignType { get; set; } = "";
        public string PaySign { get; set; } = "";
    }

    public sealed class ReqOrderJsWechatPay : DescriptorMessage<ReqOrderJsWechatPay>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[50];
        public string Code { get; set; } = "";
        /// <summary>
        /// GoodsId and UserId are strings here, while the other order requests in this file use int
        /// ids. Callers must format the number themselves.
        /// </summary>
        public string GoodsId { get; set; } = "";
        public string UserId { get; set; } = "";
    }

    public sealed class ResOrderJsWechatPay : DescriptorMessage<ResOrderJsWechatPay>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[51];
        public string TimeStamp { get; set; } = "";
        public string NonceStr { get; set; } = "";
        public string Package { get; set; } = "";
        public string SignType { get; set; } = "";
        public string PaySign { get; set; } = "";
        /// <summary>
        /// This class names its text field Message instead of Msg, so code that reads Msg
        /// generically will not find it here.
        /// </summary>
        public int ErrCode { get; set; }
        public string Message { get; set; } = "";
        public string AppId { get; set; } = "";
    }

    public sealed class ReqH5InsideAliPayOrder : DescriptorMessage<ReqH5InsideAliPayOrder>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[52];
        public int GoodsId { get; set; }
        public int AddrId { get; set; }
        public int Scene { get; set; }
        public RepeatedField<int> CouponIds { get; } = new();
        /// <summary>
        /// ReturnUrl is the one field that separates this request from ReqH5InsideWeChatOrder,
        /// which has Openid in its place.
        /// </summary>
        public string ReturnUrl { get; set; } = "";
    }

    public sealed class ReqQrCodeOrder : DescriptorMessage<ReqQrCodeOrder>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[53];
        public int CpsId { get; set; }
        public int GoodsId { get; set; }
        public int UserId { get; set; }
        /// <summary>
        /// Timestamp is a long, while CpsId, GoodsId and UserId are ints. UserId is a string in
        /// ReqOrderJsWechatPay.
        /// </summary>
        public long Timestamp { get; set; }
    }

    public sealed class ResH5InsideAliPayOrder : DescriptorMessage<ResH5InsideAliPayOrder>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[54];
        public int ErrCode { get; set; }
        public string Msg { get; set; } = "";
        public string PayUrl { get; set; } = "";
        public string OrderNum { get; set; } = "";
        public bool Zero { get; set; }
    }

    public sealed class ReqH5InsideUserCoupons : DescriptorMessage<ReqH5InsideUserCoupons>
    {
        /// <summary>
        /// This request has no fields and only supplies its descriptor.
        /// </summary>
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[55];
    }

    public sealed class ResH5InsideUserCoupons : DescriptorMessage<ResH5InsideUserCoupons>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[56];
        public int ErrCode { get; set; }
        public string Msg { get; set; } = "";
        /// <summary>
        /// The CouponInfo items in this list supply the ids that the order requests take in
        /// CouponIds.
        /// </summary>
        public RepeatedField<CouponInfo> Coupons { get; } = new();
    }

    public sealed class ReqH5InsideShopGoods : DescriptorMessage<ReqH5InsideShopGoods>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[57];
    }

    public sealed class ResH5InsideShopGoods : DescriptorMessage<ResH5InsideShopGoods>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[58];
        public int ErrCode { get; set; }
        public string Msg { get; set; } = "";
        /// <summary>
        /// SysGoods and ExpGoods are two independent H5InsideShopGoods, either of which may be null
        /// when the response has not set it.
        /// </summary>
        public H5InsideShopGoods SysGoods { get; set; }
        public H5InsideShopGoods ExpGoods { get; set; }
    }

    public sealed class H5InsideShopGoods : DescriptorMessage<H5InsideShopGoods>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[59];
        public int Id { get; set; }
        public string GoodsName { get; set; } = "";
        public int OriginalCost { get; set; }
        public int VirtualiCost { get; set; }
        /// <summary>
        /// The sign-up and open-course times are strings here, while GoodsInfo keeps its activity
        /// dates as longs.
        /// </summary>
        public string SingUpStartTime { get; set; } = "";
        public string SingUpEndTime { get; set; } = "";
        public string OpenCourseTime { get; set; } = "";
        public int PayType { get; set; }
        /// <summary>
        /// MaterialObject is a bool here but an int in GoodsInfo. Copying between them needs a
        /// mapping, such as true to 1.
        /// </summary>
        public bool MaterialObject { get; set; }
        public string GiftInfos { get; set; } = "";
        public string GiftTitle { get; set; } = "";
        public string GiftImgUrl { get; set; } = "";
        public string Details { get; set; } = "";
        /// <summary>
        /// HasCourse is a bool and defaults to false when unset.
        /// </summary>
        public bool HasCourse { get; set; }
    }

    public sealed class ReqWechatLogin : DescriptorMessage<ReqWechatLogin>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[60];
        /// <summary>
        /// The whole login request is the one string Code.
        /// </summary>
        public string Code { get; set; } = "";
    }

    public sealed class ResWechatLogin : DescriptorMessage<ResWechatLogin>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[61];
        public int ErrCode { get; set; }
        public string Msg { get; set; } = "";
        public string Token { get; set; } = "";
        /// <summary>
        /// The response returns both a Token and an Openid. ReqH5InsideWeChatOrder and ReqShopLogin
        /// each take an Openid string of the same type.
        /// </summary>
        public string Openid { get; set; } = "";
    }

    public sealed class ReqOrderNumTeach : DescriptorMessage<ReqOrderNumTeach>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[62];
        public string OrderNum { get; set; } = "";
    }

    public sealed class ResOrderNumTeach : DescriptorMessage<ResOrderNumTeach>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[63];
        public int ErrCode { get; set; }
        public string Msg { get; set; } = "";
        public string Phone { get; set; } = "";
        public string OpenCourse { get; set; } = "";
        public string TeachName { get; set; } = "";
        public string TeachWechat { get; set; } = "";
        public string WechatCodeUrl { get; set; } = "";
    }

    public sealed class ReqShopLogin : DescriptorMessage<ReqShopLogin>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[64];
        public string Phone { get; set; } = "";
        public string VerCode { get; set; } = "";
        /// <summary>
        /// SenceType is an int. Its values are not restricted in this class.
        /// </summary>
        public int SenceType { get; set; }
        public string Openid { get; set; } = "";
    }

    public sealed class ResShopLogin : DescriptorMessage<ResShopLogin>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[65];
        public int ErrCode { get; set; }
        public string Msg { get; set; } = "";
        public string Token { get; set; } = "";
        public string Phone { get; set; } = "";
    }

    public sealed class ReqOrderStatus : DescriptorMessage<ReqOrderStatus>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[66];
        public string OrderNum { get; set; } = "";
    }

    public sealed class ResOrderStatus : DescriptorMessage<ResOrderStatus>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[67];
        public int ErrCode { get; set; }
        public string Msg { get; set; } = "";
        public string OrderNum { get; set; } = "";
        /// <summary>
        /// PayStatus is an int, and OrderNum echoes the request so that replies can be matched to
        /// it.
        /// </summary>
        public int PayStatus { get; set; }
    }

    public sealed class ReqInitUserInfo : DescriptorMessage<ReqInitUserInfo>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[68];
        /// <summary>
        /// BaseInfo is null until assigned, so an instance built with no further setup sends no
        /// user data.
        /// </summary>
        public UserBaseInfo BaseInfo { get; set; }
    }

    public sealed class ResInitUserInfo : DescriptorMessage<ResInitUserInfo>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[69];
        public int ErrCode { get; set; }
        public string Msg { get; set; } = "";
    }

    public sealed class UserBaseInfo : DescriptorMessage<UserBaseInfo>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[70];
        public string NickName { get; set; } = "";
        public int Gender { get; set; }
        public string Birthday { get; set; } = "";
        public string HeaderUrl { get; set; } = "";
        public string MobileNum { get; set; } = "";
        public int MemberType { get; set; }
        /// <summary>
        /// MemberExpiredAt and LastUseHeartStamp are longs, while MemberType and Hearts are ints.
        /// </summary>
        public long MemberExpiredAt { get; set; }
        public int Hearts { get; set; }
        public string LastCourseId { get; set; } = "";
        public long LastUseHeartStamp { get; set; }
    }

    public sealed class ResUserInfo : DescriptorMessage<ResUserInfo>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[71];
        public int ErrCode { get; set; }
        /// <summary>
        /// This response has ErrCode but no Msg, and BaseInfo is null by default, so check ErrCode
        /// and the null case before reading fields.
        /// </summary>
        public UserBaseInfo BaseInfo { get; set; }
    }

    public sealed class ReqLogin : DescriptorMessage<ReqLogin>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[72];
        public string Phone { get; set; } = "";
        public string DeviceId { get; set; } = "";
        public string DeviceStyle { get; set; } = "";
        /// <summary>
        /// CpsId is an int, the same type as ReqQrCodeOrder.CpsId.
        /// </summary>
        public int CpsId { get; set; }
        public string Brand { get; set; } = "";
        public string Model { get; set; } = "";
        public string VerCode { get; set; } = "";
        public int DeviceType { get; set; }
        public int LoginType { get; set; }
        public string Token { get; set; } = "";
        public string Characteristic { get; set; } = "";
        public string Version { get; set; } = "";
        public string ExtraString { get; set; } = "";
        public int ApiVersion { get; set; }
        /// <summary>
        /// ApiVersion and VisitorId are ints defaulting to 0, while Version is a string.
        /// </summary>
        public int VisitorId { get; set; }
    }

    public sealed class CourseInfo : DescriptorMessage<CourseInfo>
    {
        /// <summary>
        /// Index 75 must stay aligned with this message's position in msg.proto. CourseReport,
        /// which CourseInfo nests, sits at 33.
        /// </summary>
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[75];
        public string Id { get; set; } = "";
        public string StageId { get; set; } = "";
        public string WeekId { get; set; } = "";
        public int OverState { get; set; }
        public int CourseSpped { get; set; }
        /// <summary>
        /// OpenTime and EndTime are longs with no ordering check between them.
        /// </summary>
        public long OpenTime { get; set; }
        public long EndTime { get; set; }
        /// <summary>
        /// Report is null until set. ResFindAllCourse and ResNotifyShopBuy reach it through their
        /// Courses maps, so every lookup needs a null check.
        /// </summary>
        public CourseReport Report { get; set; }
    }

    public sealed class GoodsInfo : DescriptorMessage<GoodsInfo>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[76];
        public int Id { get; set; }
        public string GoodsName { get; set; } = "";
        public int OriginalCost { get; set; }
        public int VirtualiCost { get; set; }
        public int ButyType { get; set; }
        public string StageId { get; set; } = "";
        public int CourseStyle { get; set; }
        public long ActStartDate { get; set; }
        public long ActEndDate { get; set; }
        /// <summary>
        /// MaterialObject is an int here, unlike the bool of the same name in H5InsideShopGoods.
        /// </summary>
        public int MaterialObject { get; set; }
        public string GiftInfos { get; set; } = "";
        public string Details { get; set; } = "";
    }

    public sealed class CouponInfo : DescriptorMessage<CouponInfo>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[77];
        public int Id { get; set; }
        public int Subject { get; set; }
        public int UseSence { get; set; }
        public int UseCondition { get; set; }
        public string LinkUrl { get; set; } = "";
        public string Name { get; set; } = "";
        public string Desc { get; set; } = "";
        public string No { get; set; } = "";
        public int Nature { get; set; }
        public int Cost { get; set; }
        /// <summary>
        /// StarTime and EndTime are longs, and Efftype and Effdays are ints stored next to them.
        /// This class does not say which of them applies.
        /// </summary>
        public long StarTime { get; set; }
        public long EndTime { get; set; }
        public int Efftype { get; set; }
        public int Effdays { get; set; }
        public int State { get; set; }
    }

    public sealed class ResOrderLogistics : DescriptorMessage<ResOrderLogistics>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[78];
        public int ErrCode { get; set; }
        public string Msg { get; set; } = "";
        /// <summary>
        /// The get-only list holds OrderDetail items.
        /// </summary>
        public RepeatedField<OrderDetail> OrderDet { get; } = new();
    }

    public sealed class DetailData : DescriptorMessage<DetailData>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[82];
        public string AreaCode { get; set; } = "";
        public string AreaName { get; set; } = "";
        public string Context { get; set; } = "";
        /// <summary>
        /// Ftime, Status and Time are all strings, so no time arithmetic is possible without
        /// parsing.
        /// </summary>
        public string Ftime { get; set; } = "";
        public string Status { get; set; } = "";
        public string Time { get; set; } = "";
    }

    public sealed class ReqCoureWeekReportFind : DescriptorMessage<ReqCoureWeekReportFind>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[83];
        /// <summary>
        /// WeekRportId is an int and is echoed by CourseWeekReport.WeekRportId.
        /// </summary>
        public int WeekRportId { get; set; }
    }

    public sealed class CourseWeekReport : DescriptorMessage<CourseWeekReport>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[84];
        public int ErrCode { get; set; }
        public string Msg { get; set; } = "";
        public int WeekRportId { get; set; }
        public string StartDate { get; set; } = "";
        public string EndDate { get; set; } = "";
        public int NewCourseCount { get; set; }
        public int KnowledgeCount { get; set; }
        public int OpenCount { get; set; }
        public int AllNewCourse { get; set; }
        public int AllNewKnowledge { get; set; }
        public int AllOpenCount { get; set; }
        /// <summary>
        /// NewLearn and PictureBook both map strings to ints. Add throws on a duplicate key, while
        /// the indexer replaces the old count.
        /// </summary>
        public MapField<string, int> NewLearn { get; } = new();
        public MapField<string, int> PictureBook { get; } = new();
        public string YelpWrittenWords { get; set; } = "";
        public int TeachId { get; set; }
    }

    public sealed class EvNewGemstone : DescriptorMessage<EvNewGemstone>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[85];
        /// <summary>
        /// EvNewGemstone, ReqGemstoneInfo, ResGemstoneInfo and both pick messages all carry No as
        /// an int, so the value passes between them unchanged.
        /// </summary>
        public int No { get; set; }
    }

    public sealed class ReqGemstoneInfo : DescriptorMessage<ReqGemstoneInfo>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[86];
        public int No { get; set; }
    }

    public sealed class ResGemstoneInfo : DescriptorMessage<ResGemstoneInfo>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[87];
        public int No { get; set; }
        public string Name { get; set; } = "";
    }

    public sealed class ReqShareReward : DescriptorMessage<ReqShareReward>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[88];
        public int Location { get; set; }
    }

    public sealed class ResShareReward : DescriptorMessage<ResShareReward>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[89];
        public int ErrCode { get; set; }
        public string Msg { get; set; } = "";
        /// <summary>
        /// Props maps int keys to int values, the same shape as ResPickGemstone.Rewards.
        /// </summary>
        public MapField<int, int> Props { get; } = new();
    }

    public sealed class ReqWxpayH5SignOrder : DescriptorMessage<ReqWxpayH5SignOrder>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[90];
        public int GoodsId { get; set; }
        /// <summary>
        /// The field is named AddressId here but AddrId in the H5Inside order requests. Both are
        /// ints.
        /// </summary>
        public int AddressId { get; set; }
    }

    public sealed class ResWxpayH5SignOrder : DescriptorMessage<ResWxpayH5SignOrder>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[91];
        public int ErrCode { get; set; }
        public string Msg { get; set; } = "";
        public string Url { get; set; } = "";
    }

    public sealed class ReqAlipayH5SignOrder : DescriptorMessage<ReqAlipayH5SignOrder>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[92];
        public int GoodsId { get; set; }
        public int AddressId { get; set; }
        public string ReturnUrl { get; set; } = "";
    }

    public sealed class ResAlipayH5SignOrder : DescriptorMessage<ResAlipayH5SignOrder>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[93];
        public int ErrCode { get; set; }
        public string Msg { get; set; } = "";
        public string Url { get; set; } = "";
    }

    public sealed class ReqAppleVerifyReceipt : DescriptorMessage<ReqAppleVerifyReceipt>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[94];
        public string Data { get; set; } = "";
        /// <summary>
        /// Sandbox is a bool that is false unless set.
        /// </summary>
        public bool Sandbox { get; set; }
        public string TransactionId { get; set; } = "";
        public int AddressId { get; set; }
    }

    public sealed class ResAppleVerifyReceipt : DescriptorMessage<ResAppleVerifyReceipt>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[95];
        public int ErrCode { get; set; }
        public string Msg { get; set; } = "";
    }

    public sealed class ReqBuyItem : DescriptorMessage<ReqBuyItem>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[96];
        public int ItemId { get; set; }
    }

    public sealed class ResBuyItem : DescriptorMessage<ResBuyItem>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[97];
        public int ErrCode { get; set; }
        public string Msg { get; set; } = "";
        public int ItemId { get; set; }
        /// <summary>
        /// Star is an int returned with the echoed ItemId.
        /// </summary>
        public int Star { get; set; }
    }

    public sealed class ReqUseItem : DescriptorMessage<ReqUseItem>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[98];
        /// <summary>
        /// Position and ItemId are both ints, and ResUseItem echoes both.
        /// </summary>
        public int Position { get; set; }
        public int ItemId { get; set; }
    }

    public sealed class ResUseItem : DescriptorMessage<ResUseItem>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[99];
        public int ErrCode { get; set; }
        public string Msg { get; set; } = "";
        public int Position { get; set; }
        public int ItemId { get; set; }
    }

    public sealed class ReqGameReward : DescriptorMessage<ReqGameReward>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[100];
        public int GameId { get; set; }
        public int Star { get; set; }
    }

    public sealed class ResGameReward : DescriptorMessage<ResGameReward>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[101];
        public int ErrCode { get; set; }
        public string Msg { get; set; } = "";
        public int Star { get; set; }
        /// <summary>
        /// Star and ReqStar are separate ints, so a response can report a value different from the
        /// one sent in ReqGameReward.Star.
        /// </summary>
        public int ReqStar { get; set; }
    }

    public sealed class ReqPickGemstone : DescriptorMessage<ReqPickGemstone>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[102];
        public int No { get; set; }
    }

    public sealed class ResPickGemstone : DescriptorMessage<ResPickGemstone>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[103];
        public int ErrCode { get; set; }
        public string Msg { get; set; } = "";
        public int No { get; set; }
        /// <summary>
        /// Rewards maps int keys to int values. An empty map is a valid response.
        /// </summary>
        public MapField<int, int> Rewards { get; } = new();
    }

    public sealed class ReqCheckAerocraft : DescriptorMessage<ReqCheckAerocraft>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[104];
    }

    public sealed class ResCheckAerocraft : DescriptorMessage<ResCheckAerocraft>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[105];
        public int ErrCode { get; set; }
        public string Msg { get; set; } = "";
        /// <summary>
        /// Unpick, Unwear and Explist match AerocraftState field for field. Copy each with
        /// Unpick.Add(state.Unpick) and the like, because the lists cannot be reassigned.
        /// </summary>
        public RepeatedField<int> Unpick { get; } = new();
        public RepeatedField<int> Unwear { get; } = new();
        public RepeatedField<int> Explist { get; } = new();
    }

    public sealed class ReqPickAerocraft : DescriptorMessage<ReqPickAerocraft>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[106];
        public int ItemId { get; set; }
    }

    public sealed class ResPickAerocraft : DescriptorMessage<ResPickAerocraft>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[107];
        public int ErrCode { get; set; }
        public string Msg { get; set; } = "";
        public int ItemId { get; set; }
        public int Star { get; set; }
    }

    public sealed class EvNewAerocraft : DescriptorMessage<EvNewAerocraft>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[108];
        public int ItemId { get; set; }
        /// <summary>
        /// Wear is a bool that is false unless set, and ItemId is a single int. EvNewAerocrafts
        /// carries a list of ids instead.
        /// </summary>
        public bool Wear { get; set; }
    }

    public sealed class EvNewAerocrafts : DescriptorMessage<EvNewAerocrafts>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[109];
        public RepeatedField<int> ItemIds { get; } = new();
    }

    public sealed class AerocraftState : DescriptorMessage<AerocraftState>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[110];
        public RepeatedField<int> Unpick { get; } = new();
        public RepeatedField<int> Unwear { get; } = new();
        public RepeatedField<int> Explist { get; } = new();
    }

    public sealed class ReqBadge : DescriptorMessage<ReqBadge>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[111];
    }

    public sealed class ResBadge : DescriptorMessage<ResBadge>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[112];
        public int ErrCode { get; set; }
        public string Msg { get; set; } = "";
        /// <summary>
        /// InboxUnread is a single bool that defaults to false.
        /// </summary>
        public bool InboxUnread { get; set; }
    }

    public sealed class ReqInbox : DescriptorMessage<ReqInbox>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[113];
        /// <summary>
        /// OffsetId is a long, the same type as InboxMessage.Id, so the last id received can be
        /// passed back as the next offset. Limit is an int.
        /// </summary>
        public long OffsetId { get; set; }
        public int Limit { get; set; }
    }

    public sealed class InboxMessage : DescriptorMessage<InboxMessage>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[114];
        public long Id { get; set; }
        public string Title { get; set; } = "";
        public string Content { get; set; } = "";
        public string Url { get; set; } = "";
        public int Status { get; set; }
        /// <summary>
        /// CreatedAt is a long, and Status is an int with no range check here.
        /// </summary>
        public long CreatedAt { get; set; }
    }

    public sealed class ResInbox : DescriptorMessage<ResInbox>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[115];
        public int ErrCode { get; set; }
        public string Msg { get; set; } = "";
        /// <summary>
        /// The list holds InboxMessage items in the order they are added.
        /// </summary>
        public RepeatedField<InboxMessage> Data { get; } = new();
    }

    public sealed class RewaredItem : DescriptorMessage<RewaredItem>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[116];
        public int ItemId { get; set; }
        public int Num { get; set; }
        /// <summary>
        /// IsCurrency is stored next to both an ItemId and Num pair and a CurrencyId and Amount
        /// pair. This class does not choose between them.
        /// </summary>
        public bool IsCurrency { get; set; }
        public int CurrencyId { get; set; }
        public int Amount { get; set; }
    }

    public sealed class ReqUserGuideSpeed : DescriptorMessage<ReqUserGuideSpeed>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[122];
        public int Type { get; set; }
        public int Speed { get; set; }
        /// <summary>
        /// Status is a single int here, but ResGetUserGuideSpeed.Status is a list of ints.
        /// </summary>
        public int Status { get; set; }
    }

    public sealed class ReqGetUserGuideSpeed : DescriptorMessage<ReqGetUserGuideSpeed>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[123];
        public int Type { get; set; }
    }

    public sealed class ResGetUserGuideSpeed : DescriptorMessage<ResGetUserGuideSpeed>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[124];
        public int ErrCode { get; set; }
        public int Type { get; set; }
        public int Speed { get; set; }
        /// <summary>
        /// This is a get-only list of ints. Copying it into a ReqUserGuideSpeed needs one element
        /// to be chosen.
        /// </summary>
        public RepeatedField<int> Status { get; } = new();
    }

    public sealed class ResGetClassInfo : DescriptorMessage<ResGetClassInfo>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[125];
        public int ErrCode { get; set; }
        /// <summary>
        /// ClassInfo is null until set, and this response has no Msg field.
        /// </summary>
        public UserClass ClassInfo { get; set; }
    }

    public sealed class ResGetGoodsInfo : DescriptorMessage<ResGetGoodsInfo>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[126];
        public int ErrCode { get; set; }
        /// <summary>
        /// The get-only list holds GoodsItems elements.
        /// </summary>
        public RepeatedField<GoodsItems> Goods { get; } = new();
    }

    public sealed class ReqCourseSpeedInfoReport : DescriptorMessage<ReqCourseSpeedInfoReport>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[132];
        /// <summary>
        /// SpeedInfo is one string. The same field comes back in ResGetCourseSpeedInfo.SpeedInfo.
        /// </summary>
        public string SpeedInfo { get; set; } = "";
    }

    public sealed class ResCourseSpeedInfoReport : DescriptorMessage<ResCourseSpeedInfoReport>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[133];
        public int ErrCode { get; set; }
        /// <summary>
        /// Like ResOrderJsWechatPay, this response uses Message rather than Msg for its text.
        /// </summary>
        public string Message { get; set; } = "";
    }

    public sealed class ResGetCourseSpeedInfo : DescriptorMessage<ResGetCourseSpeedInfo>
    {
        public static MessageDescriptor Descriptor => MsgReflection.Descriptor.MessageTypes[134];
        public int ErrCode { get; set; }
        public string Message { get; set; } = "";
        /// <summary>
        /// SpeedInfo is a string that defaults to empty, so an unset value reads as "" rather than
        /// null.
        /// </summary>
        public string SpeedInfo { get; set; } = "";
    }
}
