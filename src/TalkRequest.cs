/*
 * Holds a room id, a player id, a content string and an integer type as a Protocol Buffers
 * message, with copying, equality, hashing and binary encoding. Every field is a number or an
 * immutable string, so copying is plain assignment and Clone yields an independent instance. A
 * field at its default (empty string or zero) is left out of the hash, the computed size and the
 * written bytes. Merging from another instance keeps this instance's value for any field that
 * other leaves at default.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
public sealed class TalkRequest : pb::IMessage<TalkRequest> {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public TalkRequest() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public TalkRequest(TalkRequest other) : this() {
    // Sharing the string references is enough, since strings can't be changed in place.
    roomid_ = other.roomid_;
    playid_ = other.playid_;
    content_ = other.content_;
    type_ = other.type_;
  }

  private static readonly pb::MessageParser<TalkRequest> _parser = new pb::MessageParser<TalkRequest>(() => new TalkRequest());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<TalkRequest> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Index 24 selects this message's entry in GameMsgReflection's descriptor list.
    get { return global::GameMsgReflection.Descriptor.MessageTypes[24]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public TalkRequest Clone() {
    return new TalkRequest(this);
  }

  public const int RoomidFieldNumber = 1;
  private string roomid_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string Roomid {
    get { return roomid_; }
    set {
      // Null throws, so Length checks elsewhere never fail; the empty string is the unset state.
      roomid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int PlayidFieldNumber = 2;
  private long playid_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public long Playid {
    get { return playid_; }
    set {
      playid_ = value;
    }
  }

  public const int ContentFieldNumber = 3;
  private string content_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string Content {
    get { return content_; }
    set {
      content_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int TypeFieldNumber = 4;
  private int type_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int Type {
    get { return type_; }
    set {
      // Any int is accepted and no range is enforced. A negative Type is encoded as a 10-byte
      // varint.
      type_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as TalkRequest);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(TalkRequest other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // The == operator compares strings ordinally, so values that differ only in case count as
    // different.
    if (Roomid != other.Roomid) return false;
    if (Playid != other.Playid) return false;
    if (Content != other.Content) return false;
    if (Type != other.Type) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    // Fields at their default are left out, so an instance with only Type 0 set hashes the same as
    // a new one, matching Equals.
    if (Roomid.Length != 0) hash ^= Roomid.GetHashCode();
    if (Playid != 0L) hash ^= Playid.GetHashCode();
    if (Content.Length != 0) hash ^= Content.GetHashCode();
    if (Type != 0) hash ^= Type.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    if (Roomid.Length != 0) {
      // Fields are written in field-number order: tag 10 = 1<<3|2 (string), 16 = 2<<3|0 (varint),
      // 26 = 3<<3|2 (string), and 32 = 4<<3|0 (varint).
      output.WriteRawTag(10);
      output.WriteString(Roomid);
    }
    if (Playid != 0L) {
      output.WriteRawTag(16);
      output.WriteInt64(Playid);
    }
    if (Content.Length != 0) {
      output.WriteRawTag(26);
      output.WriteString(Content);
    }
    if (Type != 0) {
      output.WriteRawTag(32);
      output.WriteInt32(Type);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (Roomid.Length != 0) {
      // ComputeStringSize counts the UTF-8 byte length plus its length prefix. For "abc" that is 1
      // + 3 = 4, plus 1 for the tag, so 5.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Roomid);
    }
    if (Playid != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(Playid);
    }
    if (Content.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Content);
    }
    if (Type != 0) {
      // A Type of 5 adds 1 + 1 = 2 bytes, while any negative Type adds 1 + 10.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(TalkRequest other) {
    if (other == null) {
      return;
    }
    // An empty or zero value in other counts as unset, so merging can overwrite a field but never
    // clear it.
    if (other.Roomid.Length != 0) {
      Roomid = other.Roomid;
    }
    if (other.Playid != 0L) {
      Playid = other.Playid;
    }
    if (other.Content.Length != 0) {
      Content = other.Content;
    }
    if (other.Type != 0) {
      Type = other.Type;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unrecognized tags are skipped and dropped, so parsing goes on past fields this message
          // doesn't define.
          input.SkipLastField();
          break;
        case 10: {
          Roomid = input.ReadString();
          break;
        }
        case 16: {
          Playid = input.ReadInt64();
          break;
        }
        case 26: {
          // ReadString reads a length prefix and decodes that many bytes as UTF-8. A repeated tag
          // overwrites the earlier value.
          Content = input.ReadString();
          break;
        }
        case 32: {
          Type = input.ReadInt32();
          break;
        }
      }
    }
  }
}
