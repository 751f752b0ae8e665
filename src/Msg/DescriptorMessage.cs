// Base of the compact message classes: reads, writes, sizes, compares, clones and merges every field of T
// from T's descriptor (field number and type) through the runtime's accessors and field codecs, so the bytes
// equal those of protoc's code.
using System;
using System.Linq;
using System.Reflection;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;

namespace Msg
{
    /// <summary>
    /// T must expose a public static Descriptor property; it is looked up by reflection on first
    /// use, and if it is missing GetValue is called on null and throws there.
    /// </summary>
    public abstract class DescriptorMessage<T> : IMessage<T> where T : DescriptorMessage<T>, new()
    {
        /// <summary>
        /// Every parse starts from new T(), and the Repeated and Map handlers call straight into
        /// the collection properties, so T's constructor must create its lists and maps.
        /// </summary>
        public static MessageParser<T> Parser { get; } = new MessageParser<T>(() => new T());

        static MessageDescriptor descriptor;
        static DescriptorMessage.Field[] fields;

        // T's static Descriptor, and its fields in number order (protoc writes them in that order).
        static MessageDescriptor Desc => descriptor ??= (MessageDescriptor)typeof(T).GetProperty("Descriptor", BindingFlags.Public | BindingFlags.Static).GetValue(null);
        /// <summary>
        /// Sorted by field number: fields declared as 3, 1, 2 are written as 1, 2, 3.
        /// </summary>
        static DescriptorMessage.Field[] Fields => fields ??= Desc.Fields.InFieldNumberOrder().Select(DescriptorMessage.Field.For).ToArray();

        MessageDescriptor IMessage.Descriptor => Desc;

        public void MergeFrom(CodedInputStream input)
        {
            uint tag;
            // ReadTag gives 0 at the end of the input or of the current sub-message's length
            // limit, which ends the loop.
            while ((tag = input.ReadTag()) != 0)
            {
                // Linear search per tag; a packable repeated field takes both forms, e.g. int32
                // field 4 accepts 34 ((4<<3)|2) and 32 ((4<<3)|0).
                var f = Array.Find(Fields, x => x.Accepts(tag));
                // Unknown fields are skipped, not kept, so writing the message again drops them.
                if (f == null) input.SkipLastField();
                else f.Read(this, input);
            }
        }

        public void WriteTo(CodedOutputStream output)
        {
            foreach (var f in Fields) f.Write(this, output);
        }

        /// <summary>
        /// Sums the sizes of the same codecs WriteTo uses, so a length prefix taken from it matches
        /// the bytes WriteTo then emits.
        /// </summary>
        public int CalculateSize() => Fields.Sum(f => f.Size(this));

        public void MergeFrom(T message)
        {
            // A null message is ignored; otherwise set scalars replace, sub-messages merge, lists
            // append and map entries are added or replaced by key.
            if (message != null) foreach (var f in Fields) f.Merge(this, message, false);
        }

        public T Clone()
        {
            var copy = new T();
            // Merges into a fresh T with deep set: default scalars keep the new T's defaults,
            // lists and maps are cloned, and each sub-message is merged into a new instance.
            foreach (var f in Fields) f.Merge(copy, this, true);
            return copy;
        }

        /// <summary>
        /// ProtobufEqualityComparers compare float and double bitwise, so two NaN values in a field
        /// count as equal.
        /// </summary>
        public bool Equals(T other) => ReferenceEquals(other, this) || other != null && Fields.All(f => f.Same(this, other));
        public override bool Equals(object other) => Equals(other as T);
        /// <summary>
        /// XOR of the field hashes starting from 1; defaults, null sub-messages and empty lists and
        /// maps add 0, so an all-default message hashes to 1.
        /// </summary>
        public override int GetHashCode() => Fields.Aggregate(1, (h, f) => h ^ f.Hash(this));
        public override string ToString() => JsonFormatter.ToDiagnosticString(this);
    }

    // The field handlers of DescriptorMessage<T>.
    static class DescriptorMessage
    {
        // One field's wire and value work; the value lives in the message's property, reached by the field's accessor.
        internal abstract class Field
        {
            /// <summary>
            /// D, Packed and Tag are set by For after Activator has built the handler from its
            /// codec alone.
            /// </summary>
            protected FieldDescriptor D;
            protected bool Packed;
            protected uint Tag;

            public virtual bool Accepts(uint tag) => tag == Tag;
            public abstract void Read(IMessage m, CodedInputStream input);
            public abstract void Write(IMessage m, CodedOutputStream output);
            public abstract int Size(IMessage m);
            public abstract bool Same(IMessage a, IMessage b);
            public abstract int Hash(IMessage m);
            // Merge semantics of protoc's MergeFrom(other); deep also copies the elements (Clone).
            public abstract void Merge(IMessage to, IMessage from, bool deep);

