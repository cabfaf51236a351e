/*
 * Defines the protobuf message classes for creating and joining rooms and for player offline
 * notices, plus a static holder that builds the descriptor they all share. LoginMsgReflection's
 * static constructor decodes embedded descriptor bytes into one FileDescriptor that depends on
 * CommReflection's. Each message's Descriptor property looks up its own entry in that
 * FileDescriptor by position. Every message follows the same cycle: CalculateSize and WriteTo emit
 * only non-default fields under protobuf wire tags, and MergeFrom(CodedInputStream) reads them
 * back while keeping unknown tags. MergeFrom(other), the copy constructor and Clone combine or
 * duplicate instances, and Equals and GetHashCode treat a field at its default the same as an
 * unset one.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
public static partial class LoginMsgReflection {

  #region Descriptor
  /// <summary>File descriptor for login_msg.proto</summary>
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  /// <summary>
  /// Assigned once in the static constructor and never changed afterwards.
  /// </summary>
  private static pbr::FileDescriptor descriptor;

  /// <summary>
  /// Runs once, before the first use of any static member of this class. Every message Descriptor
  /// property therefore reads from the same FileDescriptor instance.
  /// </summary>
  static LoginMsgReflection() {
    // The Base64 pieces are joined and decoded into the serialized file descriptor. Editing any
    // piece changes the schema that the reflection layer sees, and the message classes below would
    // then no longer match it.
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "Cg9sb2dpbl9tc2cucHJvdG8aCmNvbW0ucHJvdG8iQgoRQ3JlYXRlUm9vbVJl",
          "cXVlc3QSEAoIcGxheWVyaWQYASABKAMSDQoFcnVsZXMYAiADKAUSDAoEdHlw",
          "ZRgDIAEoBSKTAQoSQ3JlYXRlUm9vbVJlc3BvbnNlEhcKBnJlc3VsdBgBIAEo",
          "CzIHLlJlc3VsdBIOCgZyb29taWQYAiABKAkSDwoHY3JlYXRlchgDIAEoAxIN",
          "CgVydWxlcxgEIAMoBRIgCgtyb29tUGxheWVycxgFIAMoCzILLlBsYXllcklu",
          "Zm8SEgoKdGFsa3Jvb21pZBgGIAEoAyIzCg9Kb2luUm9vbVJlcXVlc3QSEAoI",
          "cGxheWVyaWQYASABKAMSDgoGcm9vbWlkGAIgASgJIpEBChBKb2luUm9vbVJl",
          "c3BvbnNlEhcKBnJlc3VsdBgBIAEoCzIHLlJlc3VsdBIOCgZyb29taWQYAiAB",
          "KAkSDwoHY3JlYXRlchgDIAEoAxINCgVydWxlcxgEIAMoBRIgCgtyb29tUGxh",
          "eWVycxgFIAMoCzILLlBsYXllckluZm8SEgoKdGFsa3Jvb21pZBgGIAEoAyJD",
          "ChBMZWF2ZVJvb21SZXF1ZXN0EhAKCHBsYXllcmlkGAEgASgDEg4KBnJvb21p",
          "ZBgCIAEoCRINCgVhZ3JlZRgDIAEoBSIyCg9MZWF2ZVJvb21TdHJ1Y3QSEAoI",
          "cGxheWVyaWQYASABKAMSDQoFYWdyZWUYAiABKAUijAEKEUxlYXZlUm9vbVJl",
          "c3BvbnNlEhcKBnJlc3VsdBgBIAEoCzIHLlJlc3VsdBIOCgZyb29taWQYAiAB",
          "KAkSDgoGc3RhdHVzGAMgASgFEgwKBHdhaXQYBCABKAMSDQoFYXBwbHkYBSAB",
          "KAMSIQoHcGxheWVycxgGIAMoCzIQLkxlYXZlUm9vbVN0cnVjdCI2ChNQbGF5",
          "ZXJPZmZMaW5lU3RydWN0EhAKCFBsYXllcmlkGAEgASgDEg0KBW9mZm9uGAIg",
          "ASgFIlcKFVBsYXllck9mZkxpbmVSZXNwb25zZRIXCgZyZXN1bHQYASABKAsy",
          "By5SZXN1bHQSJQoHcGxheWVycxgCIAMoCzIULlBsYXllck9mZkxpbmVTdHJ1",
          "Y3RCGAoWY29tLnd1ZmIucG9jay5wcm90b2J1ZmIGcHJvdG8z"));
    // Links the decoded descriptor to CommReflection's descriptor, which it depends on, and binds
    // each message type to its class, parser and property names. The list order must match the
    // message order in the descriptor, because each class finds its entry by index. For example,
    // PlayerOffLineResponse is the ninth entry and so uses index 8. Each name array lists the C#
    // properties in field order, so reflection can reach them.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { global::CommReflection.Descriptor, },
        new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::CreateRoomRequest), global::CreateRoomRequest.Parser, new[]{ "Playerid", "Rules", "Type" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::CreateRoomResponse), global::CreateRoomResponse.Parser, new[]{ "Result", "Roomid", "Creater", "Rules", "RoomPlayers", "Talkroomid" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::JoinRoomRequest), global::JoinRoomRequest.Parser, new[]{ "Playerid", "Roomid" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::JoinRoomResponse), global::JoinRoomResponse.Parser, new[]{ "Result", "Roomid", "Creater", "Rules", "RoomPlayers", "Talkroomid" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::LeaveRoomRequest), global::LeaveRoomRequest.Parser, new[]{ "Playerid", "Roomid", "Agree" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::LeaveRoomStruct), global::LeaveRoomStruct.Parser, new[]{ "Playerid", "Agree" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::LeaveRoomResponse), global::LeaveRoomResponse.Parser, new[]{ "Result", "Roomid", "Status", "Wait", "Apply", "Players" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::PlayerOffLineStruct), global::PlayerOffLineStruct.Parser, new[]{ "Playerid", "Offon" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::PlayerOffLineResponse), global::PlayerOffLineResponse.Parser, new[]{ "Result", "Players" }, null, null, null)
        }));
  }
  #endregion

}
#region Messages
public sealed partial class CreateRoomRequest : pb::IMessage<CreateRoomRequest> {
  /// <summary>
  /// One shared parser whose factory makes a fresh empty message for every parse, so parsed
  /// instances never share state.
  /// </summary>
  private static readonly pb::MessageParser<CreateRoomRequest> _parser = new pb::MessageParser<CreateRoomRequest>(() => new CreateRoomRequest());
  /// <summary>
  /// Holds any fields read from input whose tags this class does not know. It stays null until one
  /// appears, and WriteTo writes it back out, so unrecognised data survives a round trip.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// DebuggerNonUserCode makes debuggers treat these members as non-user code, so stepping passes
  /// over them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<CreateRoomRequest> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 0 is this type's position in the descriptor's message list. It must stay in step with
    // the type order registered in LoginMsgReflection.
    get { return global::LoginMsgReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public CreateRoomRequest() {
    // Gives any other part of this partial class a hook after field initialisers have run.
    OnConstruction();
  }

  /// <summary>
  /// If no other part of the class implements this partial method, calls to it do nothing.
  /// </summary>
  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public CreateRoomRequest(CreateRoomRequest other) : this() {
    // Scalars are copied by value. The rules list is cloned, so later edits to either message
    // leave the other alone, and unknown fields get their own copy.
    playerid_ = other.playerid_;
    rules_ = other.rules_.Clone();
    type_ = other.type_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public CreateRoomRequest Clone() {
    // Goes through the copy constructor, so the result is exactly as deep as that constructor
    // makes it.
    return new CreateRoomRequest(this);
  }

  /// <summary>Field number for the "playerid" field.</summary>
  public const int PlayeridFieldNumber = 1;
  /// <summary>
  /// Zero is both the default and the "absent" value: WriteTo skips it, and MergeFrom never copies
  /// a zero over an existing value.
  /// </summary>
  private long playerid_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long Playerid {
    get { return playerid_; }
    set {
      playerid_ = value;
    }
  }

  /// <summary>Field number for the "rules" field.</summary>
  public const int RulesFieldNumber = 2;
  /// <summary>
  /// Tag 18 is field 2 with wire type 2, computed as (2 &lt;&lt; 3) | 2. Rules are therefore
  /// written packed: one tag, one byte length, then all values as varints.
  /// </summary>
  private static readonly pb::FieldCodec<int> _repeated_rules_codec
      = pb::FieldCodec.ForInt32(18);
  /// <summary>
  /// Readonly and never null; callers change its contents through Rules instead of replacing the
  /// list.
  /// </summary>
  private readonly pbc::RepeatedField<int> rules_ = new pbc::RepeatedField<int>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<int> Rules {
    get { return rules_; }
  }

  /// <summary>Field number for the "type" field.</summary>
  public const int TypeFieldNumber = 3;
  /// <summary>
  /// Zero marks the field as unset, so a message with Type 0 and one that never set Type serialize
  /// identically.
  /// </summary>
  private int type_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Type {
    get { return type_; }
    set {
      type_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    // An argument of any other type becomes null through the as cast and so compares unequal.
    return Equals(other as CreateRoomRequest);
  }

  /// <summary>
  /// Compares field by field, including the unknown fields. Two messages that differ only in
  /// unrecognised data are therefore unequal.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(CreateRoomRequest other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Playerid != other.Playerid) return false;
    // Compares the two rule lists element by element.
    if(!rules_.Equals(other.rules_)) return false;
    if (Type != other.Type) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  /// <summary>
  /// Starts at 1 and XORs in each non-default scalar, the rules list and any unknown fields. Equal
  /// messages always produce equal hashes.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    if (Playerid != 0L) hash ^= Playerid.GetHashCode();
    hash ^= rules_.GetHashCode();
    if (Type != 0) hash ^= Type.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    // Produces a JSON-style diagnostic text form of the message for logging and debugging.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  /// <summary>
  /// Each tag is (field number &lt;&lt; 3) | wire type. Here 8 is field 1 as a varint and 24 is
  /// field 3 as a varint, and fields holding zero are left out entirely.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (Playerid != 0L) {
      output.WriteRawTag(8);
      output.WriteInt64(Playerid);
    }
    // Writes nothing when the list is empty; otherwise it writes one packed block under tag 18.
    rules_.WriteTo(output, _repeated_rules_codec);
    if (Type != 0) {
      output.WriteRawTag(24);
      output.WriteInt32(Type);
    }
    // Unknown fields always go last, after every known field.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  /// <summary>
  /// Must count exactly the bytes that WriteTo emits, skipping the same defaults. For example,
  /// Playerid 300 costs 1 tag byte plus a 2-byte varint, so 3 bytes.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (Playerid != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(Playerid);
    }
    size += rules_.CalculateSize(_repeated_rules_codec);
    if (Type != 0) {
      // A non-negative int32 varint takes 1 to 5 bytes, but a negative one takes 10 because it is
      // sign-extended to 64 bits. Type -1 therefore adds 11 bytes.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Non-zero scalars overwrite the current value, zeros leave it alone, and list entries are
  /// appended. For example, merging {Playerid 0, Rules [3]} into {Playerid 7, Rules [1, 2]} gives
  /// Playerid 7 and Rules [1, 2, 3].
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(CreateRoomRequest other) {
    // A null source is ignored rather than treated as an error.
    if (other == null) {
      return;
    }
    if (other.Playerid != 0L) {
      Playerid = other.Playerid;
    }
    rules_.Add(other.rules_);
    if (other.Type != 0) {
      Type = other.Type;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  /// <summary>
  /// Reads tags until ReadTag returns 0 at the end of input. A later occurrence of a scalar field
  /// overwrites an earlier one.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        // An unrecognised tag has its whole value read into _unknownFields, which also moves the
        // stream to the start of the next tag.
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          Playerid = input.ReadInt64();
          break;
        }
        // Both encodings of field 2 are accepted: 18 for a packed block and 16 for a single
        // unpacked varint. Either way, entries are appended.
        case 18:
        case 16: {
          rules_.AddEntriesFrom(input, _repeated_rules_codec);
          break;
        }
        case 24: {
          Type = input.ReadInt32();
          break;
        }
      }
    }
  }

}

public sealed partial class CreateRoomResponse : pb::IMessage<CreateRoomResponse> {
  /// <summary>
  /// One shared parser that creates a fresh message for every parse.
  /// </summary>
  private static readonly pb::MessageParser<CreateRoomResponse> _parser = new pb::MessageParser<CreateRoomResponse>(() => new CreateRoomResponse());
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<CreateRoomResponse> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 1, the second type registered in LoginMsgReflection.
    get { return global::LoginMsgReflection.Descriptor.MessageTypes[1]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public CreateRoomResponse() {
    OnConstruction();
  }

  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public CreateRoomResponse(CreateRoomResponse other) : this() {
    // Result is cloned when present, so the copy never shares the nested message, and a null
    // Result stays null. Both lists are cloned, and strings need no copy because they are
    // immutable.
    result_ = other.result_ != null ? other.result_.Clone() : null;
    roomid_ = other.roomid_;
    creater_ = other.creater_;
    rules_ = other.rules_.Clone();
    roomPlayers_ = other.roomPlayers_.Clone();
    talkroomid_ = other.talkroomid_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public CreateRoomResponse Clone() {
    return new CreateRoomResponse(this);
  }

  /// <summary>Field number for the "result" field.</summary>
  public const int ResultFieldNumber = 1;
  /// <summary>
  /// Null means absent: WriteTo, CalculateSize and GetHashCode skip it, and assigning null clears
  /// it.
  /// </summary>
  private global::Result result_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Result Result {
    get { return result_; }
    set {
      result_ = value;
    }
  }

  /// <summary>Field number for the "roomid" field.</summary>
  public const int RoomidFieldNumber = 2;
  /// <summary>
  /// Starts empty rather than null, and the setter rejects null. The Roomid.Length checks below
  /// therefore never meet a null reference.
  /// </summary>
  private string roomid_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Roomid {
    get { return roomid_; }
    set {
      // CheckNotNull throws ArgumentNullException for null and otherwise returns the value
      // unchanged.
      roomid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "creater" field.</summary>
  public const int CreaterFieldNumber = 3;
  private long creater_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long Creater {
    get { return creater_; }
    set {
      creater_ = value;
    }
  }

  /// <summary>Field number for the "rules" field.</summary>
  public const int RulesFieldNumber = 4;
  /// <summary>
  /// Tag 34 is field 4 in length-delimited form, computed as (4 &lt;&lt; 3) | 2, so rules are
  /// written packed.
  /// </summary>
  private static readonly pb::FieldCodec<int> _repeated_rules_codec
      = pb::FieldCodec.ForInt32(34);
  private readonly pbc::RepeatedField<int> rules_ = new pbc::RepeatedField<int>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<int> Rules {
    get { return rules_; }
  }

  /// <summary>Field number for the "roomPlayers" field.</summary>
  public const int RoomPlayersFieldNumber = 5;
  /// <summary>
  /// Tag 42 is field 5 in length-delimited form. Each PlayerInfo gets its own tag and length prefix
  /// and is read back with PlayerInfo.Parser.
  /// </summary>
  private static readonly pb::FieldCodec<global::PlayerInfo> _repeated_roomPlayers_codec
      = pb::FieldCodec.ForMessage(42, global::PlayerInfo.Parser);
  private readonly pbc::RepeatedField<global::PlayerInfo> roomPlayers_ = new pbc::RepeatedField<global::PlayerInfo>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::PlayerInfo> RoomPlayers {
    get { return roomPlayers_; }
  }

  /// <summary>Field number for the "talkroomid" field.</summary>
  public const int TalkroomidFieldNumber = 6;
  /// <summary>
  /// Zero counts as unset and is neither written nor merged.
  /// </summary>
  private long talkroomid_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long Talkroomid {
    get { return talkroomid_; }
    set {
      talkroomid_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as CreateRoomResponse);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(CreateRoomResponse other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // object.Equals handles null on either side: two null Results are equal, one null and one set
    // are not, and otherwise the nested message's Equals decides.
    if (!object.Equals(Result, other.Result)) return false;
    if (Roomid != other.Roomid) return false;
    if (Creater != other.Creater) return false;
    if(!rules_.Equals(other.rules_)) return false;
    if(!roomPlayers_.Equals(other.roomPlayers_)) return false;
    if (Talkroomid != other.Talkroomid) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    if (result_ != null) hash ^= Result.GetHashCode();
    // An empty Roomid is the default and adds nothing to the hash.
    if (Roomid.Length != 0) hash ^= Roomid.GetHashCode();
    if (Creater != 0L) hash ^= Creater.GetHashCode();
    hash ^= rules_.GetHashCode();
    hash ^= roomPlayers_.GetHashCode();
    if (Talkroomid != 0L) hash ^= Talkroomid.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Tag 10 is field 1 in length-delimited form. WriteMessage writes the nested message's size
    // before its bytes.
    if (result_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(Result);
    }
    // Tag 18 is field 2 as a length-prefixed UTF-8 string; an empty string is not written at all.
    if (Roomid.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(Roomid);
    }
    if (Creater != 0L) {
      output.WriteRawTag(24);
      output.WriteInt64(Creater);
    }
    rules_.WriteTo(output, _repeated_rules_codec);
    // Writes each PlayerInfo as its own tag-42 record and nothing when the list is empty.
    roomPlayers_.WriteTo(output, _repeated_roomPlayers_codec);
    if (Talkroomid != 0L) {
      output.WriteRawTag(48);
      output.WriteInt64(Talkroomid);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  /// <summary>
  /// Mirrors WriteTo field by field. For example, Roomid "ab" with everything else at its default
  /// costs 1 tag byte, 1 length byte and 2 string bytes, so 4 bytes.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (result_ != null) {
      // ComputeMessageSize already includes the nested message's length prefix; the extra 1 is the
      // tag byte.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Result);
    }
    if (Roomid.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Roomid);
    }
    if (Creater != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(Creater);
    }
    size += rules_.CalculateSize(_repeated_rules_codec);
    size += roomPlayers_.CalculateSize(_repeated_roomPlayers_codec);
    if (Talkroomid != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(Talkroomid);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Scalars and lists merge as in CreateRoomRequest, and a present Result is merged into the
  /// existing one rather than replacing it.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(CreateRoomResponse other) {
    if (other == null) {
      return;
    }
    // Creates an empty Result first if none exists, so the source's fields land in an object this
    // message owns.
    if (other.result_ != null) {
      if (result_ == null) {
        result_ = new global::Result();
      }
      Result.MergeFrom(other.Result);
    }
    if (other.Roomid.Length != 0) {
      Roomid = other.Roomid;
    }
    if (other.Creater != 0L) {
      Creater = other.Creater;
    }
    rules_.Add(other.rules_);
    roomPlayers_.Add(other.roomPlayers_);
    if (other.Talkroomid != 0L) {
      Talkroomid = other.Talkroomid;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  /// <summary>
  /// Reads until ReadTag returns 0, sending each known tag to its field and keeping the rest in
  /// _unknownFields.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        // Repeated occurrences of field 1 merge into the same Result instance instead of replacing
        // it, matching MergeFrom(other).
        case 10: {
          if (result_ == null) {
            result_ = new global::Result();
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
        // Field 4 in either encoding: 34 is a packed block and 32 is a single varint.
        case 34:
        case 32: {
          rules_.AddEntriesFrom(input, _repeated_rules_codec);
          break;
        }
        // Each tag-42 record holds one PlayerInfo, appended in the order it was read.
        case 42: {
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

public sealed partial class JoinRoomRequest : pb::IMessage<JoinRoomRequest> {
  private static readonly pb::MessageParser<JoinRoomRequest> _parser = new pb::MessageParser<JoinRoomRequest>(() => new JoinRoomRequest());
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<JoinRoomRequest> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 2, the third type registered in LoginMsgReflection.
    get { return global::LoginMsgReflection.Descriptor.MessageTypes[2]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public JoinRoomRequest() {
    OnConstruction();
  }

  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public JoinRoomRequest(JoinRoomRequest other) : this() {
    // Both fields are immutable values, a long and a string, so plain assignment is enough; only
    // unknown fields need their own copy.
    playerid_ = other.playerid_;
    roomid_ = other.roomid_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public JoinRoomRequest Clone() {
    return new JoinRoomRequest(this);
  }

  /// <summary>Field number for the "playerid" field.</summary>
  public const int PlayeridFieldNumber = 1;
  private long playerid_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long Playerid {
    get { return playerid_; }
    set {
      playerid_ = value;
    }
  }

  /// <summary>Field number for the "roomid" field.</summary>
  public const int RoomidFieldNumber = 2;
  /// <summary>
  /// Empty by default, and the setter rejects null. The empty string counts as unset for writing,
  /// hashing and merging.
  /// </summary>
  private string roomid_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Roomid {
    get { return roomid_; }
    set {
      roomid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as JoinRoomRequest);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(JoinRoomRequest other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Playerid != other.Playerid) return false;
    // String == compares contents ordinally, not references.
    if (Roomid != other.Roomid) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    if (Playerid != 0L) hash ^= Playerid.GetHashCode();
    if (Roomid.Length != 0) hash ^= Roomid.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Tag 8 is field 1 as a varint and tag 18 is field 2 as a string. Both are skipped at their
    // defaults.
    if (Playerid != 0L) {
      output.WriteRawTag(8);
      output.WriteInt64(Playerid);
    }
    if (Roomid.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(Roomid);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  /// <summary>
  /// For example, Playerid 1 with Roomid "r1" costs (1 + 1) + (1 + 1 + 2), so 6 bytes.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (Playerid != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(Playerid);
    }
    if (Roomid.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Roomid);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(JoinRoomRequest other) {
    if (other == null) {
      return;
    }
    if (other.Playerid != 0L) {
      Playerid = other.Playerid;
    }
    // An empty source Roomid never clears a non-empty one.
    if (other.Roomid.Length != 0) {
      Roomid = other.Roomid;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          Playerid = input.ReadInt64();
          break;
        }
        // A later Roomid in the stream replaces an earlier one.
        case 18: {
          Roomid = input.ReadString();
          break;
        }
      }
    }
  }

}

public sealed partial class PlayerOffLineResponse : pb::IMessage<PlayerOffLineResponse> {
  private static readonly pb::MessageParser<PlayerOffLineResponse> _parser = new pb::MessageParser<PlayerOffLineResponse>(() => new PlayerOffLineResponse());
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<PlayerOffLineResponse> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 8: this is the ninth type in LoginMsgReflection's list, after PlayerOffLineStruct, so
    // its index must stay 8.
    get { return global::LoginMsgReflection.Descriptor.MessageTypes[8]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PlayerOffLineResponse() {
    OnConstruction();
  }

  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PlayerOffLineResponse(PlayerOffLineResponse other) : this() {
    // Result is cloned when present, and the players list is cloned, so the copy shares no mutable
    // state with the source.
    result_ = other.result_ != null ? other.result_.Clone() : null;
    players_ = other.players_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PlayerOffLineResponse Clone() {
    return new PlayerOffLineResponse(this);
  }

  /// <summary>Field number for the "result" field.</summary>
  public const int ResultFieldNumber = 1;
  /// <summary>
  /// Null means absent and is skipped by WriteTo, CalculateSize and GetHashCode.
  /// </summary>
  private global::Result result_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Result Result {
    get { return result_; }
    set {
      result_ = value;
    }
  }

  /// <summary>Field number for the "players" field.</summary>
  public const int PlayersFieldNumber = 2;
  /// <summary>
  /// Tag 18 is field 2 in length-delimited form. Each PlayerOffLineStruct is its own
  /// length-prefixed record, read back with PlayerOffLineStruct.Parser.
  /// </summary>
  private static readonly pb::FieldCodec<global::PlayerOffLineStruct> _repeated_players_codec
      = pb::FieldCodec.ForMessage(18, global::PlayerOffLineStruct.Parser);
  private readonly pbc::RepeatedField<global::PlayerOffLineStruct> players_ = new pbc::RepeatedField<global::PlayerOffLineStruct>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::PlayerOffLineStruct> Players {
    get { return players_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as PlayerOffLineResponse);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(PlayerOffLineResponse other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Null Results compare equal only to null. The players lists must then match element by
    // element, and unknown fields must match too.
    if (!object.Equals(Result, other.Result)) return false;
    if(!players_.Equals(other.players_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    if (result_ != null) hash ^= Result.GetHashCode();
    hash ^= players_.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Writes Result under tag 10 only when it is set, then each player record under tag 18.
    if (result_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(Result);
    }
    players_.WriteTo(output, _repeated_players_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (result_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Result);
    }
    // Adds the size of every player record, with its tag and length prefix, and adds nothing for
    // an empty list.
    size += players_.CalculateSize(_repeated_players_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Merges a present Result into the existing one, creating it first if needed. A null source
  /// changes nothing.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(PlayerOffLineResponse other) {
    if (other == null) {
      return;
    }
    if (other.result_ != null) {
      if (result_ == null) {
        result_ = new global::Result();
      }
      Result.MergeFrom(other.Result);
    }
    // Appends the source entries after the existing ones, so duplicate entries are kept.
    players_.Add(other.players_);
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        // Repeated occurrences of field 1 merge into the same Result instance.
        case 10: {
          if (result_ == null) {
            result_ = new global::Result();
          }
          input.ReadMessage(result_);
          break;
        }
        // Each tag-18 record adds one PlayerOffLineStruct, in stream order.
        case 18: {
          players_.AddEntriesFrom(input, _repeated_players_codec);
          break;
        }
      }
    }
  }

}

#endregion


#endregion Designer generated code
