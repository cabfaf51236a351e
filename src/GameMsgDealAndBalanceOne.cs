/*
 * Three message classes, DealPaiRequest, DealPaiResponse and BalanceOneResponse, each turn
 * themselves into the protocol buffer wire format and back using Google.Protobuf. In each class,
 * values sit in private backing fields. WriteTo and CalculateSize visit the same fields in
 * field-number order: they emit a scalar only when it differs from its default and emit every
 * entry of each repeated field. MergeFrom(CodedInputStream) reads tags until ReadTag returns 0 and
 * switches on the raw tag value. Clone goes through the copy constructor, and MergeFrom(other)
 * overwrites scalars only with non-default source values while appending repeated entries.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages
/// <summary>
/// Message carrying a player id, a room id string, a command number and a list of ints in chipais.
/// It is read through Parser and written through WriteTo.
/// </summary>
public sealed class DealPaiRequest : pb::IMessage<DealPaiRequest> {
  /// <summary>
  /// The parser calls this factory to get an empty instance for each parse and then fills it
  /// through MergeFrom(CodedInputStream).
  /// </summary>
  private static readonly pb::MessageParser<DealPaiRequest> _parser = new pb::MessageParser<DealPaiRequest>(() => new DealPaiRequest());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<DealPaiRequest> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Returns the entry at a fixed position in GameMsgReflection.Descriptor.MessageTypes, so
    // reflection and JSON formatting depend on that position naming this message.
    get { return global::GameMsgReflection.Descriptor.MessageTypes[7]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public DealPaiRequest() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public DealPaiRequest(DealPaiRequest other) : this() {
    // Scalars and the immutable roomid string are copied directly. The repeated list is cloned so
    // that adding to or clearing the copy's list leaves this instance's list unchanged.
    playerid_ = other.playerid_;
    roomid_ = other.roomid_;
    cmdtype_ = other.cmdtype_;
    chipais_ = other.chipais_.Clone();
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public DealPaiRequest Clone() {
    return new DealPaiRequest(this);
  }

  /// <summary>Field number for the "playerid" field.</summary>
  public const int PlayeridFieldNumber = 1;
  /// <summary>
  /// Zero is the default, so a Playerid of 0 is never written to the wire and reads back as 0.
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
  /// Starts as "" rather than null, which lets WriteTo, CalculateSize and GetHashCode call
  /// Roomid.Length without a null check. The setter keeps that rule by throwing on null through
  /// CheckNotNull.
  /// </summary>
  private string roomid_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Roomid {
    get { return roomid_; }
    set {
      roomid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "cmdtype" field.</summary>
  public const int CmdtypeFieldNumber = 3;
  private int cmdtype_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Cmdtype {
    get { return cmdtype_; }
    set {
      cmdtype_ = value;
    }
  }

  /// <summary>Field number for the "chipais" field.</summary>
  public const int ChipaisFieldNumber = 4;
  /// <summary>
  /// Tag 34 is (4 &lt;&lt; 3) | 2: field 4 with the length-delimited wire type. All ints in the
  /// list are therefore written as one packed block.
  /// </summary>
  private static readonly pb::FieldCodec<int> _repeated_chipais_codec
      = pb::FieldCodec.ForInt32(34);
  /// <summary>
  /// Readonly and exposed without a setter, so callers change the list in place with Add, Clear or
  /// indexing and can never replace it or set it to null.
  /// </summary>
  private readonly pbc::RepeatedField<int> chipais_ = new pbc::RepeatedField<int>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<int> Chipais {
    get { return chipais_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as DealPaiRequest);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(DealPaiRequest other) {
    // A null argument, or one that is not a DealPaiRequest after the object overload's "as" cast,
    // compares unequal.
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Playerid != other.Playerid) return false;
    // Strings are compared by value with ==, so two separately read instances holding the same
    // room id are equal here.
    if (Roomid != other.Roomid) return false;
    if (Cmdtype != other.Cmdtype) return false;
    // RepeatedField equality compares length and then each element in order, so [1,2] and [2,1]
    // are unequal.
    if(!chipais_.Equals(other.chipais_)) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Starts at 1 and XORs in the hash of each non-default scalar. Skipping defaults keeps the
    // hash consistent with Equals, since an unset field and one holding 0 or "" compare equal.
    int hash = 1;
    if (Playerid != 0L) hash ^= Playerid.GetHashCode();
    if (Roomid.Length != 0) hash ^= Roomid.GetHashCode();
    if (Cmdtype != 0) hash ^= Cmdtype.GetHashCode();
    hash ^= chipais_.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    // Produces a JSON rendering meant for logs and debugging, not for round-tripping over the
    // wire.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Tag 8 is field 1 with varint wire type. For example, Playerid 5 writes bytes 0x08 0x05.
    if (Playerid != 0L) {
      output.WriteRawTag(8);
      output.WriteInt64(Playerid);
    }
    if (Roomid.Length != 0) {
      // Tag 18 is field 2, length-delimited: the tag, then the UTF-8 byte length, then the bytes.
      output.WriteRawTag(18);
      output.WriteString(Roomid);
    }
    if (Cmdtype != 0) {
      // Tag 24 is field 3 as a varint. A negative Cmdtype is written as a ten-byte varint because
      // int32 is sign-extended.
      output.WriteRawTag(24);
      output.WriteInt32(Cmdtype);
    }
    // Writes nothing for an empty list. For chipais [1,2] it writes tag 34, a length of 2, then
    // the bytes 1 and 2.
    chipais_.WriteTo(output, _repeated_chipais_codec);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // Must produce exactly the byte count WriteTo emits. Each "1 +" is the one-byte tag, which
    // suffices because every field number here is below 16. For example, Playerid 300 adds 1 + 2 =
    // 3 bytes.
    int size = 0;
    if (Playerid != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(Playerid);
    }
    if (Roomid.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Roomid);
    }
    if (Cmdtype != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Cmdtype);
    }
    size += chipais_.CalculateSize(_repeated_chipais_codec);
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(DealPaiRequest other) {
    // Merging from null leaves this instance unchanged instead of throwing.
    if (other == null) {
      return;
    }
    // A zero or empty source value cannot clear a set value here, because defaults are
    // indistinguishable from absent fields.
    if (other.Playerid != 0L) {
      Playerid = other.Playerid;
    }
    if (other.Roomid.Length != 0) {
      Roomid = other.Roomid;
    }
    if (other.Cmdtype != 0) {
      Cmdtype = other.Cmdtype;
    }
    // Appends rather than replaces: merging a source list [1] into a current list [2] leaves
    // [2,1].
    chipais_.Add(other.chipais_);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input or at the end of the current nested message limit,
    // which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Tags of unknown fields are skipped and their data discarded, because this class keeps
          // no store for unknown fields. Re-serializing therefore drops them.
          input.SkipLastField();
          break;
        case 8: {
          // If a scalar tag occurs more than once in the input, each read overwrites the last, so
          // the final occurrence wins.
          Playerid = input.ReadInt64();
          break;
        }
        case 18: {
          Roomid = input.ReadString();
          break;
        }
        case 24: {
          Cmdtype = input.ReadInt32();
          break;
        }
        // Both forms of field 4 are accepted: 34 for a packed block and 32 for a single unpacked
        // varint. AddEntriesFrom decides by the tag and appends entries to any already present.
        case 34:
        case 32: {
          chipais_.AddEntriesFrom(input, _repeated_chipais_codec);
          break;
        }
      }
    }
  }

}

/// <summary>
/// Message returned with a Result, player id, command number, several int fields, two further long
/// ids and a list of ChiOne messages.
/// </summary>
public sealed class DealPaiResponse : pb::IMessage<DealPaiResponse> {
  private static readonly pb::MessageParser<DealPaiResponse> _parser = new pb::MessageParser<DealPaiResponse>(() => new DealPaiResponse());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<DealPaiResponse> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Reads the next fixed position of the shared descriptor list after DealPaiRequest's.
    get { return global::GameMsgReflection.Descriptor.MessageTypes[8]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public DealPaiResponse() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public DealPaiResponse(DealPaiResponse other) : this() {
    // Result is cloned when present, so the copy never shares it with the source. A null source
    // Result stays null.
    Result = other.result_ != null ? other.Result.Clone() : null;
    playerid_ = other.playerid_;
    cmdtype_ = other.cmdtype_;
    pai_ = other.pai_;
    hunum_ = other.hunum_;
    showhunum_ = other.showhunum_;
    fanPaoPlayer_ = other.fanPaoPlayer_;
    chipais_ = other.chipais_.Clone();
    fanHuPlayer_ = other.fanHuPlayer_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public DealPaiResponse Clone() {
    return new DealPaiResponse(this);
  }

  /// <summary>Field number for the "result" field.</summary>
  public const int ResultFieldNumber = 1;
  /// <summary>
  /// Null means the field is absent. Unlike Roomid, the setter accepts null, which clears the
  /// field.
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
  private long playerid_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long Playerid {
    get { return playerid_; }
    set {
      playerid_ = value;
    }
  }

  /// <summary>Field number for the "cmdtype" field.</summary>
  public const int CmdtypeFieldNumber = 3;
  private int cmdtype_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Cmdtype {
    get { return cmdtype_; }
    set {
      cmdtype_ = value;
    }
  }

  /// <summary>Field number for the "pai" field.</summary>
  public const int PaiFieldNumber = 4;
  private int pai_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Pai {
    get { return pai_; }
    set {
      pai_ = value;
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

  /// <summary>Field number for the "showhunum" field.</summary>
  public const int ShowhunumFieldNumber = 6;
  private int showhunum_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Showhunum {
    get { return showhunum_; }
    set {
      showhunum_ = value;
    }
  }

  /// <summary>Field number for the "fanPaoPlayer" field.</summary>
  public const int FanPaoPlayerFieldNumber = 7;
  private long fanPaoPlayer_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long FanPaoPlayer {
    get { return fanPaoPlayer_; }
    set {
      fanPaoPlayer_ = value;
    }
  }

  /// <summary>Field number for the "chipais" field.</summary>
  public const int ChipaisFieldNumber = 8;
  /// <summary>
  /// Tag 66 is field 8, length-delimited. Message elements are never packed, so each ChiOne is
  /// written as its own tag, length and body.
  /// </summary>
  private static readonly pb::FieldCodec<global::ChiOne> _repeated_chipais_codec
      = pb::FieldCodec.ForMessage(66, global::ChiOne.Parser);
  private readonly pbc::RepeatedField<global::ChiOne> chipais_ = new pbc::RepeatedField<global::ChiOne>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::ChiOne> Chipais {
    get { return chipais_; }
  }

  /// <summary>Field number for the "fanHuPlayer" field.</summary>
  public const int FanHuPlayerFieldNumber = 9;
  private long fanHuPlayer_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long FanHuPlayer {
    get { return fanHuPlayer_; }
    set {
      fanHuPlayer_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as DealPaiResponse);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(DealPaiResponse other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // object.Equals treats two nulls as equal and a null against a non-null Result as unequal
    // before it calls Result's own Equals.
    if (!object.Equals(Result, other.Result)) return false;
    if (Playerid != other.Playerid) return false;
    if (Cmdtype != other.Cmdtype) return false;
    if (Pai != other.Pai) return false;
    if (Hunum != other.Hunum) return false;
    if (Showhunum != other.Showhunum) return false;
    if (FanPaoPlayer != other.FanPaoPlayer) return false;
    if(!chipais_.Equals(other.chipais_)) return false;
    if (FanHuPlayer != other.FanHuPlayer) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    // Result is hashed only when present, matching how Equals treats a null Result.
    if (result_ != null) hash ^= Result.GetHashCode();
    if (Playerid != 0L) hash ^= Playerid.GetHashCode();
    if (Cmdtype != 0) hash ^= Cmdtype.GetHashCode();
    if (Pai != 0) hash ^= Pai.GetHashCode();
    if (Hunum != 0) hash ^= Hunum.GetHashCode();
    if (Showhunum != 0) hash ^= Showhunum.GetHashCode();
    if (FanPaoPlayer != 0L) hash ^= FanPaoPlayer.GetHashCode();
    // The list hash is always mixed in, because an empty RepeatedField still has a stable hash.
    hash ^= chipais_.GetHashCode();
    if (FanHuPlayer != 0L) hash ^= FanHuPlayer.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Tag 10 is field 1, length-delimited. WriteMessage writes the nested message's size before
    // its bytes.
    if (result_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(Result);
    }
    if (Playerid != 0L) {
      // Playerid uses tag 16 here (field 2) where the request used tag 8, so the two messages'
      // bytes are not interchangeable.
      output.WriteRawTag(16);
      output.WriteInt64(Playerid);
    }
    if (Cmdtype != 0) {
      output.WriteRawTag(24);
      output.WriteInt32(Cmdtype);
    }
    if (Pai != 0) {
      output.WriteRawTag(32);
      output.WriteInt32(Pai);
    }
    if (Hunum != 0) {
      output.WriteRawTag(40);
      output.WriteInt32(Hunum);
    }
    if (Showhunum != 0) {
      output.WriteRawTag(48);
      output.WriteInt32(Showhunum);
    }
    if (FanPaoPlayer != 0L) {
      output.WriteRawTag(56);
      output.WriteInt64(FanPaoPlayer);
    }
    // Chipais is written between FanPaoPlayer (field 7) and FanHuPlayer (field 9) to keep
    // ascending field order. CalculateSize and the read switch follow the same order.
    chipais_.WriteTo(output, _repeated_chipais_codec);
    if (FanHuPlayer != 0L) {
      // Tag 72 is field 9 with varint wire type.
      output.WriteRawTag(72);
      output.WriteInt64(FanHuPlayer);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (result_ != null) {
      // ComputeMessageSize already counts the length prefix, so only the one-byte tag is added.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Result);
    }
    if (Playerid != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(Playerid);
    }
    if (Cmdtype != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Cmdtype);
    }
    if (Pai != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Pai);
    }
    if (Hunum != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Hunum);
    }
    if (Showhunum != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Showhunum);
    }
    if (FanPaoPlayer != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(FanPaoPlayer);
    }
    size += chipais_.CalculateSize(_repeated_chipais_codec);
    if (FanHuPlayer != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(FanHuPlayer);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(DealPaiResponse other) {
    if (other == null) {
      return;
    }
    // A present source Result is merged field by field into this one rather than replacing it. An
    // empty Result is created first when none exists.
    if (other.result_ != null) {
      if (result_ == null) {
        result_ = new global::Result();
      }
      Result.MergeFrom(other.Result);
    }
    if (other.Playerid != 0L) {
      Playerid = other.Playerid;
    }
    if (other.Cmdtype != 0) {
      Cmdtype = other.Cmdtype;
    }
    if (other.Pai != 0) {
      Pai = other.Pai;
    }
    if (other.Hunum != 0) {
      Hunum = other.Hunum;
    }
    if (other.Showhunum != 0) {
      Showhunum = other.Showhunum;
    }
    if (other.FanPaoPlayer != 0L) {
      FanPaoPlayer = other.FanPaoPlayer;
    }
    // Source ChiOne entries are appended after existing ones. Whether they are shared or copied
    // depends on RepeatedField.Add.
    chipais_.Add(other.chipais_);
    if (other.FanHuPlayer != 0L) {
      FanHuPlayer = other.FanHuPlayer;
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
        case 10: {
          // ReadMessage merges into an existing result_, so two occurrences of field 1 in the
          // stream combine rather than the second replacing the first.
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
          Cmdtype = input.ReadInt32();
          break;
        }
        case 32: {
          Pai = input.ReadInt32();
          break;
        }
        case 40: {
          Hunum = input.ReadInt32();
          break;
        }
        case 48: {
          Showhunum = input.ReadInt32();
          break;
        }
        case 56: {
          FanPaoPlayer = input.ReadInt64();
          break;
        }
        // Only 66 is accepted for chipais, because message lists have no packed varint form. A
        // varint under field 8 falls to the default case and is skipped.
        case 66: {
          chipais_.AddEntriesFrom(input, _repeated_chipais_codec);
          break;
        }
        case 72: {
          FanHuPlayer = input.ReadInt64();
          break;
        }
      }
    }
  }

}

/// <summary>
/// Message holding a Result, three long player ids, two int fields, a BalanceOneBO list, a packed
/// int list in leftpais, an int dou and a BalancePaiOne list.
/// </summary>
public sealed class BalanceOneResponse : pb::IMessage<BalanceOneResponse> {
  private static readonly pb::MessageParser<BalanceOneResponse> _parser = new pb::MessageParser<BalanceOneResponse>(() => new BalanceOneResponse());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<BalanceOneResponse> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Takes the next fixed position in GameMsgReflection.Descriptor.MessageTypes after
    // DealPaiResponse's.
    get { return global::GameMsgReflection.Descriptor.MessageTypes[9]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public BalanceOneResponse() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public BalanceOneResponse(BalanceOneResponse other) : this() {
    // Result is cloned when present. The three lists are cloned so that later edits to the copy's
    // lists do not reach this instance.
    Result = other.result_ != null ? other.Result.Clone() : null;
    zhuangplayid_ = other.zhuangplayid_;
    huplayid_ = other.huplayid_;
    paoplayid_ = other.paoplayid_;
    rednum_ = other.rednum_;
    hupai_ = other.hupai_;
    balans_ = other.balans_.Clone();
    leftpais_ = other.leftpais_.Clone();
    dou_ = other.dou_;
    handpais_ = other.handpais_.Clone();
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public BalanceOneResponse Clone() {
    return new BalanceOneResponse(this);
  }

  /// <summary>Field number for the "result" field.</summary>
  public const int ResultFieldNumber = 1;
  private global::Result result_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Result Result {
    get { return result_; }
    set {
      result_ = value;
    }
  }

  /// <summary>Field number for the "zhuangplayid" field.</summary>
  public const int ZhuangplayidFieldNumber = 2;
  private long zhuangplayid_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long Zhuangplayid {
    get { return zhuangplayid_; }
    set {
      zhuangplayid_ = value;
    }
  }

  /// <summary>Field number for the "huplayid" field.</summary>
  public const int HuplayidFieldNumber = 3;
  private long huplayid_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long Huplayid {
    get { return huplayid_; }
    set {
      huplayid_ = value;
    }
  }

  /// <summary>Field number for the "paoplayid" field.</summary>
  public const int PaoplayidFieldNumber = 4;
  private long paoplayid_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long Paoplayid {
    get { return paoplayid_; }
    set {
      paoplayid_ = value;
    }
  }

  /// <summary>Field number for the "rednum" field.</summary>
  public const int RednumFieldNumber = 5;
  private int rednum_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Rednum {
    get { return rednum_; }
    set {
      rednum_ = value;
    }
  }

  /// <summary>Field number for the "hupai" field.</summary>
  public const int HupaiFieldNumber = 6;
  private int hupai_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Hupai {
    get { return hupai_; }
    set {
      hupai_ = value;
    }
  }

  /// <summary>Field number for the "balans" field.</summary>
  public const int BalansFieldNumber = 7;
  /// <summary>
  /// Tag 58 is field 7, length-delimited. Each BalanceOneBO entry is written with its own tag and
  /// length.
  /// </summary>
  private static readonly pb::FieldCodec<global::BalanceOneBO> _repeated_balans_codec
      = pb::FieldCodec.ForMessage(58, global::BalanceOneBO.Parser);
  private readonly pbc::RepeatedField<global::BalanceOneBO> balans_ = new pbc::RepeatedField<global::BalanceOneBO>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::BalanceOneBO> Balans {
    get { return balans_; }
  }

  /// <summary>Field number for the "leftpais" field.</summary>
  public const int LeftpaisFieldNumber = 8;
  /// <summary>
  /// Tag 66 here is field 8 with the length-delimited type, used for a packed int list. It has the
  /// same value as DealPaiResponse's chipais tag, which is harmless because each message reads only
  /// its own tags.
  /// </summary>
  private static readonly pb::FieldCodec<int> _repeated_leftpais_codec
      = pb::FieldCodec.ForInt32(66);
  private readonly pbc::RepeatedField<int> leftpais_ = new pbc::RepeatedField<int>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<int> Leftpais {
    get { return leftpais_; }
  }

  /// <summary>Field number for the "dou" field.</summary>
  public const int DouFieldNumber = 9;
  private int dou_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Dou {
    get { return dou_; }
    set {
      dou_ = value;
    }
  }

  /// <summary>Field number for the "handpais" field.</summary>
  public const int HandpaisFieldNumber = 10;
  /// <summary>
  /// Tag 82 is field 10, length-delimited, one entry per BalancePaiOne message.
  /// </summary>
  private static readonly pb::FieldCodec<global::BalancePaiOne> _repeated_handpais_codec
      = pb::FieldCodec.ForMessage(82, global::BalancePaiOne.Parser);
  private readonly pbc::RepeatedField<global::BalancePaiOne> handpais_ = new pbc::RepeatedField<global::BalancePaiOne>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::BalancePaiOne> Handpais {
    get { return handpais_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as BalanceOneResponse);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(BalanceOneResponse other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Fields are compared in declaration order and the method returns at the first difference. The
    // lists compare element by element in order.
    if (!object.Equals(Result, other.Result)) return false;
    if (Zhuangplayid != other.Zhuangplayid) return false;
    if (Huplayid != other.Huplayid) return false;
    if (Paoplayid != other.Paoplayid) return false;
    if (Rednum != other.Rednum) return false;
    if (Hupai != other.Hupai) return false;
    if(!balans_.Equals(other.balans_)) return false;
    if(!leftpais_.Equals(other.leftpais_)) return false;
    if (Dou != other.Dou) return false;
    if(!handpais_.Equals(other.handpais_)) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    // As in the other messages, only non-default scalars and the always-present lists feed the
    // XOR, so an unset field and a default one hash the same.
    if (result_ != null) hash ^= Result.GetHashCode();
    if (Zhuangplayid != 0L) hash ^= Zhuangplayid.GetHashCode();
    if (Huplayid != 0L) hash ^= Huplayid.GetHashCode();
    if (Paoplayid != 0L) hash ^= Paoplayid.GetHashCode();
    if (Rednum != 0) hash ^= Rednum.GetHashCode();
    if (Hupai != 0) hash ^= Hupai.GetHashCode();
    hash ^= balans_.GetHashCode();
    hash ^= leftpais_.GetHashCode();
    if (Dou != 0) hash ^= Dou.GetHashCode();
    hash ^= handpais_.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (result_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(Result);
    }
    if (Zhuangplayid != 0L) {
      output.WriteRawTag(16);
      output.WriteInt64(Zhuangplayid);
    }
    if (Huplayid != 0L) {
      output.WriteRawTag(24);
      output.WriteInt64(Huplayid);
    }
    if (Paoplayid != 0L) {
      output.WriteRawTag(32);
      output.WriteInt64(Paoplayid);
    }
    if (Rednum != 0) {
      output.WriteRawTag(40);
      output.WriteInt32(Rednum);
    }
    if (Hupai != 0) {
      output.WriteRawTag(48);
      output.WriteInt32(Hupai);
    }
    // The lists are written in field order around Dou: balans (7), leftpais (8), then Dou (9),
    // then handpais (10).
    balans_.WriteTo(output, _repeated_balans_codec);
    leftpais_.WriteTo(output, _repeated_leftpais_codec);
    if (Dou != 0) {
      // Tag 72 is field 9 with varint wire type. A Dou of 0 produces no bytes.
      output.WriteRawTag(72);
      output.WriteInt32(Dou);
    }
    handpais_.WriteTo(output, _repeated_handpais_codec);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (result_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Result);
    }
    if (Zhuangplayid != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(Zhuangplayid);
    }
    if (Huplayid != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(Huplayid);
    }
    if (Paoplayid != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(Paoplayid);
    }
    if (Rednum != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Rednum);
    }
    if (Hupai != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Hupai);
    }
    // An empty list adds 0 bytes. A non-empty packed leftpais adds one tag byte, a length varint
    // and the varint size of each value.
    size += balans_.CalculateSize(_repeated_balans_codec);
    size += leftpais_.CalculateSize(_repeated_leftpais_codec);
    if (Dou != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Dou);
    }
    size += handpais_.CalculateSize(_repeated_handpais_codec);
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(BalanceOneResponse other) {
    if (other == null) {
      return;
    }
    // Result merges recursively, while scalar fields below take the source value only when it is
    // non-zero.
    if (other.result_ != null) {
      if (result_ == null) {
        result_ = new global::Result();
      }
      Result.MergeFrom(other.Result);
    }
    if (other.Zhuangplayid != 0L) {
      Zhuangplayid = other.Zhuangplayid;
    }
    if (other.Huplayid != 0L) {
      Huplayid = other.Huplayid;
    }
    if (other.Paoplayid != 0L) {
      Paoplayid = other.Paoplayid;
    }
    if (other.Rednum != 0) {
      Rednum = other.Rednum;
    }
    if (other.Hupai != 0) {
      Hupai = other.Hupai;
    }
    // All three lists append the source entries after the existing ones. Merging an instance into
    // itself would double each list.
    balans_.Add(other.balans_);
    leftpais_.Add(other.leftpais_);
    if (other.Dou != 0) {
      Dou = other.Dou;
    }
    handpais_.Add(other.handpais_);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        // An existing result_ is reused, so repeated field 1 data merges into it.
        case 10: {
          if (result_ == null) {
            result_ = new global::Result();
          }
          input.ReadMessage(result_);
          break;
        }
        case 16: {
          Zhuangplayid = input.ReadInt64();
          break;
        }
        case 24: {
          Huplayid = input.ReadInt64();
          break;
        }
        case 32: {
          Paoplayid = input.ReadInt64();
          break;
        }
        case 40: {
          Rednum = input.ReadInt32();
          break;
        }
        case 48: {
          Hupai = input.ReadInt32();
          break;
        }
        // Each occurrence of tag 58 parses one BalanceOneBO and appends it.
        case 58: {
          balans_.AddEntriesFrom(input, _repeated_balans_codec);
          break;
        }
        // Both the packed tag 66 and the unpacked tag 64 (field 8, varint) append to leftpais, so
        // data written in either encoding is read back.
        case 66:
        case 64: {
          leftpais_.AddEntriesFrom(input, _repeated_leftpais_codec);
          break;
        }
        case 72: {
          Dou = input.ReadInt32();
          break;
        }
        // Each occurrence of tag 82 parses one BalancePaiOne and appends it. Other tags, including
        // a varint under field 10, go to SkipLastField.
        case 82: {
          handpais_.AddEntriesFrom(input, _repeated_handpais_codec);
          break;
        }
      }
    }
  }

}

#endregion


#endregion Designer generated code