            /// <summary>
            /// Wire type for one value of this field type; kinds not named fall to varint. MakeTag
            /// turns it into e.g. 18 for string field 2.
            /// </summary>
            static WireFormat.WireType Wire(FieldDescriptor f) => f.FieldType switch
            {
                FieldType.String or FieldType.Bytes or FieldType.Message => WireFormat.WireType.LengthDelimited,
                FieldType.Double => WireFormat.WireType.Fixed64,
                FieldType.Float => WireFormat.WireType.Fixed32,
                _ => WireFormat.WireType.Varint,
            };

            /// <summary>
            /// ForMessage is generic in the message type, so its two-parameter overload is found
            /// once here and closed per message type in Codec.
            /// </summary>
            static readonly MethodInfo ForMessage = typeof(FieldCodec).GetMethods().Single(x => x.Name == nameof(FieldCodec.ForMessage) && x.GetParameters().Length == 2);

            // The codec protoc's code would build for a value of this field (an element for repeated fields).
            static (Type, object) Codec(FieldDescriptor f, uint tag) => f.FieldType switch
            {
                FieldType.String => (typeof(string), FieldCodec.ForString(tag)),
                FieldType.Bytes => (typeof(ByteString), FieldCodec.ForBytes(tag)),
                FieldType.Int32 => (typeof(int), FieldCodec.ForInt32(tag)),
                FieldType.Int64 => (typeof(long), FieldCodec.ForInt64(tag)),
                FieldType.UInt32 => (typeof(uint), FieldCodec.ForUInt32(tag)),
                FieldType.Bool => (typeof(bool), FieldCodec.ForBool(tag)),
                FieldType.Double => (typeof(double), FieldCodec.ForDouble(tag)),
                FieldType.Float => (typeof(float), FieldCodec.ForFloat(tag)),
                FieldType.Message => (f.MessageType.ClrType, ForMessage.MakeGenericMethod(f.MessageType.ClrType).Invoke(null, new object[] { tag, f.MessageType.Parser })),
                _ => throw new NotSupportedException(f.FullName + ": " + f.FieldType),
            };

            /// <summary>
            /// Runs once per field when Fields is first built: map fields get Map, repeated fields
            /// Repeated, message fields Nested and the rest Single.
            /// </summary>
            public static Field For(FieldDescriptor f)
            {
                // Repeated scalars of proto3 go packed: one length-delimited run under the field's tag.
                bool packed = f.IsRepeated && f.IsPacked && Wire(f) != WireFormat.WireType.LengthDelimited;
                // E.g. a map at field 5 gets tag 42 ((5<<3)|2); an unpacked int64 at field 3 gets
                // 24.
                uint tag = WireFormat.MakeTag(f.FieldNumber, f.IsMap || packed ? WireFormat.WireType.LengthDelimited : Wire(f));
                Field field;
                if (f.IsMap)
                {
                    // A map entry is a message with the key at number 1 and the value at 2, so a
                    // string key gets tag 10 and an int32 value 16.
                    FieldDescriptor k = f.MessageType.FindFieldByNumber(1), v = f.MessageType.FindFieldByNumber(2);
                    var (kt, kc) = Codec(k, WireFormat.MakeTag(1, Wire(k)));
                    var (vt, vc) = Codec(v, WireFormat.MakeTag(2, Wire(v)));
                    var codec = Activator.CreateInstance(typeof(MapField<,>.Codec).MakeGenericType(kt, vt), kc, vc, tag);
                    field = (Field)Activator.CreateInstance(typeof(Map<,>).MakeGenericType(kt, vt), codec);
                }
                else
                {
                    // For a repeated field this is the element codec under the field's tag; a
                    // length-delimited tag on a packable type makes the runtime read and write one
                    // packed run.
                    var (t, c) = Codec(f, tag);
                    var kind = f.IsRepeated ? typeof(Repeated<>) : f.FieldType == FieldType.Message ? typeof(Nested<>) : typeof(Single<>);
                    field = (Field)Activator.CreateInstance(kind.MakeGenericType(t), c);
                }
                field.D = f;
                field.Tag = tag;
                field.Packed = packed;
                return field;
            }
        }

        class Single<V> : Field
        {
            protected readonly FieldCodec<V> C;
            public Single(FieldCodec<V> c) { C = c; }
            /// <summary>
            /// Unboxes through the accessor, so the property's type must be exactly V.
            /// </summary>
            protected V Get(IMessage m) => (V)D.Accessor.GetValue(m);
            protected bool IsDefault(V v) => C.CalculateSizeWithTag(v) == 0; // the codec writes nothing for the default

