/*
 * Checks protobuf serialization two ways: round-tripping the generated ResEntity with nested, map
 * and repeated fields, and encoding a hand-described AllKinds message against bytes worked out
 * from the wire format. AllKinds builds its descriptor at run time from a FileDescriptorProto and
 * ties fields to properties through GeneratedClrTypeInfo, listed in field-number order, so the
 * DescriptorMessage base can reach them by name. Each test checks bytes, parsing, equality and
 * cloning together.
 */
using System;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;
using Msg;
using Xunit;
using Type = Google.Protobuf.Reflection.FieldDescriptorProto.Types.Type;
using Label = Google.Protobuf.Reflection.FieldDescriptorProto.Types.Label;

public class MsgTests
{
    [Fact]
    public void GeneratedResEntityCarriesTheNewMessages()
    {
        var report = new CourseReport { Id = "r1", FlowerCount = 3, Grade = "A" };
        report.FlowerDetail.Add(1, 2);
        report.Learns.Add("w1", new CourseLearnReport { LearnContent = "cat", RightCount = 4 });
        // MemberExpiredAt needs more than 32 bits, so the 64-bit field is exercised.
        var res = new ResEntity { ErrCode = 1, Token = "tok", BaseInfo = new UserBaseInfo { NickName = "Tom", Gender = 2, Birthday = "2015-01-02", MemberExpiredAt = 1700000000000 } };
        res.Courses.Add("c1", new CourseInfo { Id = "c1", OverState = 1, OpenTime = 1650000000, Report = report });
        res.Goods.Add(new GoodsInfo { Id = 7, GoodsName = "box", ActEndDate = -1 });
        // An empty message still counts as a list element: it is written as a zero-length entry,
        // so Count stays 2.
        res.Goods.Add(new GoodsInfo());

        var bytes = res.ToByteArray();
        var read = ResEntity.Parser.ParseFrom(bytes);

        Assert.Equal(res, read);
        // Reserializing gives identical bytes; each map holds one entry, so entry order cannot
        // differ.
        Assert.Equal(bytes, read.ToByteArray());
        Assert.Equal(res.BaseInfo.ToByteArray(), read.BaseInfo.ToByteArray());
        Assert.Equal("cat", read.Courses["c1"].Report.Learns["w1"].LearnContent);
        Assert.Equal(2, read.Courses["c1"].Report.FlowerDetail[1]);
        // A negative value survives the round trip.
        Assert.Equal(-1, read.Goods[0].ActEndDate);
        Assert.Equal(2, read.Goods.Count);
        // The clone is deep and equal to the original.
        Assert.Equal(res, read.Clone());
    }

    // A message with every field kind, described at run time like the generated reflection classes do.
    public sealed class AllKinds : DescriptorMessage<AllKinds>
    {
        public static MessageDescriptor Descriptor => File.MessageTypes[0];
        /// <summary>
        /// proto3 strings and bytes default to empty, never null, matching the unwritten defaults.
        /// </summary>
        public string S { get; set; } = "";
        public ByteString B { get; set; } = ByteString.Empty;
        public int I { get; set; }
        public long L { get; set; }
        public bool F { get; set; }
        public double D { get; set; }
        public float X { get; set; }
        public RepeatedField<int> Ri { get; } = new();
        public RepeatedField<string> Rs { get; } = new();
        public MapField<string, int> M { get; } = new();
        public AllKinds Child { get; set; }
        public RepeatedField<AllKinds> Rc { get; } = new();

        /// <summary>
        /// Builds one field proto; TypeName is set only for message fields, which need it.
        /// </summary>
        static FieldDescriptorProto Field(string name, int number, Type type, Label label = Label.Optional, string typeName = null)
        {
            var f = new FieldDescriptorProto { Name = name, Number = number, Type = type, Label = label };
            if (typeName != null) f.TypeName = typeName;
            return f;
        }

        /// <summary>
        /// Built from the serialized proto with no dependencies; the null nested entry stands for
        /// MEntry, since map entries have no CLR class.
        /// </summary>
        static readonly FileDescriptor File = FileDescriptor.FromGeneratedCode(new FileDescriptorProto
        {
            Name = "all_kinds.proto", Package = "t", Syntax = "proto3",
            MessageType = { new DescriptorProto {
                Name = "AllKinds",
                Field = {
                    Field("s", 1, Type.String), Field("b", 2, Type.Bytes), Field("i", 3, Type.Int32), Field("l", 4, Type.Int64),
                    Field("f", 5, Type.Bool), Field("d", 6, Type.Double), Field("x", 7, Type.Float),
                    Field("ri", 8, Type.Int32, Label.Repeated), Field("rs", 9, Type.String, Label.Repeated),
                    Field("m", 10, Type.Message, Label.Repeated, ".t.AllKinds.MEntry"),
                    Field("child", 11, Type.Message, Label.Optional, ".t.AllKinds"), Field("rc", 12, Type.Message, Label.Repeated, ".t.AllKinds"),
                },
                NestedType = { new DescriptorProto { Name = "MEntry", Options = new MessageOptions { MapEntry = true },
                    Field = { Field("key", 1, Type.String), Field("value", 2, Type.Int32) } } },
            } },
        }.ToByteArray(), new FileDescriptor[0], new GeneratedClrTypeInfo(null, new[] {
            new GeneratedClrTypeInfo(typeof(AllKinds), Parser, new[] { "S", "B", "I", "L", "F", "D", "X", "Ri", "Rs", "M", "Child", "Rc" }, null, null, new GeneratedClrTypeInfo[] { null }),
        }));
    }

    [Fact]
    public void EveryFieldKindWritesProtocBytes()
    {
        // -1 tests sign extension of int32; L is 2^40.
        var m = new AllKinds { S = "hi", B = ByteString.CopyFrom(1, 2), I = -1, L = 1L << 40, F = true, D = 1.5, X = -2f, Child = new AllKinds { I = 5 } };
        // 1 fits one varint byte; 300 needs two: low 7 bits 0x2C with the continuation bit give
        // AC, then 300 >> 7 = 2 gives 02.
        m.Ri.Add(new[] { 1, 300 });
        m.Rs.Add("a");
        m.M.Add("k", 7);
        m.Rc.Add(new AllKinds { S = "z" });
        // An empty nested message is still written, as tag 62 with length 00.
        m.Rc.Add(new AllKinds());

        // Worked out by hand from the wire format: tag = number << 3 | wire type; defaults (zeros, "") not written.
        var expected = Convert.FromHexString(
            "0A026869" +                      // 1 string "hi"
            "12020102" +                      // 2 bytes 01 02
            "18FFFFFFFFFFFFFFFFFF01" +        // 3 int32 -1: ten-byte varint
            "20808080808020" +                // 4 int64 2^40
            "2801" +                          // 5 bool true
            "31000000000000F83F" +            // 6 double 1.5, little-endian
            "3D000000C0" +                    // 7 float -2
            "420301AC02" +                    // 8 packed int32 [1, 300]
            "4A0161" +                        // 9 string ["a"]
            "52050A016B1007" +                // 10 map entry {key "k" = 1, value 7 = 2}
            "5A021805" +                      // 11 nested {i = 5}
            "62030A017A" + "6200");           // 12 repeated nested [{s "z"}, {}]

        Assert.Equal(expected, m.ToByteArray());
        // CalculateSize must match the written byte count.
        Assert.Equal(expected.Length, m.CalculateSize());
        var read = AllKinds.Parser.ParseFrom(expected);
        Assert.Equal(m, read);
        Assert.Equal(expected, read.Clone().ToByteArray());
    }
}
