/*
 * Holds a player id and a room id as a Protocol Buffers message. It supports copying, equality,
 * hashing and binary encoding and decoding. WriteTo and CalculateSize skip any field at its
 * default value (zero or empty string) under the same conditions, so a size computed just before
 * writing matches the bytes written. The two MergeFrom overloads fill fields from another instance
 * or from a stream.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
public sealed class ReOnlineRequest : pb::IMessage<ReOnlineRequest> {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public ReOnlineRequest() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public ReOnlineRequest(ReOnlineRequest other) : this() {
    // Both fields hold a long and an immutable string, so plain assignment gives a copy that later
    // edits to the source can't reach.
    playid_ = other.playid_;
    roomid_ = other.roomid_;
  }

  /// <summary>
  /// A shared parser whose factory supplies an empty instance for each parse, which
  /// MergeFrom(CodedInputStream) then fills.
  /// </summary>
  private static readonly pb::MessageParser<ReOnlineRequest> _parser = new pb::MessageParser<ReOnlineRequest>(() => new ReOnlineRequest());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<ReOnlineRequest> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Index 22 selects this message's entry in the descriptor list held by GameMsgReflection, so
    // it has to match that list's order.
    get { return global::GameMsgReflection.Descriptor.MessageTypes[22]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public ReOnlineRequest Clone() {
    return new ReOnlineRequest(this);
  }

  public const int PlayidFieldNumber = 1;
  private long playid_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public long Playid {
    get { return playid_; }
    set {
      playid_ = value;
    }
  }

  public const int RoomidFieldNumber = 2;
  private string roomid_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string Roomid {
    get { return roomid_; }
    set {
      // Null throws, so Roomid is never null and the Length checks in the other methods can't
      // fail; the empty string is the unset state.
      roomid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as ReOnlineRequest);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(ReOnlineRequest other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Playid != other.Playid) return false;
    if (Roomid != other.Roomid) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    // Default-valued fields are left out of the hash, just as they are left out of the encoding;
    // equal instances still hash equally.
    if (Playid != 0L) hash ^= Playid.GetHashCode();
    if (Roomid.Length != 0) hash ^= Roomid.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    if (Playid != 0L) {
      // Tag 8 is field 1 shifted left three bits with wire type 0 (varint): 1<<3|0 = 8.
      output.WriteRawTag(8);
      output.WriteInt64(Playid);
    }
    if (Roomid.Length != 0) {
      // Tag 18 = 2<<3|2, which marks field 2 as a length-delimited string.
      output.WriteRawTag(18);
      output.WriteString(Roomid);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (Playid != 0L) {
      // The 1 counts the single tag byte. ComputeInt64Size gives the varint length, for example 1
      // for Playid 100 and 10 for any negative value.
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(Playid);
    }
    if (Roomid.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Roomid);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(ReOnlineRequest other) {
    if (other == null) {
      return;
    }
    // Zero or empty values in other count as unset and don't overwrite this instance's fields, so
    // a merge can never clear a field.
    if (other.Playid != 0L) {
      Playid = other.Playid;
    }
    if (other.Roomid.Length != 0) {
      Roomid = other.Roomid;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unknown tags are skipped, so extra fields don't stop parsing, but they are not kept
          // and won't be written back out.
          input.SkipLastField();
          break;
        case 8: {
          Playid = input.ReadInt64();
          break;
        }
        case 18: {
          // If the tag repeats, the later value overwrites the earlier one, so the last occurrence
          // in the stream wins.
          Roomid = input.ReadString();
          break;
        }
      }
    }
  }
}
