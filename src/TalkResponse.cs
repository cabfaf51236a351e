/*
 * Holds an optional nested Result along with a room id, a player id, a content string and an
 * integer type as a Protocol Buffers message. String and number fields are left out of hashing and
 * encoding when at their default, while Result is included only when it is not null. Copying
 * clones Result and assigns the rest. Merging from another instance merges into Result, creating
 * it if needed, and overwrites the other fields only with values that are not at their default.
 * WriteTo and CalculateSize go through the fields in the same order under the same conditions, so
 * the computed size matches the bytes written.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
public sealed class TalkResponse : pb::IMessage<TalkResponse> {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public TalkResponse() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public TalkResponse(TalkResponse other) : this() {
    // Result is cloned so the copy doesn't share a nested message with the source; a null Result
    // stays null.
    Result = other.result_ != null ? other.Result.Clone() : null;
    roomid_ = other.roomid_;
    playid_ = other.playid_;
    content_ = other.content_;
    type_ = other.type_;
  }

  private static readonly pb::MessageParser<TalkResponse> _parser = new pb::MessageParser<TalkResponse>(() => new TalkResponse());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<TalkResponse> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Index 23 selects this message's entry in GameMsgReflection's descriptor list.
    get { return global::GameMsgReflection.Descriptor.MessageTypes[23]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public TalkResponse Clone() {
    return new TalkResponse(this);
  }

  public const int ResultFieldNumber = 1;
  private global::Result result_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::Result Result {
    get { return result_; }
    set {
      // Setting null clears the field, and it is then left out of hashing, size and output.
      result_ = value;
    }
  }

  public const int RoomidFieldNumber = 2;
  private string roomid_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string Roomid {
    get { return roomid_; }
    set {
      // Null throws; the empty string is the unset state that is left out of the output.
      roomid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int PlayidFieldNumber = 3;
  private long playid_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public long Playid {
    get { return playid_; }
    set {
      playid_ = value;
    }
  }

  public const int ContentFieldNumber = 4;
  private string content_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string Content {
    get { return content_; }
    set {
      content_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int TypeFieldNumber = 5;
  private int type_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int Type {
    get { return type_; }
    set {
      type_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as TalkResponse);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(TalkResponse other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // object.Equals treats two null Results as equal and a null Result against a set one as
    // unequal, and otherwise calls Result's own Equals.
    if (!object.Equals(Result, other.Result)) return false;
    if (Roomid != other.Roomid) return false;
    if (Playid != other.Playid) return false;
    if (Content != other.Content) return false;
    if (Type != other.Type) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    // A null Result and default-valued fields add nothing, so a new instance hashes to 1.
    if (result_ != null) hash ^= Result.GetHashCode();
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
    if (result_ != null) {
      // Result takes field 1 (tag 10 = 1<<3|2). That moves Roomid to tag 18, Playid to 24, Content
      // to 34 and Type to 40, unlike TalkRequest's numbering.
      output.WriteRawTag(10);
      output.WriteMessage(Result);
    }
    if (Roomid.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(Roomid);
    }
    if (Playid != 0L) {
      output.WriteRawTag(24);
      output.WriteInt64(Playid);
    }
    if (Content.Length != 0) {
      output.WriteRawTag(34);
      output.WriteString(Content);
    }
    if (Type != 0) {
      output.WriteRawTag(40);
      output.WriteInt32(Type);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (result_ != null) {
      // A nested message costs its length prefix plus its bytes. A 3-byte Result adds 1 + 3, plus
      // 1 tag byte, so 5.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Result);
    }
    if (Roomid.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Roomid);
    }
    if (Playid != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(Playid);
    }
    if (Content.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Content);
    }
    if (Type != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(TalkResponse other) {
    if (other == null) {
      return;
    }
    if (other.result_ != null) {
      // Result is created empty so that other's Result merges into a separate instance instead of
      // this message holding other's reference.
      if (result_ == null) {
        result_ = new global::Result();
      }
      Result.MergeFrom(other.Result);
    }
    if (other.Roomid.Length != 0) {
      Roomid = other.Roomid;
    }
    if (other.Playid != 0L) {
      Playid = other.Playid;
    }
    if (other.Content.Length != 0) {
      Content = other.Content;
    }
    // Zero in other counts as unset, so a merge can't reset Type to zero.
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
          // Unknown tags are skipped and not kept.
          input.SkipLastField();
          break;
        case 10: {
          if (result_ == null) {
            result_ = new global::Result();
          }
          // A repeated field 1 merges into the same Result instead of replacing it, so fields set
          // by an earlier occurrence remain.
          input.ReadMessage(result_);
          break;
        }
        case 18: {
          Roomid = input.ReadString();
          break;
        }
        case 24: {
          Playid = input.ReadInt64();
          break;
        }
        case 34: {
          Content = input.ReadString();
          break;
        }
        case 40: {
          // ReadInt32 reads the varint and keeps its low 32 bits, so the 10-byte form of a
          // negative Type reads back as the same negative value.
          Type = input.ReadInt32();
          break;
        }
      }
    }
  }
}
