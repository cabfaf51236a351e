/*
 * Defines four protocol buffer message classes for joining and leaving rooms: JoinRoomResponse,
 * LeaveRoomRequest, LeaveRoomStruct and LeaveRoomResponse. Each class keeps its values in private
 * backing fields and writes them to a CodedOutputStream in field-number order, skipping any field
 * at its default. CalculateSize mirrors that write path, and MergeFrom rebuilds the object by
 * reading tags from a CodedInputStream until it reaches tag zero. LeaveRoomResponse holds
 * LeaveRoomStruct entries as a repeated field, and both response classes carry a Result message
 * that is created lazily when merged. Each class finds its descriptor by position in
 * LoginMsgReflection's message type list.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

/// <summary>
/// Response message holding a Result, a Roomid string, a Creater value, repeated int Rules,
/// repeated PlayerInfo entries and a Talkroomid.
/// </summary>
public sealed class JoinRoomResponse : pb::IMessage<JoinRoomResponse> {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public JoinRoomResponse() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public JoinRoomResponse(JoinRoomResponse other) : this() {
    // When Result is present it is cloned, so the copy does not share the nested message with the
    // source; a null Result stays null.
    Result = other.result_ != null ? other.Result.Clone() : null;
    // Strings are immutable, so copying the reference is enough for an independent copy.
    roomid_ = other.roomid_;
    creater_ = other.creater_;
    // Both repeated fields are cloned, so adding to the copy's Rules or RoomPlayers leaves the
    // source's lists unchanged.
    rules_ = other.rules_.Clone();
    roomPlayers_ = other.roomPlayers_.Clone();
    talkroomid_ = other.talkroomid_;
  }

  /// <summary>
  /// One shared parser serves the class; its factory gives each parse a fresh empty instance to
  /// merge into.
  /// </summary>
  private static readonly pb::MessageParser<JoinRoomResponse> _parser = new pb::MessageParser<JoinRoomResponse>(() => new JoinRoomResponse());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<JoinRoomResponse> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Found by position 3 in the file descriptor's message list, so the index has to match this
    // message's place in the schema.
    get { return global::LoginMsgReflection.Descriptor.MessageTypes[3]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public JoinRoomResponse Clone() {
    return new JoinRoomResponse(this);
  }

  private Result result_;
  /// <summary>
  /// Field number constants match the numbers inside the wire tags below. A tag is the field number
  /// times 8 plus the wire type, so field 1 with length-delimited type 2 gives tag 10.
  /// </summary>
  public const int ResultFieldNumber = 1;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public Result Result {
    get { return result_; }
    set {
      result_ = value;
    }
  }

  /// <summary>
  /// Starts as an empty string rather than null, so the Length checks in WriteTo, CalculateSize and
  /// GetHashCode never dereference null.
  /// </summary>
  private string roomid_ = "";
  public const int RoomidFieldNumber = 2;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Roomid {
    get { return roomid_; }
    set {
      // A null value throws ArgumentNullException here, which keeps the non-null rule that the
      // Length checks rely on.
      roomid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  private long creater_;
  public const int CreaterFieldNumber = 3;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long Creater {
    get { return creater_; }
    set {
      creater_ = value;
    }
  }

  /// <summary>
  /// Tag 34 is field 4 with wire type 2 (4 × 8 + 2), so Rules is written packed, as one
  /// length-delimited block of varints.
  /// </summary>
  private static readonly pb::FieldCodec<int> _repeated_rules_codec
      = pb::FieldCodec.ForInt32(34);
  /// <summary>
  /// The list is readonly and has no setter, so it is never null; callers change its contents
  /// through Rules instead of replacing it.
  /// </summary>
  private readonly pbc::RepeatedField<int> rules_ = new pbc::RepeatedField<int>();
  public const int RulesFieldNumber = 4;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<int> Rules {
    get { return rules_; }
  }

  private static readonly pb::FieldCodec<global::PlayerInfo> _repeated_roomPlayers_codec
      = pb::FieldCodec.ForMessage(42, global::PlayerInfo.Parser);
  private readonly pbc::RepeatedField<global::PlayerInfo> roomPlayers_ = new pbc::RepeatedField<global::PlayerInfo>();
  public const int RoomPlayersFieldNumber = 5;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::PlayerInfo> RoomPlayers {
    get { return roomPlayers_; }
  }

  private long talkroomid_;
  public const int TalkroomidFieldNumber = 6;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long Talkroomid {
    get { return talkroomid_; }
    set {
      talkroomid_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    // The as cast turns an argument of any other type into null, and the typed overload answers
    // null with false.
    return Equals(other as JoinRoomResponse);
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(JoinRoomResponse other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // object.Equals treats two null Results as equal and a single null as unequal; only when both
    // are present does it call Result's own Equals.
    if (!object.Equals(Result, other.Result)) return false;
    if (Roomid != other.Roomid) return false;
    if (Creater != other.Creater) return false;
    // RepeatedField equality compares the count and then each element in order, so the same values
    // in a different order are unequal.
    if(!rules_.Equals(other.rules_)) return false;
    if(!roomPlayers_.Equals(other.roomPlayers_)) return false;
    if (Talkroomid != other.Talkroomid) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // A null Result and any scalar at its default are left out of the hash, which matches the
    // fields WriteTo skips. Repeated fields are always mixed in. Equals compares the same fields,
    // so equal messages give equal hashes.
    int hash = 1;
    if (result_ != null) hash ^= Result.GetHashCode();
    if (Roomid.Length != 0) hash ^= Roomid.GetHashCode();
    if (Creater != 0L) hash ^= Creater.GetHashCode();
    hash ^= rules_.GetHashCode();
    hash ^= roomPlayers_.GetHashCode();
    if (Talkroomid != 0L) hash ^= Talkroomid.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    // Produces JSON-style text through the library's diagnostic formatter, for use in logs and
    // debugging.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // A scalar at its default (0 or empty) is omitted entirely. A reader then sees no field and
    // keeps its own default, so the value still round-trips.
    if (result_ != null) {
      // Tag 10 is field 1 with wire type 2. WriteMessage writes the nested message's length and
      // then its bytes.
      output.WriteRawTag(10);
      output.WriteMessage(Result);
    }
    if (Roomid.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(Roomid);
    }
    if (Creater != 0L) {
      // Tag 24 is field 3 with varint wire type 0. A negative Creater still costs ten bytes as an
      // int64 varint.
      output.WriteRawTag(24);
      output.WriteInt64(Creater);
    }
    // An empty list writes nothing. A non-empty one writes tag 34, the byte length, and then each
    // value as a varint.
    rules_.WriteTo(output, _repeated_rules_codec);
    roomPlayers_.WriteTo(output, _repeated_roomPlayers_codec);
    if (Talkroomid != 0L) {
      output.WriteRawTag(48);
      output.WriteInt64(Talkroomid);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // This must agree with WriteTo field for field, because a nesting message uses this value as
    // the length prefix. Each leading 1 is the single tag byte that field numbers 1 to 15 need.
    int size = 0;
    if (result_ != null) {
      // Example: a Result that encodes to 5 bytes adds 1 tag byte + 1 length byte + 5 = 7.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Result);
    }
    if (Roomid.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Roomid);
    }
    if (Creater != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(Creater);
    }
    // The codec-based sizes already include the tags and, for packed Rules, the length prefix.
    size += rules_.CalculateSize(_repeated_rules_codec);
    size += roomPlayers_.CalculateSize(_repeated_roomPlayers_codec);
    if (Talkroomid != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(Talkroomid);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(JoinRoomResponse other) {
    // Merging null does nothing and raises no error.
    if (other == null) {
      return;
    }
    // Result is merged field by field rather than replaced; if this side has no Result, an empty
    // one is created first.
    if (other.result_ != null) {
      if (result_ == null) {
        result_ = new Result();
      }
      Result.MergeFrom(other.Result);
    }
    // Only non-default values overwrite. A merge can therefore never reset Roomid to empty or
    // Creater and Talkroomid to 0; assign those directly to clear them.
    if (other.Roomid.Length != 0) {
      Roomid = other.Roomid;
    }
    if (other.Creater != 0L) {
      Creater = other.Creater;
    }
    // Repeated fields are appended, not replaced: merging Rules [1,2] into [3] gives [3,1,2].
    rules_.Add(other.rules_);
    roomPlayers_.Add(other.roomPlayers_);
    if (other.Talkroomid != 0L) {
      Talkroomid = other.Talkroomid;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input or of the current length limit, which ends the
    // loop. Each case reads only its own value, so fields may arrive in any order, and a later
    // scalar value overwrites an earlier one.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unknown tags are skipped and their data is dropped. Nothing here keeps them, so
          // writing the message back out loses them.
          input.SkipLastField();
          break;
        case 10: {
          // Reading into the existing instance means a repeated occurrence of field 1 merges into
          // the earlier Result instead of replacing it.
          if (result_ == null) {
            result_ = new Result();
          }
          input.ReadMessage(result_);
          break;
        }
        case 18: {
          Roomid = input.ReadString();
          break;
        }
        case 24: {
          Creater = input.ReadInt64();
          break;
        }
        // Both encodings of field 4 are accepted: 34 is the packed form (wire type 2) and 32 is a
        // single unpacked varint (wire type 0). AddEntriesFrom handles either.
        case 34:
        case 32: {
          rules_.AddEntriesFrom(input, _repeated_rules_codec);
          break;
        }
        case 42: {
          // Each occurrence of tag 42 parses one PlayerInfo and appends it, so entries keep their
          // wire order.
          roomPlayers_.AddEntriesFrom(input, _repeated_roomPlayers_codec);
          break;
        }
        case 48: {
          Talkroomid = input.ReadInt64();
          break;
        }
      }
    }
  }

}

/// <summary>
/// Request message with a long Playerid, a string Roomid and an int Agree. All of its fields are
/// scalars, so it has no nested or repeated state.
/// </summary>
public sealed class LeaveRoomRequest : pb::IMessage<LeaveRoomRequest> {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public LeaveRoomRequest() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public LeaveRoomRequest(LeaveRoomRequest other) : this() {
    // All fields are values or immutable strings, so copying each field gives a fully independent
    // copy.
    playerid_ = other.playerid_;
    roomid_ = other.roomid_;
    agree_ = other.agree_;
  }

  private static readonly pb::MessageParser<LeaveRoomRequest> _parser = new pb::MessageParser<LeaveRoomRequest>(() => new LeaveRoomRequest());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<LeaveRoomRequest> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Found by position 4 in the file descriptor's message list.
    get { return global::LoginMsgReflection.Descriptor.MessageTypes[4]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public LeaveRoomRequest Clone() {
    return new LeaveRoomRequest(this);
  }

  private long playerid_;
  public const int PlayeridFieldNumber = 1;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long Playerid {
    get { return playerid_; }
    set {
      playerid_ = value;
    }
  }

  private string roomid_ = "";
  public const int RoomidFieldNumber = 2;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Roomid {
    get { return roomid_; }
    set {
      roomid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  private int agree_;
  public const int AgreeFieldNumber = 3;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Agree {
    get { return agree_; }
    set {
      agree_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as LeaveRoomRequest);
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(LeaveRoomRequest other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Playerid != other.Playerid) return false;
    if (Roomid != other.Roomid) return false;
    if (Agree != other.Agree) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    // Example: Playerid 7, empty Roomid and Agree 0 give 1 ^ 7L.GetHashCode() = 1 ^ 7 = 6.
    if (Playerid != 0L) hash ^= Playerid.GetHashCode();
    if (Roomid.Length != 0) hash ^= Roomid.GetHashCode();
    if (Agree != 0) hash ^= Agree.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (Playerid != 0L) {
      // Tag 8 is field 1 with wire type varint. For example, Playerid 300 is written as the bytes
      // 08 AC 02.
      output.WriteRawTag(8);
      output.WriteInt64(Playerid);
    }
    if (Roomid.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(Roomid);
    }
    if (Agree != 0) {
      output.WriteRawTag(24);
      // Agree uses int32 encoding, so a negative value is sign-extended and takes ten bytes.
      output.WriteInt32(Agree);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (Playerid != 0L) {
      // Example: Playerid 300 needs 2 varint bytes, so this adds 1 + 2 = 3.
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(Playerid);
    }
    if (Roomid.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Roomid);
    }
    if (Agree != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Agree);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(LeaveRoomRequest other) {
    if (other == null) {
      return;
    }
    if (other.Playerid != 0L) {
      Playerid = other.Playerid;
    }
    if (other.Roomid.Length != 0) {
      Roomid = other.Roomid;
    }
    // As in the other merges, an Agree of 0 in the source leaves this Agree unchanged.
    if (other.Agree != 0) {
      Agree = other.Agree;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // A known field number sent with the wrong wire type falls through to default and is skipped.
    // For example, field 1 sent as tag 10 is ignored.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 8: {
          Playerid = input.ReadInt64();
          break;
        }
        case 18: {
          Roomid = input.ReadString();
          break;
        }
        case 24: {
          Agree = input.ReadInt32();
          break;
        }
      }
    }
  }

}

/// <summary>
/// Per-player entry with a Playerid and an Agree, carried in the Players list of LeaveRoomResponse.
/// </summary>
public sealed class LeaveRoomStruct : pb::IMessage<LeaveRoomStruct> {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public LeaveRoomStruct() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public LeaveRoomStruct(LeaveRoomStruct other) : this() {
    playerid_ = other.playerid_;
    agree_ = other.agree_;
  }

  private static readonly pb::MessageParser<LeaveRoomStruct> _parser = new pb::MessageParser<LeaveRoomStruct>(() => new LeaveRoomStruct());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<LeaveRoomStruct> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Found by position 5 in the file descriptor's message list.
    get { return global::LoginMsgReflection.Descriptor.MessageTypes[5]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public LeaveRoomStruct Clone() {
    return new LeaveRoomStruct(this);
  }

  private long playerid_;
  public const int PlayeridFieldNumber = 1;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long Playerid {
    get { return playerid_; }
    set {
      playerid_ = value;
    }
  }

  private int agree_;
  /// <summary>
  /// Agree is field 2 here, not field 3 as in LeaveRoomRequest, so its tag is 16 rather than 24.
  /// </summary>
  public const int AgreeFieldNumber = 2;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Agree {
    get { return agree_; }
    set {
      agree_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as LeaveRoomStruct);
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(LeaveRoomStruct other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Playerid != other.Playerid) return false;
    if (Agree != other.Agree) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    if (Playerid != 0L) hash ^= Playerid.GetHashCode();
    if (Agree != 0) hash ^= Agree.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (Playerid != 0L) {
      output.WriteRawTag(8);
      output.WriteInt64(Playerid);
    }
    if (Agree != 0) {
      // Tag 16 is field 2 with wire type varint.
      output.WriteRawTag(16);
      output.WriteInt32(Agree);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (Playerid != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(Playerid);
    }
    if (Agree != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Agree);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(LeaveRoomStruct other) {
    if (other == null) {
      return;
    }
    if (other.Playerid != 0L) {
      Playerid = other.Playerid;
    }
    if (other.Agree != 0) {
      Agree = other.Agree;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 8: {
          Playerid = input.ReadInt64();
          break;
        }
        // Only tag 16 maps to Agree here. Tag 24, which is Agree's tag in LeaveRoomRequest, would
        // be skipped as unknown.
        case 16: {
          Agree = input.ReadInt32();
          break;
        }
      }
    }
  }

}

/// <summary>
/// Response message with a Result, Roomid, Status, Wait, Apply and a repeated list of
/// LeaveRoomStruct entries.
/// </summary>
public sealed class LeaveRoomResponse : pb::IMessage<LeaveRoomResponse> {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public LeaveRoomResponse() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public LeaveRoomResponse(LeaveRoomResponse other) : this() {
    Result = other.result_ != null ? other.Result.Clone() : null;
    roomid_ = other.roomid_;
    status_ = other.status_;
    wait_ = other.wait_;
    apply_ = other.apply_;
    // Cloning Players also clones each LeaveRoomStruct, because RepeatedField.Clone deep-copies
    // message elements.
    players_ = other.players_.Clone();
  }

  private static readonly pb::MessageParser<LeaveRoomResponse> _parser = new pb::MessageParser<LeaveRoomResponse>(() => new LeaveRoomResponse());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<LeaveRoomResponse> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Found by position 6 in the file descriptor's message list.
    get { return global::LoginMsgReflection.Descriptor.MessageTypes[6]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public LeaveRoomResponse Clone() {
    return new LeaveRoomResponse(this);
  }

  private Result result_;
  public const int ResultFieldNumber = 1;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public Result Result {
    get { return result_; }
    set {
      result_ = value;
    }
  }

  private string roomid_ = "";
  public const int RoomidFieldNumber = 2;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Roomid {
    get { return roomid_; }
    set {
      roomid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  private int status_;
  public const int StatusFieldNumber = 3;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Status {
    get { return status_; }
    set {
      status_ = value;
    }
  }

  private long wait_;
  public const int WaitFieldNumber = 4;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long Wait {
    get { return wait_; }
    set {
      wait_ = value;
    }
  }

  private long apply_;
  public const int ApplyFieldNumber = 5;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long Apply {
    get { return apply_; }
    set {
      apply_ = value;
    }
  }

  private static readonly pb::FieldCodec<global::LeaveRoomStruct> _repeated_players_codec
      = pb::FieldCodec.ForMessage(50, global::LeaveRoomStruct.Parser);
  private readonly pbc::RepeatedField<global::LeaveRoomStruct> players_ = new pbc::RepeatedField<global::LeaveRoomStruct>();
  public const int PlayersFieldNumber = 6;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::LeaveRoomStruct> Players {
    get { return players_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as LeaveRoomResponse);
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(LeaveRoomResponse other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (!object.Equals(Result, other.Result)) return false;
    if (Roomid != other.Roomid) return false;
    if (Status != other.Status) return false;
    if (Wait != other.Wait) return false;
    if (Apply != other.Apply) return false;
    // The lists are compared element by element with LeaveRoomStruct.Equals, so order matters.
    if(!players_.Equals(other.players_)) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    if (result_ != null) hash ^= Result.GetHashCode();
    if (Roomid.Length != 0) hash ^= Roomid.GetHashCode();
    if (Status != 0) hash ^= Status.GetHashCode();
    if (Wait != 0L) hash ^= Wait.GetHashCode();
    if (Apply != 0L) hash ^= Apply.GetHashCode();
    hash ^= players_.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Players comes last, after the scalars, following field-number order.
    if (result_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(Result);
    }
    if (Roomid.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(Roomid);
    }
    if (Status != 0) {
      output.WriteRawTag(24);
      output.WriteInt32(Status);
    }
    if (Wait != 0L) {
      // Tag 32 is field 4 with wire type varint, and tag 40 below is field 5. A negative Wait or
      // Apply takes ten bytes.
      output.WriteRawTag(32);
      output.WriteInt64(Wait);
    }
    if (Apply != 0L) {
      output.WriteRawTag(40);
      output.WriteInt64(Apply);
    }
    players_.WriteTo(output, _repeated_players_codec);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (result_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Result);
    }
    if (Roomid.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Roomid);
    }
    if (Status != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Status);
    }
    if (Wait != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(Wait);
    }
    if (Apply != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(Apply);
    }
    // Example: one LeaveRoomStruct with Playerid 1 and Agree 1 encodes to 4 bytes (08 01 10 01),
    // so this adds 1 tag + 1 length + 4 = 6.
    size += players_.CalculateSize(_repeated_players_codec);
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(LeaveRoomResponse other) {
    if (other == null) {
      return;
    }
    if (other.result_ != null) {
      if (result_ == null) {
        result_ = new Result();
      }
      Result.MergeFrom(other.Result);
    }
    if (other.Roomid.Length != 0) {
      Roomid = other.Roomid;
    }
    if (other.Status != 0) {
      Status = other.Status;
    }
    if (other.Wait != 0L) {
      Wait = other.Wait;
    }
    if (other.Apply != 0L) {
      Apply = other.Apply;
    }
    // Appends the source's entries after the existing ones instead of replacing the list.
    players_.Add(other.players_);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 10: {
          if (result_ == null) {
            result_ = new Result();
          }
          input.ReadMessage(result_);
          break;
        }
        case 18: {
          Roomid = input.ReadString();
          break;
        }
        case 24: {
          Status = input.ReadInt32();
          break;
        }
        case 32: {
          Wait = input.ReadInt64();
          break;
        }
        case 40: {
          Apply = input.ReadInt64();
          break;
        }
        case 50: {
          // Each occurrence of tag 50 parses one LeaveRoomStruct and appends it, so entries keep
          // their wire order.
          players_.AddEntriesFrom(input, _repeated_players_codec);
          break;
        }
      }
    }
  }

}

#endregion Designer generated code
