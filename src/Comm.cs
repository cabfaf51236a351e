/*
 * Declares the two messages of comm.proto, Result and PlayerInfo, together with the reflection
 * class that builds the descriptor they share. CommReflection's static constructor turns the
 * embedded descriptor bytes into a FileDescriptor once and registers both CLR types with their
 * parsers and property names. Each message's Descriptor property then reads its own entry from
 * that descriptor by index. Both messages follow proto3 rules: numbers default to 0 and strings to
 * "", and a default value is never written, never hashed and never copied by merge. Parsing goes
 * through the static Parser, which creates an instance and fills it with
 * MergeFrom(CodedInputStream).
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
public static partial class CommReflection {

  #region Descriptor
  /// <summary>File descriptor for comm.proto</summary>
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  /// <summary>
  /// Assigned once, in the static constructor. The runtime runs that constructor before the
  /// Descriptor getter is first used, so callers never see null here.
  /// </summary>
  private static pbr::FileDescriptor descriptor;

  /// <summary>
  /// The Base64 text is concatenated and decoded into the serialized descriptor of comm.proto.
  /// FromGeneratedCode then builds the FileDescriptor from it. Result and PlayerInfo read
  /// MessageTypes[0] and MessageTypes[1], so the two type entries below have to keep that order.
  /// </summary>
  static CommReflection() {
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "Cgpjb21tLnByb3RvIiMKBlJlc3VsdBIMCgRjb2RlGAEgASgFEgsKA21zZxgC",
          "IAEoCSK4AQoKUGxheWVySW5mbxIQCghwbGF5ZXJpZBgBIAEoAxIMCgRzZWF0",
          "GAIgASgFEg8KB2lzYmxhbmsYAyABKAUSEAoIbmlja25hbWUYBCABKAkSDgoG",
          "Z2VuZGVyGAUgASgFEg0KBXJlYWR5GAYgASgFEg0KBW9mZm9uGAcgASgFEhAK",
          "CGFsbHBvaW50GAggASgFEg0KBW5vd2h1GAkgASgFEgwKBGhlYWQYCiABKAkS",
          "CgoCaXAYCyABKAlCGAoWY29tLnd1ZmIucG9jay5wcm90b2J1ZmIGcHJvdG8z"));
    // The empty array means comm.proto imports no other descriptor. Each string array lists the C#
    // property names in field-number order; the library uses them to bind descriptor fields to
    // properties, for example when ToString formats a message as JSON.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { },
        new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::Result), global::Result.Parser, new[]{ "Code", "Msg" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::PlayerInfo), global::PlayerInfo.Parser, new[]{ "Playerid", "Seat", "Isblank", "Nickname", "Gender", "Ready", "Offon", "Allpoint", "Nowhu", "Head", "Ip" }, null, null, null)
        }));
  }
  #endregion

}
#region Messages
public sealed partial class Result : pb::IMessage<Result> {
  /// <summary>
  /// Shared by every parse. The factory lambda gives each parse a fresh Result, so parsed messages
  /// never share state.
  /// </summary>
  private static readonly pb::MessageParser<Result> _parser = new pb::MessageParser<Result>(() => new Result());
  /// <summary>
  /// Stays null until an unrecognised tag is read or merged, which is why every use below checks
  /// for null first.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<Result> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 0 is Result's entry in the comm.proto descriptor.
    get { return global::CommReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public Result() {
    OnConstruction();
  }

  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public Result(Result other) : this() {
    code_ = other.code_;
    msg_ = other.msg_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public Result Clone() {
    return new Result(this);
  }

  /// <summary>Field number for the "code" field.</summary>
  public const int CodeFieldNumber = 1;
  /// <summary>
  /// Field 1, written as a varint. A value of 0 is the proto3 default and is never put on the wire.
  /// </summary>
  private int code_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Code {
    get { return code_; }
    set {
      code_ = value;
    }
  }

  /// <summary>Field number for the "msg" field.</summary>
  public const int MsgFieldNumber = 2;
  /// <summary>
  /// Starts as "" and is never null, because the setter rejects null through CheckNotNull, which
  /// throws ArgumentNullException.
  /// </summary>
  private string msg_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Msg {
    get { return msg_; }
    set {
      msg_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    // The `as` cast yields null for any other type, and the typed overload treats null as unequal.
    return Equals(other as Result);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(Result other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Fields are compared first and the unknown fields last. Equals(null, null) is true, so two
    // messages without unknown fields can still be equal.
    if (Code != other.Code) return false;
    if (Msg != other.Msg) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Starts at 1 and XORs in the hash of each non-default field. A message holding only defaults
    // therefore hashes to 1, and equal messages always hash alike because both skip the same
    // default fields.
    int hash = 1;
    if (Code != 0) hash ^= Code.GetHashCode();
    if (Msg.Length != 0) hash ^= Msg.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    // Returns the message's JSON form for logs and debugging.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Tag 8 is field 1 shifted left by 3, combined with wire type 0 (varint). For example, Code 5
    // is written as the bytes 08 05.
    if (Code != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(Code);
    }
    if (Msg.Length != 0) {
      // Tag 18 is field 2 with wire type 2 (length-delimited). WriteString writes the UTF-8 byte
      // count and then the bytes, so Msg "ok" becomes 12 02 6F 6B.
      output.WriteRawTag(18);
      output.WriteString(Msg);
    }
    // Unknown fields go last, so bytes this class cannot interpret are still written back out when
    // a parsed message is re-serialised.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // Must give exactly the byte count that WriteTo produces. Each tag costs 1 byte because every
    // tag here is below 128. For Code 5 and Msg "ok" the size is (1+1) + (1+1+2) = 6. A negative
    // Code costs 1+10 bytes, because int32 varints are sign-extended to 64 bits.
    int size = 0;
    if (Code != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Code);
    }
    if (Msg.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Msg);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(Result other) {
    // Merging null changes nothing.
    if (other == null) {
      return;
    }
    // Only non-default values are copied. Merging a message whose Code is 0 therefore can never
    // reset this Code to 0.
    if (other.Code != 0) {
      Code = other.Code;
    }
    if (other.Msg.Length != 0) {
      Msg = other.Msg;
    }
    // Unknown fields from both sides are combined rather than replaced.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of input, which ends the loop. If a tag repeats, the later
    // value overwrites the earlier one.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Any tag this class does not handle goes to MergeFieldFrom. It consumes that field's
          // value, so reading continues at the next tag.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          Code = input.ReadInt32();
          break;
        }
        case 18: {
          Msg = input.ReadString();
          break;
        }
      }
    }
  }

}

public sealed partial class PlayerInfo : pb::IMessage<PlayerInfo> {
  /// <summary>
  /// One shared parser; every parse builds a fresh PlayerInfo.
  /// </summary>
  private static readonly pb::MessageParser<PlayerInfo> _parser = new pb::MessageParser<PlayerInfo>(() => new PlayerInfo());
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<PlayerInfo> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 1 is PlayerInfo's entry in the comm.proto descriptor.
    get { return global::CommReflection.Descriptor.MessageTypes[1]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PlayerInfo() {
    OnConstruction();
  }

  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PlayerInfo(PlayerInfo other) : this() {
    playerid_ = other.playerid_;
    seat_ = other.seat_;
    isblank_ = other.isblank_;
    nickname_ = other.nickname_;
    gender_ = other.gender_;
    ready_ = other.ready_;
    offon_ = other.offon_;
    allpoint_ = other.allpoint_;
    nowhu_ = other.nowhu_;
    head_ = other.head_;
    ip_ = other.ip_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PlayerInfo Clone() {
    return new PlayerInfo(this);
  }

  /// <summary>Field number for the "playerid" field.</summary>
  public const int PlayeridFieldNumber = 1;
  /// <summary>
  /// Field 1, a 64-bit varint. 0 counts as unset.
  /// </summary>
  private long playerid_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long Playerid {
    get { return playerid_; }
    set {
      playerid_ = value;
    }
  }

  /// <summary>Field number for the "seat" field.</summary>
  public const int SeatFieldNumber = 2;
  private int seat_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Seat {
    get { return seat_; }
    set {
      seat_ = value;
    }
  }

  /// <summary>Field number for the "isblank" field.</summary>
  public const int IsblankFieldNumber = 3;
  private int isblank_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Isblank {
    get { return isblank_; }
    set {
      isblank_ = value;
    }
  }

  /// <summary>Field number for the "nickname" field.</summary>
  public const int NicknameFieldNumber = 4;
  /// <summary>
  /// Field 4. It starts as "" and rejects null through CheckNotNull, like the other string fields
  /// Head and Ip.
  /// </summary>
  private string nickname_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Nickname {
    get { return nickname_; }
    set {
      nickname_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "gender" field.</summary>
  public const int GenderFieldNumber = 5;
  private int gender_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Gender {
    get { return gender_; }
    set {
      gender_ = value;
    }
  }

  /// <summary>Field number for the "ready" field.</summary>
  public const int ReadyFieldNumber = 6;
  private int ready_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Ready {
    get { return ready_; }
    set {
      ready_ = value;
    }
  }

  /// <summary>Field number for the "offon" field.</summary>
  public const int OffonFieldNumber = 7;
  private int offon_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Offon {
    get { return offon_; }
    set {
      offon_ = value;
    }
  }

  /// <summary>Field number for the "allpoint" field.</summary>
  public const int AllpointFieldNumber = 8;
  private int allpoint_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Allpoint {
    get { return allpoint_; }
    set {
      allpoint_ = value;
    }
  }

  /// <summary>Field number for the "nowhu" field.</summary>
  public const int NowhuFieldNumber = 9;
  private int nowhu_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Nowhu {
    get { return nowhu_; }
    set {
      nowhu_ = value;
    }
  }

  /// <summary>Field number for the "head" field.</summary>
  public const int HeadFieldNumber = 10;
  private string head_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Head {
    get { return head_; }
    set {
      head_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "ip" field.</summary>
  public const int IpFieldNumber = 11;
  private string ip_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Ip {
    get { return ip_; }
    set {
      ip_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as PlayerInfo);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(PlayerInfo other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Playerid != other.Playerid) return false;
    if (Seat != other.Seat) return false;
    if (Isblank != other.Isblank) return false;
    if (Nickname != other.Nickname) return false;
    if (Gender != other.Gender) return false;
    if (Ready != other.Ready) return false;
    if (Offon != other.Offon) return false;
    if (Allpoint != other.Allpoint) return false;
    if (Nowhu != other.Nowhu) return false;
    if (Head != other.Head) return false;
    if (Ip != other.Ip) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Same scheme as Result: start at 1 and XOR in only non-default fields, so an all-default
    // PlayerInfo hashes to 1.
    int hash = 1;
    if (Playerid != 0L) hash ^= Playerid.GetHashCode();
    if (Seat != 0) hash ^= Seat.GetHashCode();
    if (Isblank != 0) hash ^= Isblank.GetHashCode();
    if (Nickname.Length != 0) hash ^= Nickname.GetHashCode();
    if (Gender != 0) hash ^= Gender.GetHashCode();
    if (Ready != 0) hash ^= Ready.GetHashCode();
    if (Offon != 0) hash ^= Offon.GetHashCode();
    if (Allpoint != 0) hash ^= Allpoint.GetHashCode();
    if (Nowhu != 0) hash ^= Nowhu.GetHashCode();
    if (Head.Length != 0) hash ^= Head.GetHashCode();
    if (Ip.Length != 0) hash ^= Ip.GetHashCode();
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
      output.WriteRawTag(8);
      output.WriteInt64(Playerid);
    }
    if (Seat != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(Seat);
    }
    if (Isblank != 0) {
      output.WriteRawTag(24);
      output.WriteInt32(Isblank);
    }
    if (Nickname.Length != 0) {
      output.WriteRawTag(34);
      output.WriteString(Nickname);
    }
    if (Gender != 0) {
      output.WriteRawTag(40);
      output.WriteInt32(Gender);
    }
    if (Ready != 0) {
      output.WriteRawTag(48);
      output.WriteInt32(Ready);
    }
    if (Offon != 0) {
      output.WriteRawTag(56);
      output.WriteInt32(Offon);
    }
    if (Allpoint != 0) {
      output.WriteRawTag(64);
      output.WriteInt32(Allpoint);
    }
    if (Nowhu != 0) {
      output.WriteRawTag(72);
      output.WriteInt32(Nowhu);
    }
    if (Head.Length != 0) {
      output.WriteRawTag(82);
      output.WriteString(Head);
    }
    if (Ip.Length != 0) {
      output.WriteRawTag(90);
      output.WriteString(Ip);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // Adds 1 tag byte plus the value size for each field WriteTo would write. For Playerid 300
    // alone the size is 1 + 2 = 3.
    int size = 0;
    if (Playerid != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(Playerid);
    }
    if (Seat != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Seat);
    }
    if (Isblank != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Isblank);
    }
    if (Nickname.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Nickname);
    }
    if (Gender != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Gender);
    }
    if (Ready != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Ready);
    }
    if (Offon != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Offon);
    }
    if (Allpoint != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Allpoint);
    }
    if (Nowhu != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Nowhu);
    }
    if (Head.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Head);
    }
    if (Ip.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Ip);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(PlayerInfo other) {
    if (other == null) {
      return;
    }
    if (other.Playerid != 0L) {
      Playerid = other.Playerid;
    }
    if (other.Seat != 0) {
      Seat = other.Seat;
    }
    if (other.Isblank != 0) {
      Isblank = other.Isblank;
    }
    if (other.Nickname.Length != 0) {
      Nickname = other.Nickname;
    }
    if (other.Gender != 0) {
      Gender = other.Gender;
    }
    if (other.Ready != 0) {
      Ready = other.Ready;
    }
    if (other.Offon != 0) {
      Offon = other.Offon;
    }
    if (other.Allpoint != 0) {
      Allpoint = other.Allpoint;
    }
    if (other.Nowhu != 0) {
      Nowhu = other.Nowhu;
    }
    if (other.Head.Length != 0) {
      Head = other.Head;
    }
    if (other.Ip.Length != 0) {
      Ip = other.Ip;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // Reads tags until ReadTag returns 0 at the end of input. Each case has to use the same tag
    // number that WriteTo uses for that field, or the field falls into unknown fields.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          // Playerid is read as a 64-bit varint, matching WriteInt64 on output.
          Playerid = input.ReadInt64();
          break;
        }
        case 16: {
          Seat = input.ReadInt32();
          break;
        }
        case 24: {
          Isblank = input.ReadInt32();
          break;
        }
        case 34: {
          Nickname = input.ReadString();
          break;
        }
        case 40: {
          Gender = input.ReadInt32();
          break;
        }
        case 48: {
          Ready = input.ReadInt32();
          break;
        }
        case 56: {
          Offon = input.ReadInt32();
          break;
        }
        case 64: {
          Allpoint = input.ReadInt32();
          break;
        }
        case 72: {
          Nowhu = input.ReadInt32();
          break;
        }
        case 82: {
          Head = input.ReadString();
          break;
        }
        case 90: {
          Ip = input.ReadString();
          break;
        }
      }
    }
  }

}

#endregion


#endregion Designer generated code
