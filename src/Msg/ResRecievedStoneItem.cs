/*
 * Defines a protobuf message holding an int32 No, a repeated list of RewaredItem messages in
 * Reward, and an int64 RecievedAt. Fields are written in ascending field number, so the reward
 * list sits between the two scalars on the wire. WriteTo and CalculateSize must agree on that
 * order and on which fields they skip. Scalars at zero are skipped. The list is written element by
 * element through a shared codec and is appended to when merged or parsed.
 */
namespace Msg
{
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

public sealed class ResRecievedStoneItem : Google.Protobuf.IMessage<ResRecievedStoneItem>, Google.Protobuf.IMessage, IEquatable<ResRecievedStoneItem>, Google.Protobuf.IDeepCloneable<ResRecievedStoneItem>
{
    private static readonly Google.Protobuf.MessageParser<ResRecievedStoneItem> _parser = new Google.Protobuf.MessageParser<ResRecievedStoneItem>(() => new ResRecievedStoneItem());

    [DebuggerNonUserCodeAttribute]
    public static Google.Protobuf.MessageParser<ResRecievedStoneItem> Parser { get { return _parser; } }

    [DebuggerNonUserCodeAttribute]
    public static Google.Protobuf.Reflection.MessageDescriptor Descriptor {
      // Index 117 must match this message's position in the file descriptor's message list.
      get { return global::Msg.MsgReflection.Descriptor.MessageTypes[117]; }
    }

    [DebuggerNonUserCodeAttribute]
    Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor {
      get { return Descriptor; }
    }

    public const int NoFieldNumber = 1;
    private int no_;

    public const int RewardFieldNumber = 2;
    private static readonly Google.Protobuf.FieldCodec<global::Msg.RewaredItem> _repeated_reward_codec
        = Google.Protobuf.FieldCodec.ForMessage(18, global::Msg.RewaredItem.Parser);
    private readonly Google.Protobuf.Collections.RepeatedField<global::Msg.RewaredItem> reward_ = new Google.Protobuf.Collections.RepeatedField<global::Msg.RewaredItem>();

    public const int RecievedAtFieldNumber = 3;
    /// <summary>
    /// This is an int64, so it is compared against 0L and written with the 64-bit varint methods.
    /// </summary>
    private long recievedAt_;

    [DebuggerNonUserCodeAttribute]
    public ResRecievedStoneItem() {
}

    [DebuggerNonUserCodeAttribute]
    public ResRecievedStoneItem(ResRecievedStoneItem other) : this() {
        no_ = other.no_;
        // Cloning the list also clones every element, so the new message shares no reward objects
        // with the source.
        reward_ = other.reward_.Clone();
        recievedAt_ = other.recievedAt_;
      }

    [DebuggerNonUserCodeAttribute]
    public ResRecievedStoneItem Clone() {
        return new ResRecievedStoneItem(this);
      }

    [DebuggerNonUserCodeAttribute]
    public int No
    {
        get { return no_; }
        set {
        no_ = value;
      }
    }

    [DebuggerNonUserCodeAttribute]
    public Google.Protobuf.Collections.RepeatedField<global::Msg.RewaredItem> Reward
    {
        // The getter is read-only, so rewards are changed through Add or Clear on the returned
        // list.
        get { return reward_; }
    }

    [DebuggerNonUserCodeAttribute]
    public long RecievedAt
    {
        get { return recievedAt_; }
        set {
        recievedAt_ = value;
      }
    }

    [DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
        return Equals(other as ResRecievedStoneItem);
      }

    [DebuggerNonUserCodeAttribute]
    public bool Equals(ResRecievedStoneItem other) {
        if (ReferenceEquals(other, null)) {
          return false;
        }
        if (ReferenceEquals(other, this)) {
          return true;
        }
        if (No != other.No) return false;
        // The reward lists must match in length and in order.
        if(!reward_.Equals(other.reward_)) return false;
        if (RecievedAt != other.RecievedAt) return false;
        return true;
      }

    [DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (No != 0) hash ^= No.GetHashCode();
      hash ^= reward_.GetHashCode();
      // The hash starts at 1, XORs in No and RecievedAt only when they are non-zero, and always
      // mixes in the list hash.
      if (RecievedAt != 0L) hash ^= RecievedAt.GetHashCode();
      return hash;
    }
    [DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
    }

    [DebuggerNonUserCodeAttribute]
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (No != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(No);
      }
      // An empty list writes nothing. Otherwise every element is emitted before RecievedAt, which
      // keeps field order ascending.
      reward_.WriteTo(output, _repeated_reward_codec);
      if (RecievedAt != 0L) {
        output.WriteRawTag(24);
        output.WriteInt64(RecievedAt);
      }
    }

    [DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (No != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(No);
      }
      size += reward_.CalculateSize(_repeated_reward_codec);
      if (RecievedAt != 0L) {
        // An int64 varint takes up to 10 bytes. For example, RecievedAt = 1 adds 1 + 1 = 2 bytes,
        // and a negative value adds 1 + 10 = 11.
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(RecievedAt);
      }
      return size;
    }

    [DebuggerNonUserCodeAttribute]
    public void MergeFrom(ResRecievedStoneItem other) {
      if (other == null) {
        return;
      }
      if (other.No != 0) {
        No = other.No;
      }
      // Rewards from other are appended to the existing ones, so repeated merges accumulate
      // duplicates. Non-zero scalars overwrite.
      reward_.Add(other.reward_);
      if (other.RecievedAt != 0L) {
        RecievedAt = other.RecievedAt;
      }
    }

    [DebuggerNonUserCodeAttribute]
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            No = input.ReadInt32();
            break;
          }
          case 18: {
            // Each tag 18 adds one parsed RewaredItem, in the order the elements are read.
            reward_.AddEntriesFrom(input, _repeated_reward_codec);
            break;
          }
          case 24: {
            // The last RecievedAt on the wire wins. Unknown tags are skipped and not kept.
            RecievedAt = input.ReadInt64();
            break;
          }
        }
      }
    }

    #region Nested types

    #endregion
  }

}
