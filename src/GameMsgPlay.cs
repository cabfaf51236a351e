/*
 * Declares the game-play messages of the GameMsg descriptor. Each one finds its descriptor by
 * index in GameMsgReflection.Descriptor. Responses carry a nested Result message as field 1 plus
 * game values, and repeated int fields such as Pais are written packed. Every message follows one
 * pattern. A static Parser creates an instance and MergeFrom(CodedInputStream) fills it from tags;
 * WriteTo writes only non-default fields and CalculateSize must count the same bytes.
 * MergeFrom(other) copies non-default values, merges nested messages and appends repeated values.
 * Unknown tags are kept and written back.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages
public sealed partial class FaPaiResponse : pb::IMessage<FaPaiResponse> {
  /// <summary>
  /// One shared parser; each parse builds a fresh FaPaiResponse.
  /// </summary>
  private static readonly pb::MessageParser<FaPaiResponse> _parser = new pb::MessageParser<FaPaiResponse>(() => new FaPaiResponse());
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<FaPaiResponse> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 2 in the message types of GameMsgReflection.Descriptor.
    get { return global::GameMsgReflection.Descriptor.MessageTypes[2]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public FaPaiResponse() {
    OnConstruction();
  }

  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public FaPaiResponse(FaPaiResponse other) : this() {
    // Result is deep-copied through Clone and the Pais list is cloned, so the copy can be changed
    // without affecting the source. A null Result stays null.
    result_ = other.result_ != null ? other.result_.Clone() : null;
    laspai_ = other.laspai_;
    pais_ = other.pais_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public FaPaiResponse Clone() {
    return new FaPaiResponse(this);
  }

  /// <summary>Field number for the "result" field.</summary>
  public const int ResultFieldNumber = 1;
  /// <summary>
  /// A nested message. Unlike the number fields, presence here is decided by null, not by content:
  /// null means absent, while a non-null Result is written even when empty.
  /// </summary>
  private global::Result result_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Result Result {
    get { return result_; }
    set {
      result_ = value;
    }
  }

  /// <summary>Field number for the "laspai" field.</summary>
  public const int LaspaiFieldNumber = 2;
  /// <summary>
  /// Field 2, a varint. 0 counts as unset.
  /// </summary>
  private int laspai_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Laspai {
    get { return laspai_; }
    set {
      laspai_ = value;
    }
  }

  /// <summary>Field number for the "pais" field.</summary>
  public const int PaisFieldNumber = 3;
  /// <summary>
  /// The codec writes values under tag 26, which is field 3 with wire type 2 (packed).
  /// </summary>
  private static readonly pb::FieldCodec<int> _repeated_pais_codec
      = pb::FieldCodec.ForInt32(26);
  /// <summary>
  /// Read-only and never null. Callers change the contents through Pais, but the list itself is
  /// never replaced.
  /// </summary>
  private readonly pbc::RepeatedField<int> pais_ = new pbc::RepeatedField<int>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<int> Pais {
    get { return pais_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as FaPaiResponse);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(FaPaiResponse other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // object.Equals returns true when both Results are null and otherwise compares them with
    // Result.Equals. A null Result and an empty Result are therefore unequal.
    if (!object.Equals(Result, other.Result)) return false;
    if (Laspai != other.Laspai) return false;
    // Compares the lists element by element and in order.
    if(!pais_.Equals(other.pais_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    // Result's hash is mixed in only when the reference is non-null.
    if (result_ != null) hash ^= Result.GetHashCode();
    if (Laspai != 0) hash ^= Laspai.GetHashCode();
    // The list's hash is always mixed in, whether or not the list is empty.
    hash ^= pais_.GetHashCode();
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
    if (result_ != null) {
      // Tag 10 is field 1, length-delimited. WriteMessage writes the nested size and then the
      // nested bytes, so an empty Result is written as 0A 00.
      output.WriteRawTag(10);
      output.WriteMessage(Result);
    }
    if (Laspai != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(Laspai);
    }
    // Packed form: one tag, the byte count, then the varints. Pais [3, 300] is written as 1A 03 03
    // AC 02, and an empty list writes nothing.
    pais_.WriteTo(output, _repeated_pais_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (result_ != null) {
      // 1 tag byte plus the nested message's length prefix and body.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Result);
    }
    if (Laspai != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Laspai);
    }
    // Counts the tag, length prefix and packed values, and 0 for an empty list, matching the
    // WriteTo call above.
    size += pais_.CalculateSize(_repeated_pais_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(FaPaiResponse other) {
    if (other == null) {
      return;
    }
    if (other.result_ != null) {
      // When this message has no Result, an empty one is created first, so the merge below always
      // has a target.
      if (result_ == null) {
        result_ = new global::Result();
      }
      // The nested Result is merged, not replaced. A Code 0 in other.Result keeps this message's
      // Code.
      Result.MergeFrom(other.Result);
    }
    if (other.Laspai != 0) {
      Laspai = other.Laspai;
    }
    // Values are appended, not replaced. Merging [1, 2] into [1] gives [1, 2, 1]; merging the same
    // message twice doubles the list.
    pais_.Add(other.pais_);
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // Loops until ReadTag returns 0 at the end of the body.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 10: {
          // A repeated tag 10 merges into the Result already read instead of replacing it.
          if (result_ == null) {
            result_ = new global::Result();
          }
          input.ReadMessage(result_);
          break;
        }
        case 16: {
          Laspai = input.ReadInt32();
          break;
        }
        case 26:
        // Accepts both the packed form (26) and single unpacked values (24). Either way the values
        // are appended to Pais.
        case 24: {
          pais_.AddEntriesFrom(input, _repeated_pais_codec);
          break;
        }
      }
    }
  }

}

public sealed partial class ChuPaiRequest : pb::IMessage<ChuPaiRequest> {
  /// <summary>
  /// One shared parser; each parse builds a fresh ChuPaiRequest.
  /// </summary>
  private static readonly pb::MessageParser<ChuPaiRequest> _parser = new pb::MessageParser<ChuPaiRequest>(() => new ChuPaiRequest());
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ChuPaiRequest> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 3 in the GameMsg message types.
    get { return global::GameMsgReflection.Descriptor.MessageTypes[3]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ChuPaiRequest() {
    OnConstruction();
  }

  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ChuPaiRequest(ChuPaiRequest other) : this() {
    // Every field is a value type or an immutable string, so assignment is enough.
    playerid_ = other.playerid_;
    roomid_ = other.roomid_;
    pai_ = other.pai_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ChuPaiRequest Clone() {
    return new ChuPaiRequest(this);
  }

  /// <summary>Field number for the "playerid" field.</summary>
  public const int PlayeridFieldNumber = 1;
  /// <summary>
  /// Field 1, a 64-bit varint.
  /// </summary>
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
  /// Field 2. It starts as "" and the setter rejects null.
  /// </summary>
  private string roomid_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Roomid {
    get { return roomid_; }
    set {
      roomid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "pai" field.</summary>
  public const int PaiFieldNumber = 3;
  /// <summary>
  /// Field 3, a varint. Pai 0 is the default and is not sent, so the receiver reads it back as 0.
  /// </summary>
  private int pai_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Pai {
    get { return pai_; }
    set {
      pai_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as ChuPaiRequest);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(ChuPaiRequest other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Fields are compared in field order, followed by the unknown fields.
    if (Playerid != other.Playerid) return false;
    if (Roomid != other.Roomid) return false;
    if (Pai != other.Pai) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    // Only non-default fields are mixed into the hash, which starts at 1.
    if (Playerid != 0L) hash ^= Playerid.GetHashCode();
    if (Roomid.Length != 0) hash ^= Roomid.GetHashCode();
    if (Pai != 0) hash ^= Pai.GetHashCode();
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
    if (Playerid != 0L) {
      // Tag 8 is field 1 as a varint. A negative Playerid costs 10 bytes.
      output.WriteRawTag(8);
      output.WriteInt64(Playerid);
    }
    if (Roomid.Length != 0) {
      // Tag 18 is field 2, length-delimited UTF-8.
      output.WriteRawTag(18);
      output.WriteString(Roomid);
    }
    if (Pai != 0) {
      // Tag 24 is field 3 as a varint. Pai 7 is written as 18 07.
      output.WriteRawTag(24);
      output.WriteInt32(Pai);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // Must agree with WriteTo. Playerid 1, Roomid "ab" and Pai 7 give 2 + 4 + 2 = 8 bytes.
    int size = 0;
    if (Playerid != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(Playerid);
    }
    if (Roomid.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Roomid);
    }
    if (Pai != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Pai);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(ChuPaiRequest other) {
    if (other == null) {
      return;
    }
    // Only non-default values overwrite this message.
    if (other.Playerid != 0L) {
      Playerid = other.Playerid;
    }
    if (other.Roomid.Length != 0) {
      Roomid = other.Roomid;
    }
    if (other.Pai != 0) {
      Pai = other.Pai;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // The cases mirror the tags in WriteTo; any other tag is kept as unknown.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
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
          Pai = input.ReadInt32();
          break;
        }
      }
    }
  }

}

public sealed partial class ChuPaiResponse : pb::IMessage<ChuPaiResponse> {
  /// <summary>
  /// One shared parser; each parse builds a fresh ChuPaiResponse.
  /// </summary>
  private static readonly pb::MessageParser<ChuPaiResponse> _parser = new pb::MessageParser<ChuPaiResponse>(() => new ChuPaiResponse());
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ChuPaiResponse> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 4 in the GameMsg message types.
    get { return global::GameMsgReflection.Descriptor.MessageTypes[4]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ChuPaiResponse() {
    OnConstruction();
  }

  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ChuPaiResponse(ChuPaiResponse other) : this() {
    // Result is deep-copied through Clone, and stays null when the source has none.
    result_ = other.result_ != null ? other.result_.Clone() : null;
    playerid_ = other.playerid_;
    pai_ = other.pai_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ChuPaiResponse Clone() {
    return new ChuPaiResponse(this);
  }

  /// <summary>Field number for the "result" field.</summary>
  public const int ResultFieldNumber = 1;
  /// <summary>
  /// Field 1. null means the server sent no Result, and readers must check for null before reading
  /// Code.
  /// </summary>
  private global::Result result_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Result Result {
    get { return result_; }
    set {
      result_ = value;
    }
  }

  /// <summary>Field number for the "playerid" field.</summary>
  public const int PlayeridFieldNumber = 2;
  /// <summary>
  /// Field 2. In this response the player id sits at field 2, not field 1 as in the request, so the
  /// tags differ: 16 here against 8 in ChuPaiRequest.
  /// </summary>
  private long playerid_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long Playerid {
    get { return playerid_; }
    set {
      playerid_ = value;
    }
  }

  /// <summary>Field number for the "pai" field.</summary>
  public const int PaiFieldNumber = 3;
  /// <summary>
  /// Field 3, a varint.
  /// </summary>
  private int pai_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Pai {
    get { return pai_; }
    set {
      pai_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as ChuPaiResponse);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(ChuPaiResponse other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // A null Result equals only another null Result.
    if (!object.Equals(Result, other.Result)) return false;
    if (Playerid != other.Playerid) return false;
    if (Pai != other.Pai) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    // Result is hashed only when it is present; the number fields only when they are non-zero.
    if (result_ != null) hash ^= Result.GetHashCode();
    if (Playerid != 0L) hash ^= Playerid.GetHashCode();
    if (Pai != 0) hash ^= Pai.GetHashCode();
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
    if (result_ != null) {
      // Tag 10, a nested message written with its length prefix.
      output.WriteRawTag(10);
      output.WriteMessage(Result);
    }
    if (Playerid != 0L) {
      // Tag 16 is field 2 as a 64-bit varint.
      output.WriteRawTag(16);
      output.WriteInt64(Playerid);
    }
    if (Pai != 0) {
      // Tag 24 is field 3 as a varint.
      output.WriteRawTag(24);
      output.WriteInt32(Pai);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    // Counts the nested Result and the non-default number fields, the same set WriteTo writes.
    if (result_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Result);
    }
    if (Playerid != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(Playerid);
    }
    if (Pai != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Pai);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(ChuPaiResponse other) {
    if (other == null) {
      return;
    }
    if (other.result_ != null) {
      // Creates an empty Result so the nested merge has a target.
      if (result_ == null) {
        result_ = new global::Result();
      }
      // Merges rather than replaces, so an unset field in other.Result keeps this message's value.
      Result.MergeFrom(other.Result);
    }
    if (other.Playerid != 0L) {
      Playerid = other.Playerid;
    }
    if (other.Pai != 0) {
      Pai = other.Pai;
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
        case 10: {
          // A Result read here is merged into any Result already present, as MergeFrom does.
          if (result_ == null) {
            result_ = new global::Result();
          }
          input.ReadMessage(result_);
          break;
        }
        case 16: {
          // Playerid is read as a 64-bit varint at field 2.
          Playerid = input.ReadInt64();
          break;
        }
        case 24: {
          Pai = input.ReadInt32();
          break;
        }
      }
    }
  }

}

public sealed partial class FanPaiRequest : pb::IMessage<FanPaiRequest> {
  /// <summary>
  /// One shared parser; each parse builds a fresh FanPaiRequest.
  /// </summary>
  private static readonly pb::MessageParser<FanPaiRequest> _parser = new pb::MessageParser<FanPaiRequest>(() => new FanPaiRequest());
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<FanPaiRequest> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 5 in the GameMsg message types.
    get { return global::GameMsgReflection.Descriptor.MessageTypes[5]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public FanPaiRequest() {
    OnConstruction();
  }

  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public FanPaiRequest(FanPaiRequest other) : this() {
    // Both fields copy by assignment; only the unknown-field set is cloned.
    playerid_ = other.playerid_;
    roomid_ = other.roomid_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public FanPaiRequest Clone() {
    return new FanPaiRequest(this);
  }

  /// <summary>Field number for the "playerid" field.</summary>
  public const int PlayeridFieldNumber = 1;
  /// <summary>
  /// Field 1, a 64-bit varint.
  /// </summary>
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
  /// Field 2. It starts as "" and the setter rejects null.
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
    return Equals(other as FanPaiRequest);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(FanPaiRequest other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Compares Playerid, then Roomid, then the unknown fields.
    if (Playerid != other.Playerid) return false;
    if (Roomid != other.Roomid) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    // Only non-default fields are hashed.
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
    if (Playerid != 0L) {
      // Tag 8 is field 1 as a varint.
      output.WriteRawTag(8);
      output.WriteInt64(Playerid);
    }
    if (Roomid.Length != 0) {
      // Tag 18 is field 2, length-delimited. An empty Roomid is not written, and the receiver
      // reads it back as "".
      output.WriteRawTag(18);
      output.WriteString(Roomid);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // Gives the same byte count WriteTo writes.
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
  public void MergeFrom(FanPaiRequest other) {
    if (other == null) {
      return;
    }
    // Copies only non-default values.
    if (other.Playerid != 0L) {
      Playerid = other.Playerid;
    }
    if (other.Roomid.Length != 0) {
      Roomid = other.Roomid;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // Reads until ReadTag returns 0; unknown tags are kept.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          Playerid = input.ReadInt64();
          break;
        }
        case 18: {
          Roomid = input.ReadString();
          break;
        }
      }
    }
  }

}

public sealed partial class FanPaiResponse : pb::IMessage<FanPaiResponse> {
  /// <summary>
  /// One shared parser; each parse builds a fresh FanPaiResponse.
  /// </summary>
  private static readonly pb::MessageParser<FanPaiResponse> _parser = new pb::MessageParser<FanPaiResponse>(() => new FanPaiResponse());
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<FanPaiResponse> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 6 in the GameMsg message types.
    get { return global::GameMsgReflection.Descriptor.MessageTypes[6]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public FanPaiResponse() {
    OnConstruction();
  }

  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public FanPaiResponse(FanPaiResponse other) : this() {
    // Result is deep-copied; the three number fields copy by assignment.
    result_ = other.result_ != null ? other.result_.Clone() : null;
    playerid_ = other.playerid_;
    pai_ = other.pai_;
    leftpai_ = other.leftpai_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public FanPaiResponse Clone() {
    return new FanPaiResponse(this);
  }

  /// <summary>Field number for the "result" field.</summary>
  public const int ResultFieldNumber = 1;
  /// <summary>
  /// Field 1. null means no Result was sent.
  /// </summary>
  private global::Result result_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Result Result {
    get { return result_; }
    set {
      result_ = value;
    }
  }

  /// <summary>Field number for the "playerid" field.</summary>
  public const int PlayeridFieldNumber = 2;
  /// <summary>
  /// Field 2, a 64-bit varint.
  /// </summary>
  private long playerid_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long Playerid {
    get { return playerid_; }
    set {
      playerid_ = value;
    }
  }

  /// <summary>Field number for the "pai" field.</summary>
  public const int PaiFieldNumber = 3;
  /// <summary>
  /// Field 3, a varint.
  /// </summary>
  private int pai_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Pai {
    get { return pai_; }
    set {
      pai_ = value;
    }
  }

  /// <summary>Field number for the "leftpai" field.</summary>
  public const int LeftpaiFieldNumber = 4;
  /// <summary>
  /// Field 4, a varint. A Leftpai of 0 is not sent and reads back as 0.
  /// </summary>
  private int leftpai_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Leftpai {
    get { return leftpai_; }
    set {
      leftpai_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as FanPaiResponse);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(FanPaiResponse other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Compares Result through object.Equals, then each number field.
    if (!object.Equals(Result, other.Result)) return false;
    if (Playerid != other.Playerid) return false;
    if (Pai != other.Pai) return false;
    if (Leftpai != other.Leftpai) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    // Result is hashed only when it is present; the numbers only when they are non-zero.
    if (result_ != null) hash ^= Result.GetHashCode();
    if (Playerid != 0L) hash ^= Playerid.GetHashCode();
    if (Pai != 0) hash ^= Pai.GetHashCode();
    if (Leftpai != 0) hash ^= Leftpai.GetHashCode();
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
    if (result_ != null) {
      // Tag 10, the nested Result with its length prefix.
      output.WriteRawTag(10);
      output.WriteMessage(Result);
    }
    if (Playerid != 0L) {
      // Tag 16 is field 2 as a 64-bit varint.
      output.WriteRawTag(16);
      output.WriteInt64(Playerid);
    }
    if (Pai != 0) {
      // Tag 24 is field 3.
      output.WriteRawTag(24);
      output.WriteInt32(Pai);
    }
    if (Leftpai != 0) {
      // Tag 32 is field 4 as a varint. Leftpai 20 is written as 20 14.
      output.WriteRawTag(32);
      output.WriteInt32(Leftpai);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // Must match WriteTo field for field. A present empty Result still costs 2 bytes.
    int size = 0;
    if (result_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Result);
    }
    if (Playerid != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(Playerid);
    }
    if (Pai != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Pai);
    }
    if (Leftpai != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Leftpai);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(FanPaiResponse other) {
    if (other == null) {
      return;
    }
    if (other.result_ != null) {
      // Creates an empty Result before merging into it.
      if (result_ == null) {
        result_ = new global::Result();
      }
      // Nested fields are merged one by one, not replaced.
      Result.MergeFrom(other.Result);
    }
    if (other.Playerid != 0L) {
      Playerid = other.Playerid;
    }
    if (other.Pai != 0) {
      Pai = other.Pai;
    }
    // A Leftpai of 0 in other leaves this message's value unchanged.
    if (other.Leftpai != 0) {
      Leftpai = other.Leftpai;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // The cases mirror WriteTo's tags 10, 16, 24 and 32.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 10: {
          // A Result read here merges into any Result already read.
          if (result_ == null) {
            result_ = new global::Result();
          }
          input.ReadMessage(result_);
          break;
        }
        case 16: {
          Playerid = input.ReadInt64();
          break;
        }
        case 24: {
          Pai = input.ReadInt32();
          break;
        }
        case 32: {
          // Leftpai is read as a varint at field 4.
          Leftpai = input.ReadInt32();
          break;
        }
      }
    }
  }

}

public sealed partial class BalanceAllBO : pb::IMessage<BalanceAllBO> {
  /// <summary>
  /// One shared parser; each parse builds a fresh BalanceAllBO.
  /// </summary>
  private static readonly pb::MessageParser<BalanceAllBO> _parser = new pb::MessageParser<BalanceAllBO>(() => new BalanceAllBO());
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<BalanceAllBO> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 13 in the GameMsg message types.
    get { return global::GameMsgReflection.Descriptor.MessageTypes[13]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public BalanceAllBO() {
    OnConstruction();
  }

  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public BalanceAllBO(BalanceAllBO other) : this() {
    // All eleven fields are value types or immutable strings, so assignment gives an independent
    // copy.
    playerid_ = other.playerid_;
    head_ = other.head_;
    nick_ = other.nick_;
    point_ = other.point_;
    hunum_ = other.hunum_;
    paonum_ = other.paonum_;
    red0Num_ = other.red0Num_;
    red1Num_ = other.red1Num_;
    red10Num_ = other.red10Num_;
    red13Num_ = other.red13Num_;
    zimonum_ = other.zimonum_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public BalanceAllBO Clone() {
    return new BalanceAllBO(this);
  }

  /// <summary>Field number for the "playerid" field.</summary>
  public const int PlayeridFieldNumber = 1;
  /// <summary>
  /// Field 1, a 64-bit varint. This message has no Result field.
  /// </summary>
  private long playerid_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long Playerid {
    get { return playerid_; }
    set {
      playerid_ = value;
    }
  }

  /// <summary>Field number for the "head" field.</summary>
  public const int HeadFieldNumber = 2;
  /// <summary>
  /// Field 2, a length-delimited string. It starts as "" and the setter rejects null.
  /// </summary>
  private string head_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Head {
    get { return head_; }
    set {
      head_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "nick" field.</summary>
  public const int NickFieldNumber = 3;
  /// <summary>
  /// Field 3, a string with the same null rule as Head.
  /// </summary>
  private string nick_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Nick {
    get { return nick_; }
    set {
      nick_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "point" field.</summary>
  public const int PointFieldNumber = 4;
  /// <summary>
  /// Field 4, an int32 varint. A negative Point is allowed and costs 10 bytes on the wire.
  /// </summary>
  private int point_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Point {
    get { return point_; }
    set {
      point_ = value;
    }
  }

  /// <summary>Field number for the "hunum" field.</summary>
  public const int HunumFieldNumber = 5;
  private int hunum_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Hunum {
    get { return hunum_; }
    set {
      hunum_ = value;
    }
  }

  /// <summary>Field number for the "paonum" field.</summary>
  public const int PaonumFieldNumber = 6;
  private int paonum_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Paonum {
    get { return paonum_; }
    set {
      paonum_ = value;
    }
  }

  /// <summary>Field number for the "red0num" field.</summary>
  public const int Red0NumFieldNumber = 7;
  /// <summary>
  /// Fields 5 through 11 are plain int32 counters: 0 is the default and is not written.
  /// </summary>
  private int red0Num_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Red0Num {
    get { return red0Num_; }
    set {
      red0Num_ = value;
    }
  }

  /// <summary>Field number for the "red1num" field.</summary>
  public const int Red1NumFieldNumber = 8;
  private int red1Num_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Red1Num {
    get { return red1Num_; }
    set {
      red1Num_ = value;
    }
  }

  /// <summary>Field number for the "red10num" field.</summary>
  public const int Red10NumFieldNumber = 9;
  private int red10Num_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Red10Num {
    get { return red10Num_; }
    set {
      red10Num_ = value;
    }
  }

  /// <summary>Field number for the "red13num" field.</summary>
  public const int Red13NumFieldNumber = 10;
  private int red13Num_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Red13Num {
    get { return red13Num_; }
    set {
      red13Num_ = value;
    }
  }

  /// <summary>Field number for the "zimonum" field.</summary>
  public const int ZimonumFieldNumber = 11;
  private int zimonum_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Zimonum {
    get { return zimonum_; }
    set {
      zimonum_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as BalanceAllBO);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(BalanceAllBO other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Compares all eleven fields in field order, then the unknown fields.
    if (Playerid != other.Playerid) return false;
    if (Head != other.Head) return false;
    if (Nick != other.Nick) return false;
    if (Point != other.Point) return false;
    if (Hunum != other.Hunum) return false;
    if (Paonum != other.Paonum) return false;
    if (Red0Num != other.Red0Num) return false;
    if (Red1Num != other.Red1Num) return false;
    if (Red10Num != other.Red10Num) return false;
    if (Red13Num != other.Red13Num) return false;
    if (Zimonum != other.Zimonum) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    // Only non-default fields are XORed in, starting from 1.
    if (Playerid != 0L) hash ^= Playerid.GetHashCode();
    if (Head.Length != 0) hash ^= Head.GetHashCode();
    if (Nick.Length != 0) hash ^= Nick.GetHashCode();
    if (Point != 0) hash ^= Point.GetHashCode();
    if (Hunum != 0) hash ^= Hunum.GetHashCode();
    if (Paonum != 0) hash ^= Paonum.GetHashCode();
    if (Red0Num != 0) hash ^= Red0Num.GetHashCode();
    if (Red1Num != 0) hash ^= Red1Num.GetHashCode();
    if (Red10Num != 0) hash ^= Red10Num.GetHashCode();
    if (Red13Num != 0) hash ^= Red13Num.GetHashCode();
    if (Zimonum != 0) hash ^= Zimonum.GetHashCode();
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
    if (Playerid != 0L) {
      // Tag 8 is field 1 as a varint.
      output.WriteRawTag(8);
      output.WriteInt64(Playerid);
    }
    if (Head.Length != 0) {
      // Tag 18 and tag 26 are fields 2 and 3, each a UTF-8 string with a length prefix.
      output.WriteRawTag(18);
      output.WriteString(Head);
    }
    if (Nick.Length != 0) {
      output.WriteRawTag(26);
      output.WriteString(Nick);
    }
    if (Point != 0) {
      // From field 4 on, every tag is field times 8 (32, 40 and so on up to 88), since all these
      // fields are varints.
      output.WriteRawTag(32);
      output.WriteInt32(Point);
    }
    if (Hunum != 0) {
      output.WriteRawTag(40);
      output.WriteInt32(Hunum);
    }
    if (Paonum != 0) {
      output.WriteRawTag(48);
      output.WriteInt32(Paonum);
    }
    if (Red0Num != 0) {
      output.WriteRawTag(56);
      output.WriteInt32(Red0Num);
    }
    if (Red1Num != 0) {
      output.WriteRawTag(64);
      output.WriteInt32(Red1Num);
    }
    if (Red10Num != 0) {
      output.WriteRawTag(72);
      output.WriteInt32(Red10Num);
    }
    if (Red13Num != 0) {
      output.WriteRawTag(80);
      output.WriteInt32(Red13Num);
    }
    if (Zimonum != 0) {
      // Tag 88 is field 11, the last field written before the unknown fields.
      output.WriteRawTag(88);
      output.WriteInt32(Zimonum);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // Adds 1 tag byte and the value size for each non-default field. Point -1 alone costs 11
    // bytes.
    int size = 0;
    if (Playerid != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(Playerid);
    }
    if (Head.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Head);
    }
    if (Nick.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Nick);
    }
    if (Point != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Point);
    }
    if (Hunum != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Hunum);
    }
    if (Paonum != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Paonum);
    }
    if (Red0Num != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Red0Num);
    }
    if (Red1Num != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Red1Num);
    }
    if (Red10Num != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Red10Num);
    }
    if (Red13Num != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Red13Num);
    }
    if (Zimonum != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Zimonum);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(BalanceAllBO other) {
    if (other == null) {
      return;
    }
    // Each field is copied only when it is non-default in other.
    if (other.Playerid != 0L) {
      Playerid = other.Playerid;
    }
    if (other.Head.Length != 0) {
      Head = other.Head;
    }
    if (other.Nick.Length != 0) {
      Nick = other.Nick;
    }
    if (other.Point != 0) {
      Point = other.Point;
    }
    if (other.Hunum != 0) {
      Hunum = other.Hunum;
    }
    if (other.Paonum != 0) {
      Paonum = other.Paonum;
    }
    if (other.Red0Num != 0) {
      Red0Num = other.Red0Num;
    }
    if (other.Red1Num != 0) {
      Red1Num = other.Red1Num;
    }
    if (other.Red10Num != 0) {
      Red10Num = other.Red10Num;
    }
    if (other.Red13Num != 0) {
      Red13Num = other.Red13Num;
    }
    if (other.Zimonum != 0) {
      Zimonum = other.Zimonum;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // The cases mirror WriteTo's tags; any other tag is kept as unknown.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          Playerid = input.ReadInt64();
          break;
        }
        case 18: {
          // Head is read at tag 18 and Nick at tag 26; swapping these would mix up the two
          // strings.
          Head = input.ReadString();
          break;
        }
        case 26: {
          Nick = input.ReadString();
          break;
        }
        case 32: {
          // Point is read at tag 32 as an int32 varint.
          Point = input.ReadInt32();
          break;
        }
        case 40: {
          Hunum = input.ReadInt32();
          break;
        }
        case 48: {
          Paonum = input.ReadInt32();
          break;
        }
        case 56: {
          Red0Num = input.ReadInt32();
          break;
        }
        case 64: {
          Red1Num = input.ReadInt32();
          break;
        }
        case 72: {
          Red10Num = input.ReadInt32();
          break;
        }
        case 80: {
          Red13Num = input.ReadInt32();
          break;
        }
        case 88: {
          // Zimonum is read at tag 88, field 11.
          Zimonum = input.ReadInt32();
          break;
        }
      }
    }
  }

}

public sealed partial class WhoChuPaiResponse : pb::IMessage<WhoChuPaiResponse> {
  /// <summary>
  /// One shared parser; each parse builds a fresh WhoChuPaiResponse.
  /// </summary>
  private static readonly pb::MessageParser<WhoChuPaiResponse> _parser = new pb::MessageParser<WhoChuPaiResponse>(() => new WhoChuPaiResponse());
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<WhoChuPaiResponse> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 14 in the GameMsg message types.
    get { return global::GameMsgReflection.Descriptor.MessageTypes[14]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public WhoChuPaiResponse() {
    OnConstruction();
  }

  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public WhoChuPaiResponse(WhoChuPaiResponse other) : this() {
    // Result is deep-copied; ChuPlayer copies by assignment.
    result_ = other.result_ != null ? other.result_.Clone() : null;
    chuPlayer_ = other.chuPlayer_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public WhoChuPaiResponse Clone() {
    return new WhoChuPaiResponse(this);
  }

  /// <summary>Field number for the "result" field.</summary>
  public const int ResultFieldNumber = 1;
  /// <summary>
  /// Field 1. null means no Result was sent.
  /// </summary>
  private global::Result result_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Result Result {
    get { return result_; }
    set {
      result_ = value;
    }
  }

  /// <summary>Field number for the "chuPlayer" field.</summary>
  public const int ChuPlayerFieldNumber = 2;
  /// <summary>
  /// Field 2, a 64-bit varint. 0 is the default and is not sent.
  /// </summary>
  private long chuPlayer_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long ChuPlayer {
    get { return chuPlayer_; }
    set {
      chuPlayer_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as WhoChuPaiResponse);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(WhoChuPaiResponse other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // A null Result equals only a null Result.
    if (!object.Equals(Result, other.Result)) return false;
    if (ChuPlayer != other.ChuPlayer) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    // Result is hashed when present, ChuPlayer when it is non-zero.
    if (result_ != null) hash ^= Result.GetHashCode();
    if (ChuPlayer != 0L) hash ^= ChuPlayer.GetHashCode();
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
    if (result_ != null) {
      // Tag 10, the nested Result with its length prefix.
      output.WriteRawTag(10);
      output.WriteMessage(Result);
    }
    if (ChuPlayer != 0L) {
      // Tag 16 is field 2 as a 64-bit varint.
      output.WriteRawTag(16);
      output.WriteInt64(ChuPlayer);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // Counts the same fields WriteTo writes.
    int size = 0;
    if (result_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Result);
    }
    if (ChuPlayer != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(ChuPlayer);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(WhoChuPaiResponse other) {
    if (other == null) {
      return;
    }
    if (other.result_ != null) {
      // Creates an empty Result so the merge has a target.
      if (result_ == null) {
        result_ = new global::Result();
      }
      // A nested merge: only Result's non-default fields are copied.
      Result.MergeFrom(other.Result);
    }
    if (other.ChuPlayer != 0L) {
      ChuPlayer = other.ChuPlayer;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // Reads until the end of the body; unknown tags are kept.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 10: {
          // A Result read here merges into any Result already present.
          if (result_ == null) {
            result_ = new global::Result();
          }
          input.ReadMessage(result_);
          break;
        }
        case 16: {
          // ChuPlayer is read as a 64-bit varint.
          ChuPlayer = input.ReadInt64();
          break;
        }
      }
    }
  }

}

public sealed partial class WhoFanPaiResponse : pb::IMessage<WhoFanPaiResponse> {
  /// <summary>
  /// One shared parser; each parse builds a fresh WhoFanPaiResponse.
  /// </summary>
  private static readonly pb::MessageParser<WhoFanPaiResponse> _parser = new pb::MessageParser<WhoFanPaiResponse>(() => new WhoFanPaiResponse());
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<WhoFanPaiResponse> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 15 in the GameMsg message types.
    get { return global::GameMsgReflection.Descriptor.MessageTypes[15]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public WhoFanPaiResponse() {
    OnConstruction();
  }

  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public WhoFanPaiResponse(WhoFanPaiResponse other) : this() {
    // Result is deep-copied; FanPlayer copies by assignment.
    result_ = other.result_ != null ? other.result_.Clone() : null;
    fanPlayer_ = other.fanPlayer_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public WhoFanPaiResponse Clone() {
    return new WhoFanPaiResponse(this);
  }

  /// <summary>Field number for the "result" field.</summary>
  public const int ResultFieldNumber = 1;
  /// <summary>
  /// Field 1. null means no Result was sent.
  /// </summary>
  private global::Result result_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Result Result {
    get { return result_; }
    set {
      result_ = value;
    }
  }

  /// <summary>Field number for the "fanPlayer" field.</summary>
  public const int FanPlayerFieldNumber = 2;
  /// <summary>
  /// Field 2, a 64-bit varint.
  /// </summary>
  private long fanPlayer_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long FanPlayer {
    get { return fanPlayer_; }
    set {
      fanPlayer_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as WhoFanPaiResponse);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(WhoFanPaiResponse other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Compares Result through object.Equals, then FanPlayer.
    if (!object.Equals(Result, other.Result)) return false;
    if (FanPlayer != other.FanPlayer) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    // Hashes only the fields that are present or non-zero.
    if (result_ != null) hash ^= Result.GetHashCode();
    if (FanPlayer != 0L) hash ^= FanPlayer.GetHashCode();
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
    if (result_ != null) {
      // Tag 10, the nested Result.
      output.WriteRawTag(10);
      output.WriteMessage(Result);
    }
    if (FanPlayer != 0L) {
      // Tag 16 is field 2. FanPlayer 1 is written as 10 01.
      output.WriteRawTag(16);
      output.WriteInt64(FanPlayer);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // Must agree with WriteTo byte for byte.
    int size = 0;
    if (result_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Result);
    }
    if (FanPlayer != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(FanPlayer);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(WhoFanPaiResponse other) {
    if (other == null) {
      return;
    }
    if (other.result_ != null) {
      // Creates an empty Result before the nested merge.
      if (result_ == null) {
        result_ = new global::Result();
      }
      Result.MergeFrom(other.Result);
    }
    // A FanPlayer of 0 in other does not overwrite this message's value.
    if (other.FanPlayer != 0L) {
      FanPlayer = other.FanPlayer;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // The cases mirror WriteTo's tags 10 and 16.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 10: {
          // A repeated Result tag merges into the one already read.
          if (result_ == null) {
            result_ = new global::Result();
          }
          input.ReadMessage(result_);
          break;
        }
        case 16: {
          // FanPlayer is read as a 64-bit varint.
          FanPlayer = input.ReadInt64();
          break;
        }
      }
    }
  }

}

public sealed partial class ChiOne : pb::IMessage<ChiOne> {
  /// <summary>
  /// One shared parser; each parse builds a fresh ChiOne.
  /// </summary>
  private static readonly pb::MessageParser<ChiOne> _parser = new pb::MessageParser<ChiOne>(() => new ChiOne());
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ChiOne> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 16 in the GameMsg message types.
    get { return global::GameMsgReflection.Descriptor.MessageTypes[16]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ChiOne() {
    OnConstruction();
  }

  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ChiOne(ChiOne other) : this() {
    // Index and Parentindex copy by assignment; Pais is cloned, so the lists are independent.
    index_ = other.index_;
    parentindex_ = other.parentindex_;
    pais_ = other.pais_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ChiOne Clone() {
    return new ChiOne(this);
  }

  /// <summary>Field number for the "index" field.</summary>
  public const int IndexFieldNumber = 1;
  /// <summary>
  /// Field 1, a varint. 0 is the default and is not written.
  /// </summary>
  private int index_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Index {
    get { return index_; }
    set {
      index_ = value;
    }
  }

  /// <summary>Field number for the "parentindex" field.</summary>
  public const int ParentindexFieldNumber = 2;
  /// <summary>
  /// Field 2, a varint.
  /// </summary>
  private int parentindex_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Parentindex {
    get { return parentindex_; }
    set {
      parentindex_ = value;
    }
  }

  /// <summary>Field number for the "pais" field.</summary>
  public const int PaisFieldNumber = 3;
  /// <summary>
  /// Packed codec for field 3 under tag 26, the same layout as FaPaiResponse's Pais.
  /// </summary>
  private static readonly pb::FieldCodec<int> _repeated_pais_codec
      = pb::FieldCodec.ForInt32(26);
  /// <summary>
  /// Read-only and never null; callers change its contents, not the reference.
  /// </summary>
  private readonly pbc::RepeatedField<int> pais_ = new pbc::RepeatedField<int>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<int> Pais {
    get { return pais_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as ChiOne);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(ChiOne other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Index != other.Index) return false;
    if (Parentindex != other.Parentindex) return false;
    // The lists must hold the same values in the same order.
    if(!pais_.Equals(other.pais_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    if (Index != 0) hash ^= Index.GetHashCode();
    if (Parentindex != 0) hash ^= Parentindex.GetHashCode();
    // The list's hash is always mixed in, even when the list is empty.
    hash ^= pais_.GetHashCode();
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
    if (Index != 0) {
      // Tag 8 is field 1 as a varint.
      output.WriteRawTag(8);
      output.WriteInt32(Index);
    }
    if (Parentindex != 0) {
      // Tag 16 is field 2 as a varint.
      output.WriteRawTag(16);
      output.WriteInt32(Parentindex);
    }
    // Packed: Pais [1, 2, 3] is written as 1A 03 01 02 03. An empty list writes nothing.
    pais_.WriteTo(output, _repeated_pais_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // Counts the two varints when non-zero, plus the packed list, whose size is 0 when empty.
    int size = 0;
    if (Index != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Index);
    }
    if (Parentindex != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Parentindex);
    }
    size += pais_.CalculateSize(_repeated_pais_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(ChiOne other) {
    if (other == null) {
      return;
    }
    // Non-default numbers overwrite this message's values.
    if (other.Index != 0) {
      Index = other.Index;
    }
    if (other.Parentindex != 0) {
      Parentindex = other.Parentindex;
    }
    // other's values are appended after this message's own.
    pais_.Add(other.pais_);
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // Reads until ReadTag returns 0; unknown tags are kept.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          Index = input.ReadInt32();
          break;
        }
        case 16: {
          Parentindex = input.ReadInt32();
          break;
        }
        case 26:
        // Both the packed form (26) and single values (24) are accepted and appended to Pais in
        // the order read.
        case 24: {
          pais_.AddEntriesFrom(input, _repeated_pais_codec);
          break;
        }
      }
    }
  }

}

#endregion


#endregion Designer generated code
