/*
 * Defines four Protocol Buffers message classes that convert between in-memory objects and the
 * protobuf binary wire format. Each class pairs typed properties with a static parser, a
 * descriptor looked up by position in GameMsgReflection, and matching WriteTo and CalculateSize
 * methods. Those two methods must skip exactly the same default-valued fields, because a nested
 * message's length prefix comes from its computed size. Reading runs through
 * MergeFrom(CodedInputStream), which dispatches on each wire tag, while MergeFrom(other) and the
 * copy constructor combine or duplicate existing instances. Zero or empty scalars are never
 * written, and repeated fields accumulate rather than replace.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
  /// <summary>
  /// Message with an optional nested Result, three int32 fields, a repeated ChiOne list and an
  /// int64 id; an unset Result stays null, while the list always exists and starts empty.
  /// </summary>
  public sealed class TipChiPengHuResponse : pb::IMessage<TipChiPengHuResponse> {
    /// <summary>
    /// One shared parser for all parses; its factory lambda supplies a fresh empty instance each
    /// time, which MergeFrom then fills from the input.
    /// </summary>
    private static readonly pb::MessageParser<TipChiPengHuResponse> _parser = new pb::MessageParser<TipChiPengHuResponse>(() => new TipChiPengHuResponse());
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public static pb::MessageParser<TipChiPengHuResponse> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 17 must match this message's position among the message types in the reflection
      // descriptor; a mismatch would pair the class with another message's schema for JSON
      // formatting and reflection.
      get { return global::GameMsgReflection.Descriptor.MessageTypes[17]; }
    }

    public TipChiPengHuResponse() {
    }

    public TipChiPengHuResponse(TipChiPengHuResponse other) : this() {
      // Result is cloned so the copy owns its own nested message, and the list is cloned as well,
      // with RepeatedField.Clone cloning each message element, so edits to the copy don't reach
      // the source.
      Result = other.result_ != null ? other.Result.Clone() : null;
      chipai_ = other.chipai_;
      pengpai_ = other.pengpai_;
      hupai_ = other.hupai_;
      chipailist_ = other.chipailist_.Clone();
      playid_ = other.playid_;
    }

    public TipChiPengHuResponse Clone() {
      return new TipChiPengHuResponse(this);
    }
    public const int ResultFieldNumber = 1;
    private global::Result result_;

    public global::Result Result {
      get { return result_; }
      set {
        result_ = value;
      }
    }

    public const int ChipaiFieldNumber = 2;
    private int chipai_;

    public int Chipai {
      get { return chipai_; }
      set {
        chipai_ = value;
      }
    }

    public const int PengpaiFieldNumber = 3;
    private int pengpai_;

    public int Pengpai {
      get { return pengpai_; }
      set {
        pengpai_ = value;
      }
    }

    public const int HupaiFieldNumber = 4;
    private int hupai_;

    public int Hupai {
      get { return hupai_; }
      set {
        hupai_ = value;
      }
    }

    public const int ChipailistFieldNumber = 5;
    /// <summary>
    /// Tag 42 is field 5 shifted left three bits with wire type 2 (length-delimited): (5 &lt;&lt;
    /// 3) | 2 = 42, so each ChiOne is written as its own tagged, length-prefixed entry.
    /// </summary>
    private static readonly pb::FieldCodec<global::ChiOne> _repeated_chipailist_codec
        = pb::FieldCodec.ForMessage(42, global::ChiOne.Parser);
    /// <summary>
    /// Readonly and exposed without a setter, so callers change the list in place through
    /// Chipailist; it is never null.
    /// </summary>
    private readonly pbc::RepeatedField<global::ChiOne> chipailist_ = new pbc::RepeatedField<global::ChiOne>();

    public pbc::RepeatedField<global::ChiOne> Chipailist {
      get { return chipailist_; }
    }

    public const int PlayidFieldNumber = 6;
    private long playid_;

    public long Playid {
      get { return playid_; }
      set {
        playid_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as TipChiPengHuResponse);
    }

    public bool Equals(TipChiPengHuResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two null Results as equal and exactly one null as unequal, and
      // otherwise delegates to Result's own Equals.
      if (!object.Equals(Result, other.Result)) return false;
      if (Chipai != other.Chipai) return false;
      if (Pengpai != other.Pengpai) return false;
      if (Hupai != other.Hupai) return false;
      // RepeatedField equality compares elements pairwise in order, so the same entries in a
      // different order make the messages unequal.
      if(!chipailist_.Equals(other.chipailist_)) return false;
      if (Playid != other.Playid) return false;
      return true;
    }

    public override int GetHashCode() {
      // Combines field hashes by XOR and skips defaults so an unset field hashes like zero;
      // because XOR lets equal values in different fields cancel, unequal messages can share a
      // hash and only Equals decides equality.
      int hash = 1;
      if (result_ != null) hash ^= Result.GetHashCode();
      if (Chipai != 0) hash ^= Chipai.GetHashCode();
      if (Pengpai != 0) hash ^= Pengpai.GetHashCode();
      if (Hupai != 0) hash ^= Hupai.GetHashCode();
      hash ^= chipailist_.GetHashCode();
      if (Playid != 0L) hash ^= Playid.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Fields go out in ascending field number, each guarded by the same default test as
    /// CalculateSize; a raw tag is (field &lt;&lt; 3) | wire type, e.g. Chipai uses (2 &lt;&lt; 3)
    /// | 0 = 16 for a varint and Result uses (1 &lt;&lt; 3) | 2 = 10.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (result_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Result);
      }
      if (Chipai != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Chipai);
      }
      if (Pengpai != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Pengpai);
      }
      if (Hupai != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(Hupai);
      }
      // Writes one tagged, length-prefixed entry per element; an empty list writes nothing.
      chipailist_.WriteTo(output, _repeated_chipailist_codec);
      if (Playid != 0L) {
        output.WriteRawTag(48);
        output.WriteInt64(Playid);
      }
    }

    /// <summary>
    /// Mirrors WriteTo byte for byte: each 1 is the single-byte tag, since every field number here
    /// is below 16, plus the value's encoded length. Example: Playid = 300 adds 1 + 2 = 3 bytes
    /// because 300 needs two varint bytes, and a negative int32 such as Chipai = -1 costs 1 + 10
    /// because int32 is sign-extended to 64 bits on the wire.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (result_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Result);
      }
      if (Chipai != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Chipai);
      }
      if (Pengpai != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Pengpai);
      }
      if (Hupai != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Hupai);
      }
      size += chipailist_.CalculateSize(_repeated_chipailist_codec);
      if (Playid != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Playid);
      }
      return size;
    }

    /// <summary>
    /// Follows protobuf merge rules: nonzero scalars overwrite, zero scalars leave the current
    /// value, the nested Result is merged field by field rather than replaced, and list entries are
    /// appended after existing ones; a null argument changes nothing.
    /// </summary>
    public void MergeFrom(TipChiPengHuResponse other) {
      if (other == null) {
        return;
      }
      if (other.result_ != null) {
        // Allocates a Result only when this message lacks one, so the merge fills a separate
        // object instead of sharing other's instance.
        if (result_ == null) {
          result_ = new global::Result();
        }
        Result.MergeFrom(other.Result);
      }
      if (other.Chipai != 0) {
        Chipai = other.Chipai;
      }
      if (other.Pengpai != 0) {
        Pengpai = other.Pengpai;
      }
      if (other.Hupai != 0) {
        Hupai = other.Hupai;
      }
      // Appends, so merging twice from the same source adds every ChiOne entry twice.
      chipailist_.Add(other.chipailist_);
      if (other.Playid != 0L) {
        Playid = other.Playid;
      }
    }

    /// <summary>
    /// Reads tags until ReadTag returns 0 at the end of the input or the current length limit; each
    /// case matches a full tag, so a known field number arriving with an unexpected wire type falls
    /// to default and is skipped rather than misread.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown fields are discarded rather than kept, so re-serializing the message drops
            // them.
            input.SkipLastField();
            break;
          case 10: {
            // If field 1 appears more than once, later occurrences merge into the Result already
            // read instead of replacing it, matching protobuf's rule for singular message fields.
            if (result_ == null) {
              result_ = new global::Result();
            }
            input.ReadMessage(result_);
            break;
          }
          case 16: {
            Chipai = input.ReadInt32();
            break;
          }
          case 24: {
            Pengpai = input.ReadInt32();
            break;
          }
          case 32: {
            Hupai = input.ReadInt32();
            break;
          }
          case 42: {
            // Each tag-42 entry is parsed with ChiOne's parser and appended to the list.
            chipailist_.AddEntriesFrom(input, _repeated_chipailist_codec);
            break;
          }
          case 48: {
            Playid = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message whose only field is an optional nested Result; an instance without a Result serializes
  /// to zero bytes and parses back with Result null.
  /// </summary>
  public sealed class TipCloseResponse : pb::IMessage<TipCloseResponse> {
    private static readonly pb::MessageParser<TipCloseResponse> _parser = new pb::MessageParser<TipCloseResponse>(() => new TipCloseResponse());
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public static pb::MessageParser<TipCloseResponse> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 18 selects this message's entry in the reflection descriptor's type list and must
      // stay aligned with that list's order.
      get { return global::GameMsgReflection.Descriptor.MessageTypes[18]; }
    }

    public TipCloseResponse() {
    }

    public TipCloseResponse(TipCloseResponse other) : this() {
      Result = other.result_ != null ? other.Result.Clone() : null;
    }

    public TipCloseResponse Clone() {
      return new TipCloseResponse(this);
    }
    public const int ResultFieldNumber = 1;
    private global::Result result_;

    public global::Result Result {
      get { return result_; }
      set {
        result_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as TipCloseResponse);
    }

    public bool Equals(TipCloseResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(Result, other.Result)) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      if (result_ != null) hash ^= Result.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (result_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Result);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (result_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Result);
      }
      return size;
    }

    /// <summary>
    /// Merges other.Result into this one field by field, allocating it first if absent; when other
    /// has no Result nothing changes.
    /// </summary>
    public void MergeFrom(TipCloseResponse other) {
      if (other == null) {
        return;
      }
      if (other.result_ != null) {
        if (result_ == null) {
          result_ = new global::Result();
        }
        Result.MergeFrom(other.Result);
      }
    }

    /// <summary>
    /// Only tag 10 is recognized; every other field is skipped and lost.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            if (result_ == null) {
              result_ = new global::Result();
            }
            input.ReadMessage(result_);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message with a string id, int32 and int64 scalars and a repeated int32 list; unlike the two
  /// messages above it has no nested Result, and Roomid defaults to an empty string rather than
  /// null.
  /// </summary>
  public sealed class RoomBO : pb::IMessage<RoomBO> {
    private static readonly pb::MessageParser<RoomBO> _parser = new pb::MessageParser<RoomBO>(() => new RoomBO());
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public static pb::MessageParser<RoomBO> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::GameMsgReflection.Descriptor.MessageTypes[19]; }
    }

    public RoomBO() {
    }

    /// <summary>
    /// The string is shared by reference, which is harmless since C# strings are immutable, while
    /// Rules is cloned so later Add calls on either message don't affect the other.
    /// </summary>
    public RoomBO(RoomBO other) : this() {
      roomid_ = other.roomid_;
      leftpai_ = other.leftpai_;
      rules_ = other.rules_.Clone();
      roomnum_ = other.roomnum_;
      actplayer_ = other.actplayer_;
      creater_ = other.creater_;
      talkroomid_ = other.talkroomid_;
      lastpai_ = other.lastpai_;
      arrowplayer_ = other.arrowplayer_;
    }

    public RoomBO Clone() {
      return new RoomBO(this);
    }
    public const int RoomidFieldNumber = 1;
    /// <summary>
    /// Starts as an empty string and the setter rejects null, so the Length checks below never meet
    /// a null reference.
    /// </summary>
    private string roomid_ = "";

    public string Roomid {
      get { return roomid_; }
      set {
        // CheckNotNull throws ArgumentNullException for null, so clearing the id means assigning
        // an empty string.
        roomid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int LeftpaiFieldNumber = 2;
    private int leftpai_;

    public int Leftpai {
      get { return leftpai_; }
      set {
        leftpai_ = value;
      }
    }

    public const int RulesFieldNumber = 3;
    /// <summary>
    /// Tag 26 is (3 &lt;&lt; 3) | 2, so the rules are written packed: one tag, the total byte
    /// length, then the varints back to back.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_rules_codec
        = pb::FieldCodec.ForInt32(26);
    private readonly pbc::RepeatedField<int> rules_ = new pbc::RepeatedField<int>();

    public pbc::RepeatedField<int> Rules {
      get { return rules_; }
    }

    public const int RoomnumFieldNumber = 4;
    private int roomnum_;

    public int Roomnum {
      get { return roomnum_; }
      set {
        roomnum_ = value;
      }
    }

    public const int ActplayerFieldNumber = 5;
    private long actplayer_;

    public long Actplayer {
      get { return actplayer_; }
      set {
        actplayer_ = value;
      }
    }

    public const int CreaterFieldNumber = 6;
    private long creater_;

    public long Creater {
      get { return creater_; }
      set {
        creater_ = value;
      }
    }

    public const int TalkroomidFieldNumber = 7;
    private long talkroomid_;

    public long Talkroomid {
      get { return talkroomid_; }
      set {
        talkroomid_ = value;
      }
    }

    public const int LastpaiFieldNumber = 8;
    private int lastpai_;

    public int Lastpai {
      get { return lastpai_; }
      set {
        lastpai_ = value;
      }
    }

    public const int ArrowplayerFieldNumber = 9;
    private long arrowplayer_;

    public long Arrowplayer {
      get { return arrowplayer_; }
      set {
        arrowplayer_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as RoomBO);
    }

    public bool Equals(RoomBO other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // C# string inequality compares by value, ordinally, so two separately built equal ids count
      // as equal.
      if (Roomid != other.Roomid) return false;
      if (Leftpai != other.Leftpai) return false;
      if(!rules_.Equals(other.rules_)) return false;
      if (Roomnum != other.Roomnum) return false;
      if (Actplayer != other.Actplayer) return false;
      if (Creater != other.Creater) return false;
      if (Talkroomid != other.Talkroomid) return false;
      if (Lastpai != other.Lastpai) return false;
      if (Arrowplayer != other.Arrowplayer) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      if (Roomid.Length != 0) hash ^= Roomid.GetHashCode();
      if (Leftpai != 0) hash ^= Leftpai.GetHashCode();
      hash ^= rules_.GetHashCode();
      if (Roomnum != 0) hash ^= Roomnum.GetHashCode();
      if (Actplayer != 0L) hash ^= Actplayer.GetHashCode();
      if (Creater != 0L) hash ^= Creater.GetHashCode();
      if (Talkroomid != 0L) hash ^= Talkroomid.GetHashCode();
      if (Lastpai != 0) hash ^= Lastpai.GetHashCode();
      if (Arrowplayer != 0L) hash ^= Arrowplayer.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// An empty Roomid is skipped like a zero scalar, and the rules list sits between fields 2 and
    /// 4 because output follows field-number order.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (Roomid.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Roomid);
      }
      if (Leftpai != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Leftpai);
      }
      // An empty Rules list writes nothing at all, not even a zero length prefix.
      rules_.WriteTo(output, _repeated_rules_codec);
      if (Roomnum != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(Roomnum);
      }
      if (Actplayer != 0L) {
        output.WriteRawTag(40);
        output.WriteInt64(Actplayer);
      }
      if (Creater != 0L) {
        output.WriteRawTag(48);
        output.WriteInt64(Creater);
      }
      if (Talkroomid != 0L) {
        output.WriteRawTag(56);
        output.WriteInt64(Talkroomid);
      }
      if (Lastpai != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(Lastpai);
      }
      if (Arrowplayer != 0L) {
        output.WriteRawTag(72);
        output.WriteInt64(Arrowplayer);
      }
    }

    public int CalculateSize() {
      int size = 0;
      // ComputeStringSize counts the length prefix and the UTF-8 bytes: Roomid = "ab" gives 1 tag
      // + 1 length + 2 bytes = 4.
      if (Roomid.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Roomid);
      }
      if (Leftpai != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Leftpai);
      }
      // For a packed list the tag and length prefix are counted once for the whole list: Rules =
      // {1, 2} gives 1 + 1 + 1 + 1 = 4 bytes.
      size += rules_.CalculateSize(_repeated_rules_codec);
      if (Roomnum != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Roomnum);
      }
      if (Actplayer != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Actplayer);
      }
      if (Creater != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Creater);
      }
      if (Talkroomid != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Talkroomid);
      }
      if (Lastpai != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Lastpai);
      }
      if (Arrowplayer != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Arrowplayer);
      }
      return size;
    }

    /// <summary>
    /// Roomid is copied only when nonempty, so a merge never clears an existing id; Rules entries
    /// are appended, not replaced.
    /// </summary>
    public void MergeFrom(RoomBO other) {
      if (other == null) {
        return;
      }
      if (other.Roomid.Length != 0) {
        Roomid = other.Roomid;
      }
      if (other.Leftpai != 0) {
        Leftpai = other.Leftpai;
      }
      rules_.Add(other.rules_);
      if (other.Roomnum != 0) {
        Roomnum = other.Roomnum;
      }
      if (other.Actplayer != 0L) {
        Actplayer = other.Actplayer;
      }
      if (other.Creater != 0L) {
        Creater = other.Creater;
      }
      if (other.Talkroomid != 0L) {
        Talkroomid = other.Talkroomid;
      }
      if (other.Lastpai != 0) {
        Lastpai = other.Lastpai;
      }
      if (other.Arrowplayer != 0L) {
        Arrowplayer = other.Arrowplayer;
      }
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            Roomid = input.ReadString();
            break;
          }
          case 16: {
            Leftpai = input.ReadInt32();
            break;
          }
          // Accepts both encodings of field 3: tag 26 is the packed length-delimited form that
          // WriteTo produces, and tag 24 is (3 << 3) | 0, one unpacked varint per tag;
          // AddEntriesFrom reads whichever form the tag signals and appends either way.
          case 26:
          case 24: {
            rules_.AddEntriesFrom(input, _repeated_rules_codec);
            break;
          }
          case 32: {
            Roomnum = input.ReadInt32();
            break;
          }
          case 40: {
            Actplayer = input.ReadInt64();
            break;
          }
          case 48: {
            Creater = input.ReadInt64();
            break;
          }
          case 56: {
            Talkroomid = input.ReadInt64();
            break;
          }
          case 64: {
            Lastpai = input.ReadInt32();
            break;
          }
          case 72: {
            Arrowplayer = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message with an int64 id and three repeated lists, two of int32 and one of BalancePaiOne
  /// messages; since only the id is a scalar, MergeFrom(other) mostly appends.
  /// </summary>
  public sealed class PlayPaiBO : pb::IMessage<PlayPaiBO> {
    private static readonly pb::MessageParser<PlayPaiBO> _parser = new pb::MessageParser<PlayPaiBO>(() => new PlayPaiBO());
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public static pb::MessageParser<PlayPaiBO> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::GameMsgReflection.Descriptor.MessageTypes[20]; }
    }

    public PlayPaiBO() {
    }

    public PlayPaiBO(PlayPaiBO other) : this() {
      playerid_ = other.playerid_;
      // All three lists are cloned so the copy's lists change independently of the source's.
      hadpais_ = other.hadpais_.Clone();
      pailist_ = other.pailist_.Clone();
      guopais_ = other.guopais_.Clone();
    }

    public PlayPaiBO Clone() {
      return new PlayPaiBO(this);
    }
    public const int PlayeridFieldNumber = 1;
    private long playerid_;

    public long Playerid {
      get { return playerid_; }
      set {
        playerid_ = value;
      }
    }

    public const int HadpaisFieldNumber = 2;
    /// <summary>
    /// Tags 18 and 34 are fields 2 and 4 with wire type 2, so both int lists are written packed,
    /// while tag 26 for the message list is field 3 with one length-delimited entry per
    /// BalancePaiOne.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_hadpais_codec
        = pb::FieldCodec.ForInt32(18);
    private readonly pbc::RepeatedField<int> hadpais_ = new pbc::RepeatedField<int>();

    public pbc::RepeatedField<int> Hadpais {
      get { return hadpais_; }
    }

    public const int PailistFieldNumber = 3;
    private static readonly pb::FieldCodec<global::BalancePaiOne> _repeated_pailist_codec
        = pb::FieldCodec.ForMessage(26, global::BalancePaiOne.Parser);
    private readonly pbc::RepeatedField<global::BalancePaiOne> pailist_ = new pbc::RepeatedField<global::BalancePaiOne>();

    public pbc::RepeatedField<global::BalancePaiOne> Pailist {
      get { return pailist_; }
    }

    public const int GuopaisFieldNumber = 4;
    private static readonly pb::FieldCodec<int> _repeated_guopais_codec
        = pb::FieldCodec.ForInt32(34);
    private readonly pbc::RepeatedField<int> guopais_ = new pbc::RepeatedField<int>();

    public pbc::RepeatedField<int> Guopais {
      get { return guopais_; }
    }

    public override bool Equals(object other) {
      return Equals(other as PlayPaiBO);
    }

    public bool Equals(PlayPaiBO other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Playerid != other.Playerid) return false;
      // List comparisons are ordered and element-wise, so Hadpais {1, 2} and {2, 1} make the
      // messages unequal.
      if(!hadpais_.Equals(other.hadpais_)) return false;
      if(!pailist_.Equals(other.pailist_)) return false;
      if(!guopais_.Equals(other.guopais_)) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      if (Playerid != 0L) hash ^= Playerid.GetHashCode();
      hash ^= hadpais_.GetHashCode();
      hash ^= pailist_.GetHashCode();
      hash ^= guopais_.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Playerid uses tag 8, (1 &lt;&lt; 3) | 0; the three lists follow in field order, and each
    /// writes nothing when empty.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (Playerid != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(Playerid);
      }
      hadpais_.WriteTo(output, _repeated_hadpais_codec);
      pailist_.WriteTo(output, _repeated_pailist_codec);
      guopais_.WriteTo(output, _repeated_guopais_codec);
    }

    public int CalculateSize() {
      int size = 0;
      if (Playerid != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Playerid);
      }
      size += hadpais_.CalculateSize(_repeated_hadpais_codec);
      size += pailist_.CalculateSize(_repeated_pailist_codec);
      size += guopais_.CalculateSize(_repeated_guopais_codec);
      return size;
    }

    public void MergeFrom(PlayPaiBO other) {
      if (other == null) {
        return;
      }
      if (other.Playerid != 0L) {
        Playerid = other.Playerid;
      }
      // All three lists are appended, so merging from a copy of this message doubles them, e.g.
      // Hadpais {5, 6} becomes {5, 6, 5, 6}; only a nonzero Playerid overwrites.
      hadpais_.Add(other.hadpais_);
      pailist_.Add(other.pailist_);
      guopais_.Add(other.guopais_);
    }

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
          // Like Rules, Hadpais accepts the packed (18) and unpacked (16) encodings, and Guopais
          // below does the same with 34 and 32; the message list at 26 has a single
          // length-delimited encoding.
          case 18:
          case 16: {
            hadpais_.AddEntriesFrom(input, _repeated_hadpais_codec);
            break;
          }
          case 26: {
            pailist_.AddEntriesFrom(input, _repeated_pailist_codec);
            break;
          }
          case 34:
          case 32: {
            guopais_.AddEntriesFrom(input, _repeated_guopais_codec);
            break;
          }
        }
      }
    }

  }


#endregion Designer generated code