            /// <summary>
            /// A later occurrence of the tag replaces the earlier value: the last one wins.
            /// </summary>
            public override void Read(IMessage m, CodedInputStream input) => D.Accessor.SetValue(m, C.Read(input));
            public override void Write(IMessage m, CodedOutputStream output) => C.WriteTagAndValue(output, Get(m));
            public override int Size(IMessage m) => C.CalculateSizeWithTag(Get(m));
            public override bool Same(IMessage a, IMessage b) => ProtobufEqualityComparers.GetEqualityComparer<V>().Equals(Get(a), Get(b));
            /// <summary>
            /// Defaults hash to 0, so an unset field leaves the XOR in GetHashCode unchanged.
            /// </summary>
            public override int Hash(IMessage m) => IsDefault(Get(m)) ? 0 : ProtobufEqualityComparers.GetEqualityComparer<V>().GetHashCode(Get(m));
            public override void Merge(IMessage to, IMessage from, bool deep)
            {
                var v = Get(from);
                // Only a set value overwrites: merging 0 into 5 keeps 5, merging 7 into 5 gives 7.
                if (!IsDefault(v)) D.Accessor.SetValue(to, v);
            }
        }

        // A message field: read and merged into the present value, as protoc's code does.
        class Nested<M> : Single<M> where M : class, IMessage<M>, new()
        {
            public Nested(FieldCodec<M> c) : base(c) { }
            M Own(IMessage m)
            {
                var v = Get(m);
                if (v == null) D.Accessor.SetValue(m, v = new M());
                return v;
            }

            /// <summary>
            /// ReadMessage reads the length prefix and merges into the present value, so two
            /// occurrences of the field combine.
            /// </summary>
            public override void Read(IMessage m, CodedInputStream input) => input.ReadMessage(Own(m));
            public override void Merge(IMessage to, IMessage from, bool deep)
            {
                var v = Get(from);
                // deep is unused here: from's sub-message is merged into to's own instance and
                // never assigned.
                if (v != null) Own(to).MergeFrom(v);
            }
        }

        class Repeated<V> : Field
        {
            readonly FieldCodec<V> C;
            public Repeated(FieldCodec<V> c) { C = c; }
            RepeatedField<V> Get(IMessage m) => (RepeatedField<V>)D.Accessor.GetValue(m);

            // Packable scalars are taken packed or not, like protoc's code.
            public override bool Accepts(uint tag) => tag == Tag || Packed && WireFormat.GetTagFieldNumber(tag) == D.FieldNumber;
            /// <summary>
            /// AddEntriesFrom looks at the tag just read and takes either a packed run or one
            /// element.
            /// </summary>
            public override void Read(IMessage m, CodedInputStream input) => Get(m).AddEntriesFrom(input, C);
            public override void Write(IMessage m, CodedOutputStream output) => Get(m).WriteTo(output, C);
            public override int Size(IMessage m) => Get(m).CalculateSize(C);
            public override bool Same(IMessage a, IMessage b) => Get(a).Equals(Get(b));
            public override int Hash(IMessage m) => Get(m).GetHashCode();
            /// <summary>
            /// Appends: merging [3] into [1, 2] gives [1, 2, 3]; with deep the source list is
            /// cloned first, which copies message elements too.
            /// </summary>
            public override void Merge(IMessage to, IMessage from, bool deep) => Get(to).Add(deep ? Get(from).Clone() : Get(from));
        }

        class Map<K, V> : Field
        {
            readonly MapField<K, V>.Codec C;
            public Map(MapField<K, V>.Codec c) { C = c; }
            MapField<K, V> Get(IMessage m) => (MapField<K, V>)D.Accessor.GetValue(m);

            public override void Read(IMessage m, CodedInputStream input) => Get(m).AddEntriesFrom(input, C);
            public override void Write(IMessage m, CodedOutputStream output) => Get(m).WriteTo(output, C);
            public override int Size(IMessage m) => Get(m).CalculateSize(C);
            public override bool Same(IMessage a, IMessage b) => Get(a).Equals(Get(b));
            public override int Hash(IMessage m) => Get(m).GetHashCode();
            /// <summary>
            /// Entries from the source are set by key, replacing any same key in to; deep clones
            /// the source map first.
            /// </summary>
            public override void Merge(IMessage to, IMessage from, bool deep) => Get(to).MergeFrom(deep ? Get(from).Clone() : Get(from));
        }
    }
}
