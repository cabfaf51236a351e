/*
 * Holds the protobuf message classes for a game protocol, plus the reflection holder that builds
 * their shared file descriptor. GameMsgReflection decodes an embedded descriptor once, in its
 * static constructor, and links it to CommReflection's descriptor. Each message class finds its
 * own MessageDescriptor by index into that file's MessageTypes. ReadyGameRequest carries a player
 * id and a room id, and ReadyGameResponse carries a Result, a room number and a list of PlayerInfo
 * entries. Each message serializes through WriteTo and CalculateSize, which skip fields holding
 * their default value, and rebuilds itself through MergeFrom, which reads tags until the input
 * ends.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
/// <summary>
/// Owns the single FileDescriptor for this protocol file. Message classes reach it through
/// Descriptor, and the first access to it runs the static constructor.
/// </summary>
public static class GameMsgReflection {

  #region Descriptor
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  /// <summary>
  /// Assigned only in the static constructor, so it is already set whenever a caller can read
  /// Descriptor.
  /// </summary>
  private static pbr::FileDescriptor descriptor;

  /// <summary>
  /// Turns the Base64 text into descriptor bytes and passes them to the FileDescriptor factory,
  /// along with the dependency descriptor and one type entry per message. The position of each
  /// entry in the type list is the index that message classes pass to MessageTypes.
  /// ReadyGameRequest at position 0 and ReadyGameResponse at position 1 must keep those places;
  /// reordering the list without updating those indexes would pair a class with the wrong
  /// descriptor.
  /// </summary>
  static GameMsgReflection() {
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "Cg5nYW1lX21zZy5wcm90bxoKY29tbS5wcm90byI0ChBSZWFkeUdhbWVSZXF1",
          "ZXN0EhAKCHBsYXllcmlkGAEgASgDEg4KBnJvb21pZBgCIAEoCSJZChFSZWFk",
          "eUdhbWVSZXNwb25zZRIXCgZyZXN1bHQYASABKAsyBy5SZXN1bHQSDwoHcm9v",
          "bW51bRgCIAEoBRIaCgVwbGF5cxgDIAMoCzILLlBsYXllckluZm8iRgoNRmFQ",
          "YWlSZXNwb25zZRIXCgZyZXN1bHQYASABKAsyBy5SZXN1bHQSDgoGbGFzcGFp",
          "GAIgASgFEgwKBHBhaXMYAyADKAUiPgoNQ2h1UGFpUmVxdWVzdBIQCghwbGF5",
          "ZXJpZBgBIAEoAxIOCgZyb29taWQYAiABKAkSCwoDcGFpGAMgASgFIkgKDkNo",
          "dVBhaVJlc3BvbnNlEhcKBnJlc3VsdBgBIAEoCzIHLlJlc3VsdBIQCghwbGF5",
          "ZXJpZBgCIAEoAxILCgNwYWkYAyABKAUiMQoNRmFuUGFpUmVxdWVzdBIQCghw",
          "bGF5ZXJpZBgBIAEoAxIOCgZyb29taWQYAiABKAkiWQoORmFuUGFpUmVzcG9u",
          "c2USFwoGcmVzdWx0GAEgASgLMgcuUmVzdWx0EhAKCHBsYXllcmlkGAIgASgD",
          "EgsKA3BhaRgDIAEoBRIPCgdsZWZ0cGFpGAQgASgFIlQKDkRlYWxQYWlSZXF1",
          "ZXN0EhAKCHBsYXllcmlkGAEgASgDEg4KBnJvb21pZBgCIAEoCRIPCgdjbWR0",
          "eXBlGAMgASgFEg8KB2NoaXBhaXMYBCADKAUiwQEKD0RlYWxQYWlSZXNwb25z",
          "ZRIXCgZyZXN1bHQYASABKAsyBy5SZXN1bHQSEAoIcGxheWVyaWQYAiABKAMS",
          "DwoHY21kdHlwZRgDIAEoBRILCgNwYWkYBCABKAUSDQoFaHVudW0YBSABKAUS",
          "EQoJc2hvd2h1bnVtGAYgASgFEhQKDGZhblBhb1BsYXllchgHIAEoAxIYCgdj",
          "aGlwYWlzGAggAygLMgcuQ2hpT25lEhMKC2Zhbkh1UGxheWVyGAkgASgDIucB",
          "ChJCYWxhbmNlT25lUmVzcG9uc2USFwoGcmVzdWx0GAEgASgLMgcuUmVzdWx0",
          "EhQKDHpodWFuZ3BsYXlpZBgCIAEoAxIQCghodXBsYXlpZBgDIAEoAxIRCglw",
          "YW9wbGF5aWQYBCABKAMSDgoGcmVkbnVtGAUgASgFEg0KBWh1cGFpGAYgASgF",
          "Eh0KBmJhbGFucxgHIAMoCzINLkJhbGFuY2VPbmVCTxIQCghsZWZ0cGFpcxgI",
          "IAMoBRILCgNkb3UYCSABKAUSIAoIaGFuZHBhaXMYCiADKAsyDi5CYWxhbmNl",
          "UGFpT25lItIBCgxCYWxhbmNlT25lQk8SEAoIcGxheWVyaWQYASABKAMSDAoE",
          "aGVhZBgCIAEoCRIMCgRuaWNrGAMgASgJEg0KBWh1bnVtGAQgASgFEhAKCGRv",
          "dWh1bnVtGAUgASgFEg0KBXBvaW50GAYgASgFEg8KB2RvdWJsZXMYByABKAUS",
          "DQoFemhpbW8YCCABKAUSEgoKdG90YWxwb2ludBgJIAEoBRIfCgdwYWlsaXN0",
          "GAogAygLMg4uQmFsYW5jZVBhaU9uZRIPCgdoYWRwYWlzGAsgAygFIjsKDUJh",
          "bGFuY2VQYWlPbmUSDQoFaW5kZXgYASABKAUSDQoFaHVOdW0YAiABKAUSDAoE",
          "cGFpcxgDIAMoBSJMChJCYWxhbmNlQWxsUmVzcG9uc2USFwoGcmVzdWx0GAEg",
          "ASgLMgcuUmVzdWx0Eh0KBmJhbGFucxgCIAMoCzINLkJhbGFuY2VBbGxCTyLB",
          "AQoMQmFsYW5jZUFsbEJPEhAKCHBsYXllcmlkGAEgASgDEgwKBGhlYWQYAiAB",
          "KAkSDAoEbmljaxgDIAEoCRINCgVwb2ludBgEIAEoBRINCgVodW51bRgFIAEo",
          "BRIOCgZwYW9udW0YBiABKAUSDwoHcmVkMG51bRgHIAEoBRIPCgdyZWQxbnVt",
          "GAggASgFEhAKCHJlZDEwbnVtGAkgASgFEhAKCHJlZDEzbnVtGAogASgFEg8K",
          "B3ppbW9udW0YCyABKAUiPwoRV2hvQ2h1UGFpUmVzcG9uc2USFwoGcmVzdWx0",
          "GAEgASgLMgcuUmVzdWx0EhEKCWNodVBsYXllchgCIAEoAyI/ChFXaG9GYW5Q",
          "YWlSZXNwb25zZRIXCgZyZXN1bHQYASABKAsyBy5SZXN1bHQSEQoJZmFuUGxh",
          "eWVyGAIgASgDIjoKBkNoaU9uZRINCgVpbmRleBgBIAEoBRITCgtwYXJlbnRp",
          "bmRleBgCIAEoBRIMCgRwYWlzGAMgAygFIowBChRUaXBDaGlQZW5nSHVSZXNw",
          "b25zZRIXCgZyZXN1bHQYASABKAsyBy5SZXN1bHQSDgoGY2hpcGFpGAIgASgF",
          "Eg8KB3BlbmdwYWkYAyABKAUSDQoFaHVwYWkYBCABKAUSGwoKY2hpcGFpbGlz",
          "dBgFIAMoCzIHLkNoaU9uZRIOCgZwbGF5aWQYBiABKAMiKwoQVGlwQ2xvc2VS",
          "ZXNwb25zZRIXCgZyZXN1bHQYASABKAsyBy5SZXN1bHQipwEKBlJvb21CTxIO",
          "CgZyb29taWQYASABKAkSDwoHbGVmdHBhaRgCIAEoBRINCgVydWxlcxgDIAMo",
          "BRIPCgdyb29tbnVtGAQgASgFEhEKCWFjdHBsYXllchgFIAEoAxIPCgdjcmVh",
          "dGVyGAYgASgDEhIKCnRhbGtyb29taWQYByABKAMSDwoHbGFzdHBhaRgIIAEo",
          "BRITCgthcnJvd3BsYXllchgJIAEoAyJgCglQbGF5UGFpQk8SEAoIcGxheWVy",
          "aWQYASABKAMSDwoHaGFkcGFpcxgCIAMoBRIfCgdwYWlsaXN0GAMgAygLMg4u",
          "QmFsYW5jZVBhaU9uZRIPCgdndW9wYWlzGAQgAygFIqABChBSZU9ubGluZVJl",
          "c3BvbnNlEhcKBnJlc3VsdBgBIAEoCzIHLlJlc3VsdBIVCgRyb29tGAIgASgL",
          "MgcuUm9vbUJPEiQKBWNob3NlGAMgASgLMhUuVGlwQ2hpUGVuZ0h1UmVzcG9u",
          "c2USGAoEcGFpcxgEIAMoCzIKLlBsYXlQYWlCTxIcCgdwbGF5ZXJzGAUgAygL",
          "MgsuUGxheWVySW5mbyIxCg9SZU9ubGluZVJlcXVlc3QSDgoGcGxheWlkGAEg",
          "ASgDEg4KBnJvb21pZBgCIAEoCSJmCgxUYWxrUmVzcG9uc2USFwoGcmVzdWx0",
          "GAEgASgLMgcuUmVzdWx0Eg4KBnJvb21pZBgCIAEoCRIOCgZwbGF5aWQYAyAB",
          "KAMSDwoHY29udGVudBgEIAEoCRIMCgR0eXBlGAUgASgFIkwKC1RhbGtSZXF1",
          "ZXN0Eg4KBnJvb21pZBgBIAEoCRIOCgZwbGF5aWQYAiABKAMSDwoHY29udGVu",
          "dBgDIAEoCRIMCgR0eXBlGAQgASgFQhgKFmNvbS53dWZiLnBvY2sucHJvdG9i",
          "dWZiBnByb3RvMw=="));
    // CommReflection.Descriptor is listed as a dependency, so reading it here builds that
    // descriptor before this one. Each type entry names a CLR type, its parser and its property
    // names in field order. The three trailing nulls mean the message declares no oneofs, nested
    // enums or nested messages.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { global::CommReflection.Descriptor, },
        new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::ReadyGameRequest), global::ReadyGameRequest.Parser, new[]{ "Playerid", "Roomid" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::ReadyGameResponse), global::ReadyGameResponse.Parser, new[]{ "Result", "Roomnum", "Plays" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::FaPaiResponse), global::FaPaiResponse.Parser, new[]{ "Result", "Laspai", "Pais" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::ChuPaiRequest), global::ChuPaiRequest.Parser, new[]{ "Playerid", "Roomid", "Pai" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::ChuPaiResponse), global::ChuPaiResponse.Parser, new[]{ "Result", "Playerid", "Pai" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::FanPaiRequest), global::FanPaiRequest.Parser, new[]{ "Playerid", "Roomid" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::FanPaiResponse), global::FanPaiResponse.Parser, new[]{ "Result", "Playerid", "Pai", "Leftpai" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::DealPaiRequest), global::DealPaiRequest.Parser, new[]{ "Playerid", "Roomid", "Cmdtype", "Chipais" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::DealPaiResponse), global::DealPaiResponse.Parser, new[]{ "Result", "Playerid", "Cmdtype", "Pai", "Hunum", "Showhunum", "FanPaoPlayer", "Chipais", "FanHuPlayer" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::BalanceOneResponse), global::BalanceOneResponse.Parser, new[]{ "Result", "Zhuangplayid", "Huplayid", "Paoplayid", "Rednum", "Hupai", "Balans", "Leftpais", "Dou", "Handpais" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::BalanceOneBO), global::BalanceOneBO.Parser, new[]{ "Playerid", "Head", "Nick", "Hunum", "Douhunum", "Point", "Doubles", "Zhimo", "Totalpoint", "Pailist", "Hadpais" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::BalancePaiOne), global::BalancePaiOne.Parser, new[]{ "Index", "HuNum", "Pais" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::BalanceAllResponse), global::BalanceAllResponse.Parser, new[]{ "Result", "Balans" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::BalanceAllBO), global::BalanceAllBO.Parser, new[]{ "Playerid", "Head", "Nick", "Point", "Hunum", "Paonum", "Red0Num", "Red1Num", "Red10Num", "Red13Num", "Zimonum" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::WhoChuPaiResponse), global::WhoChuPaiResponse.Parser, new[]{ "Result", "ChuPlayer" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::WhoFanPaiResponse), global::WhoFanPaiResponse.Parser, new[]{ "Result", "FanPlayer" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::ChiOne), global::ChiOne.Parser, new[]{ "Index", "Parentindex", "Pais" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::TipChiPengHuResponse), global::TipChiPengHuResponse.Parser, new[]{ "Result", "Chipai", "Pengpai", "Hupai", "Chipailist", "Playid" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::TipCloseResponse), global::TipCloseResponse.Parser, new[]{ "Result" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::RoomBO), global::RoomBO.Parser, new[]{ "Roomid", "Leftpai", "Rules", "Roomnum", "Actplayer", "Creater", "Talkroomid", "Lastpai", "Arrowplayer" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::PlayPaiBO), global::PlayPaiBO.Parser, new[]{ "Playerid", "Hadpais", "Pailist", "Guopais" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::ReOnlineResponse), global::ReOnlineResponse.Parser, new[]{ "Result", "Room", "Chose", "Pais", "Players" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::ReOnlineRequest), global::ReOnlineRequest.Parser, new[]{ "Playid", "Roomid" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::TalkResponse), global::TalkResponse.Parser, new[]{ "Result", "Roomid", "Playid", "Content", "Type" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::TalkRequest), global::TalkRequest.Parser, new[]{ "Roomid", "Playid", "Content", "Type" }, null, null, null)
        }));
  }
  #endregion

}
#region Messages
/// <summary>
/// Request holding a player id and a room id, encoded as fields 1 and 2.
/// </summary>
public sealed class ReadyGameRequest : pb::IMessage<ReadyGameRequest> {
  /// <summary>
  /// Shared parser whose factory makes a new empty instance for each parse, which MergeFrom then
  /// fills.
  /// </summary>
  private static readonly pb::MessageParser<ReadyGameRequest> _parser = new pb::MessageParser<ReadyGameRequest>(() => new ReadyGameRequest());
  [global::System.Diagnostics.DebuggerNonUserCode]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCode]
  public static pb::MessageParser<ReadyGameRequest> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public static pbr::MessageDescriptor Descriptor {
    // Index 0 matches ReadyGameRequest's position in the type list built by GameMsgReflection.
    get { return global::GameMsgReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public ReadyGameRequest() {
  }
  
  /// <summary>
  /// Copies both fields; strings are immutable in C#, so sharing the reference between the two
  /// instances is enough.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCode]
  public ReadyGameRequest(ReadyGameRequest other) : this() {
    playerid_ = other.playerid_;
    roomid_ = other.roomid_;
  }
  
  [global::System.Diagnostics.DebuggerNonUserCode]
  public ReadyGameRequest Clone() {
    return new ReadyGameRequest(this);
  }

  /// <summary>Field number for the "playerid" field.</summary>
  public const int PlayeridFieldNumber = 1;
  /// <summary>
  /// Zero means unset: WriteTo, CalculateSize, GetHashCode and MergeFrom all treat 0 as absent, so
  /// a player id of 0 is never written.
  /// </summary>
  private long playerid_;
  [global::System.Diagnostics.DebuggerNonUserCode]
  public long Playerid {
    get { return playerid_; }
    set {
      playerid_ = value;
    }
  }

  /// <summary>Field number for the "roomid" field.</summary>
  public const int RoomidFieldNumber = 2;
  /// <summary>
  /// Starts as the empty string and the setter rejects null, so the Length checks below never need
  /// a null test.
  /// </summary>
  private string roomid_ = "";
  [global::System.Diagnostics.DebuggerNonUserCode]
  public string Roomid {
    get { return roomid_; }
    set {
      // CheckNotNull throws ArgumentNullException for null, and the old value stays in place.
      roomid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public override bool Equals(object other) {
    // The as cast turns an object of any other type into null, which the typed overload reports as
    // not equal.
    return Equals(other as ReadyGameRequest);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public bool Equals(ReadyGameRequest other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Playerid != other.Playerid) return false;
    if (Roomid != other.Roomid) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public override int GetHashCode() {
    // Starts at 1 and XORs in only non-default fields, so two messages that Equals reports equal
    // get the same hash.
    int hash = 1;
    if (Playerid != 0L) hash ^= Playerid.GetHashCode();
    if (Roomid.Length != 0) hash ^= Roomid.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public void WriteTo(pb::CodedOutputStream output) {
    // Tag 8 is field 1 with wire type 0 (varint): 1 << 3 | 0.
    if (Playerid != 0L) {
      output.WriteRawTag(8);
      output.WriteInt64(Playerid);
    }
    // Tag 18 is field 2 with wire type 2 (length-delimited): 2 << 3 | 2. An empty room id writes
    // nothing, matching CalculateSize.
    if (Roomid.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(Roomid);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public int CalculateSize() {
    // Must skip exactly the fields WriteTo skips so the size agrees with the bytes written. Each
    // tag costs 1 byte because field numbers below 16 fit in one tag byte. Example: Playerid 5 and
    // Roomid "ab" give 1 + 1 for the id, plus 1 + 3 for the string (one length byte and two bytes
    // of text), 6 in total.
    int size = 0;
    if (Playerid != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(Playerid);
    }
    if (Roomid.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Roomid);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public void MergeFrom(ReadyGameRequest other) {
    // A null other is ignored. Only non-default fields of other are copied, so a merge can never
    // reset Playerid to 0 or Roomid to empty.
    if (other == null) {
      return;
    }
    if (other.Playerid != 0L) {
      Playerid = other.Playerid;
    }
    if (other.Roomid.Length != 0) {
      Roomid = other.Roomid;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop. When a field appears twice,
    // the later value overwrites the earlier one.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unknown tags are skipped and not kept. This includes a known field number sent with a
          // different wire type.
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
      }
    }
  }

}

/// <summary>
/// Response holding a Result, a room number and a list of PlayerInfo entries, as fields 1 to 3.
/// </summary>
public sealed class ReadyGameResponse : pb::IMessage<ReadyGameResponse> {
  private static readonly pb::MessageParser<ReadyGameResponse> _parser = new pb::MessageParser<ReadyGameResponse>(() => new ReadyGameResponse());
  [global::System.Diagnostics.DebuggerNonUserCode]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCode]
  public static pb::MessageParser<ReadyGameResponse> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public static pbr::MessageDescriptor Descriptor {
    // Index 1 matches ReadyGameResponse's position in the type list built by GameMsgReflection.
    get { return global::GameMsgReflection.Descriptor.MessageTypes[1]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public ReadyGameResponse() {
  }
  
  [global::System.Diagnostics.DebuggerNonUserCode]
  public ReadyGameResponse(ReadyGameResponse other) : this() {
    // A null result stays null; otherwise the copy holds the object returned by result_.Clone().
    // plays_ is readonly, but it can still be reassigned here because this runs in a constructor.
    result_ = other.result_ != null ? other.result_.Clone() : null;
    roomnum_ = other.roomnum_;
    plays_ = other.plays_.Clone();
  }
  
  [global::System.Diagnostics.DebuggerNonUserCode]
  public ReadyGameResponse Clone() {
    return new ReadyGameResponse(this);
  }

  /// <summary>Field number for the "result" field.</summary>
  public const int ResultFieldNumber = 1;
  /// <summary>
  /// Null means absent: WriteTo and CalculateSize skip it, and Equals uses object.Equals so two
  /// nulls compare equal.
  /// </summary>
  private global::Result result_;
  [global::System.Diagnostics.DebuggerNonUserCode]
  public global::Result Result {
    get { return result_; }
    set {
      result_ = value;
    }
  }

  /// <summary>Field number for the "roomnum" field.</summary>
  public const int RoomnumFieldNumber = 2;
  /// <summary>
  /// Zero is treated as unset and is never written.
  /// </summary>
  private int roomnum_;
  [global::System.Diagnostics.DebuggerNonUserCode]
  public int Roomnum {
    get { return roomnum_; }
    set {
      roomnum_ = value;
    }
  }

  /// <summary>Field number for the "plays" field.</summary>
  public const int PlaysFieldNumber = 3;
  /// <summary>
  /// Tag 26 is field 3 with wire type 2 (3 &lt;&lt; 3 | 2). Each PlayerInfo is written as its own
  /// tagged, length-prefixed entry.
  /// </summary>
  private static readonly pb::FieldCodec<global::PlayerInfo> _repeated_plays_codec
      = pb::FieldCodec.ForMessage(26, global::PlayerInfo.Parser);
  /// <summary>
  /// Readonly and exposed without a setter, so callers change the list in place instead of
  /// replacing it, and it is never null.
  /// </summary>
  private readonly pbc::RepeatedField<global::PlayerInfo> plays_ = new pbc::RepeatedField<global::PlayerInfo>();
  [global::System.Diagnostics.DebuggerNonUserCode]
  public pbc::RepeatedField<global::PlayerInfo> Plays {
    get { return plays_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public override bool Equals(object other) {
    return Equals(other as ReadyGameResponse);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public bool Equals(ReadyGameResponse other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (!object.Equals(Result, other.Result)) return false;
    if (Roomnum != other.Roomnum) return false;
    // RepeatedField.Equals compares the two lists element by element, in order.
    if(!plays_.Equals(other.plays_)) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public override int GetHashCode() {
    int hash = 1;
    if (result_ != null) hash ^= Result.GetHashCode();
    if (Roomnum != 0) hash ^= Roomnum.GetHashCode();
    // The list hash is always mixed in, even when the list is empty, because two empty lists hash
    // alike.
    hash ^= plays_.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public void WriteTo(pb::CodedOutputStream output) {
    // Tag 10 is field 1, length-delimited. WriteMessage writes the nested Result's size and then
    // its bytes.
    if (result_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(Result);
    }
    if (Roomnum != 0) {
      // Tag 16 is field 2 as a varint: 2 << 3 | 0.
      output.WriteRawTag(16);
      output.WriteInt32(Roomnum);
    }
    // Writes nothing for an empty list.
    plays_.WriteTo(output, _repeated_plays_codec);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public int CalculateSize() {
    // Mirrors WriteTo field by field. ComputeMessageSize includes the length prefix of the nested
    // Result, and the list adds one tag byte plus a length-prefixed body for each entry.
    int size = 0;
    if (result_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Result);
    }
    if (Roomnum != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Roomnum);
    }
    size += plays_.CalculateSize(_repeated_plays_codec);
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public void MergeFrom(ReadyGameResponse other) {
    if (other == null) {
      return;
    }
    // A present Result is merged field by field into the existing one rather than replacing it.
    // When this side has no Result, an empty one is created first.
    if (other.result_ != null) {
      if (result_ == null) {
        result_ = new global::Result();
      }
      Result.MergeFrom(other.Result);
    }
    if (other.Roomnum != 0) {
      Roomnum = other.Roomnum;
    }
    // Entries are appended, so merging two responses that hold two players each leaves four
    // entries.
    plays_.Add(other.plays_);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 10: {
          // A second Result occurrence in the stream merges into the first instead of overwriting
          // it.
          if (result_ == null) {
            result_ = new global::Result();
          }
          input.ReadMessage(result_);
          break;
        }
        case 16: {
          Roomnum = input.ReadInt32();
          break;
        }
        case 26: {
          // Each occurrence of tag 26 appends one more PlayerInfo to the list.
          plays_.AddEntriesFrom(input, _repeated_plays_codec);
          break;
        }
      }
    }
  }

}

#endregion


#endregion Designer generated code
