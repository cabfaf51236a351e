/*
 * Carries a result, a room, a chose entry and two lists, pais of PlayPaiBO and players of
 * PlayerInfo, as one Protocol Buffers message. The three singular message fields may be null,
 * which means absent. WriteTo and CalculateSize include them only when they are set, and they emit
 * each list element under its own tag through a static codec. Copying and merging go down into
 * nested messages. The copy constructor clones them, while both MergeFrom overloads create a
 * missing nested message when needed, merge into it, and append list entries instead of replacing
 * them.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
public sealed class ReOnlineResponse : pb::IMessage<ReOnlineResponse> {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public ReOnlineResponse() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public ReOnlineResponse(ReOnlineResponse other) : this() {
    // Each nested message goes through its own Clone instead of sharing the reference; null stays
    // null.
    Result = other.result_ != null ? other.Result.Clone() : null;
    Room = other.room_ != null ? other.Room.Clone() : null;
    Chose = other.chose_ != null ? other.Chose.Clone() : null;
    // The lists are cloned as well, so adding to the copy's Pais or Players leaves the source's
    // lists unchanged.
    pais_ = other.pais_.Clone();
    players_ = other.players_.Clone();
  }

  private static readonly pb::MessageParser<ReOnlineResponse> _parser = new pb::MessageParser<ReOnlineResponse>(() => new ReOnlineResponse());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<ReOnlineResponse> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Index 21 selects this message's entry in GameMsgReflection's descriptor list.
    get { return global::GameMsgReflection.Descriptor.MessageTypes[21]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public ReOnlineResponse Clone() {
    return new ReOnlineResponse(this);
  }

  public const int ResultFieldNumber = 1;
  private global::Result result_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::Result Result {
    get { return result_; }
    set {
      // Unlike the string setters in these messages, this one has no null check, because null is
      // the valid "absent" state and is left out of the output.
      result_ = value;
    }
  }

  public const int RoomFieldNumber = 2;
  private global::RoomBO room_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::RoomBO Room {
    get { return room_; }
    set {
      room_ = value;
    }
  }

  public const int ChoseFieldNumber = 3;
  private global::TipChiPengHuResponse chose_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::TipChiPengHuResponse Chose {
    get { return chose_; }
    set {
      chose_ = value;
    }
  }

  public const int PaisFieldNumber = 4;
  private static readonly pb::FieldCodec<global::PlayPaiBO> _repeated_pais_codec
      = pb::FieldCodec.ForMessage(34, global::PlayPaiBO.Parser);
  /// <summary>
  /// The field is readonly and exposed only through a getter, so callers edit the list in place but
  /// can't replace it or set it to null.
  /// </summary>
  private readonly pbc::RepeatedField<global::PlayPaiBO> pais_ = new pbc::RepeatedField<global::PlayPaiBO>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public pbc::RepeatedField<global::PlayPaiBO> Pais {
    get { return pais_; }
  }

  public const int PlayersFieldNumber = 5;
  private static readonly pb::FieldCodec<global::PlayerInfo> _repeated_players_codec
      = pb::FieldCodec.ForMessage(42, global::PlayerInfo.Parser);
  private readonly pbc::RepeatedField<global::PlayerInfo> players_ = new pbc::RepeatedField<global::PlayerInfo>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public pbc::RepeatedField<global::PlayerInfo> Players {
    get { return players_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as ReOnlineResponse);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(ReOnlineResponse other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (!object.Equals(Result, other.Result)) return false;
    if (!object.Equals(Room, other.Room)) return false;
    if (!object.Equals(Chose, other.Chose)) return false;
    // RepeatedField equality compares count and elements in order, so the same players in a
    // different order make two responses unequal.
    if(!pais_.Equals(other.pais_)) return false;
    if(!players_.Equals(other.players_)) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    // Null nested messages and empty lists add nothing to the hash, while set messages mix in
    // their own hash.
    if (result_ != null) hash ^= Result.GetHashCode();
    if (room_ != null) hash ^= Room.GetHashCode();
    if (chose_ != null) hash ^= Chose.GetHashCode();
    hash ^= pais_.GetHashCode();
    hash ^= players_.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    if (result_ != null) {
      output.WriteRawTag(10);
      // WriteMessage writes the nested message's length before its bytes. That prefix is why
      // CalculateSize uses ComputeMessageSize.
      output.WriteMessage(Result);
    }
    if (room_ != null) {
      output.WriteRawTag(18);
      output.WriteMessage(Room);
    }
    if (chose_ != null) {
      output.WriteRawTag(26);
      output.WriteMessage(Chose);
    }
    // An empty list writes nothing. Otherwise each element is written as a separate tag-34 record.
    pais_.WriteTo(output, _repeated_pais_codec);
    players_.WriteTo(output, _repeated_players_codec);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (result_ != null) {
      // ComputeMessageSize counts the length prefix plus the nested size, and the 1 is the tag
      // byte. For example, a 5-byte Result adds 1 + 1 + 5 = 7.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Result);
    }
    if (room_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Room);
    }
    if (chose_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Chose);
    }
    size += pais_.CalculateSize(_repeated_pais_codec);
    size += players_.CalculateSize(_repeated_players_codec);
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(ReOnlineResponse other) {
    if (other == null) {
      return;
    }
    // Other's Result is merged field by field into this one, which is created empty first if null.
    // Fields of the existing Result that other leaves at default therefore survive.
    if (other.result_ != null) {
      if (result_ == null) {
        result_ = new global::Result();
      }
      Result.MergeFrom(other.Result);
    }
    if (other.room_ != null) {
      if (room_ == null) {
        room_ = new global::RoomBO();
      }
      Room.MergeFrom(other.Room);
    }
    if (other.chose_ != null) {
      if (chose_ == null) {
        chose_ = new global::TipChiPengHuResponse();
      }
      Chose.MergeFrom(other.Chose);
    }
    // Lists are appended, not replaced: merging a response with 2 pais into one with 3 gives 5.
    pais_.Add(other.pais_);
    players_.Add(other.players_);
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
          // If field 1 appears more than once in the stream, each occurrence merges into the same
          // instance instead of replacing it.
          if (result_ == null) {
            result_ = new global::Result();
          }
          input.ReadMessage(result_);
          break;
        }
        case 18: {
          if (room_ == null) {
            room_ = new global::RoomBO();
          }
          input.ReadMessage(room_);
          break;
        }
        case 26: {
          if (chose_ == null) {
            chose_ = new global::TipChiPengHuResponse();
          }
          input.ReadMessage(chose_);
          break;
        }
        case 34: {
          // AddEntriesFrom reads the element at this tag and appends it, so the list grows with
          // each occurrence in the stream.
          pais_.AddEntriesFrom(input, _repeated_pais_codec);
          break;
        }
        case 42: {
          players_.AddEntriesFrom(input, _repeated_players_codec);
          break;
        }
      }
    }
  }
}
