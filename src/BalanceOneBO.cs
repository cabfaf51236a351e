/*
 * Defines three protobuf messages: BalanceOneBO carries nine scalar or string fields plus a list
 * of BalancePaiOne messages and a list of ints, BalancePaiOne carries two ints plus an int list,
 * and BalanceAllResponse pairs an optional Result message with a list of BalanceAllBO messages.
 * Every type follows one pattern: its static Parser makes an empty instance that
 * MergeFrom(CodedInputStream) fills by switching on wire tags, WriteTo emits only non-default
 * fields, and CalculateSize must count exactly the bytes WriteTo writes. Nested messages are read
 * through their own Parser and codec. Each type's descriptor is fetched by index from
 * GameMsgReflection.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages
public sealed class BalanceOneBO : pb::IMessage<BalanceOneBO>
{
    /// <summary>
    /// The factory lambda gives each parse a fresh empty instance, so parsed values never leak
    /// between calls; MergeFrom(CodedInputStream) then fills it.
    /// </summary>
    private static readonly pb::MessageParser<BalanceOneBO> _parser = new pb::MessageParser<BalanceOneBO>(() => new BalanceOneBO());
    public static pb::MessageParser<BalanceOneBO> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 10 must match this message's position among the message types GameMsgReflection
      // describes; the other two types here use 11 and 12, so reordering those messages means
      // updating all three indices.
      get { return global::GameMsgReflection.Descriptor.MessageTypes[10]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public BalanceOneBO() {
    }

    /// <summary>
    /// Scalars and immutable strings are assigned directly, while both repeated fields are cloned
    /// into new lists so that adding to or removing from the copy's lists leaves this instance's
    /// lists unchanged.
    /// </summary>
    public BalanceOneBO(BalanceOneBO other) : this() {
      playerid_ = other.playerid_;
      head_ = other.head_;
      nick_ = other.nick_;
      hunum_ = other.hunum_;
      douhunum_ = other.douhunum_;
      point_ = other.point_;
      doubles_ = other.doubles_;
      zhimo_ = other.zhimo_;
      totalpoint_ = other.totalpoint_;
      pailist_ = other.pailist_.Clone();
      hadpais_ = other.hadpais_.Clone();
    }

    public BalanceOneBO Clone() {
      return new BalanceOneBO(this);
    }

    /// <summary>Field number for the "playerid" field.</summary>
    public const int PlayeridFieldNumber = 1;
    /// <summary>
    /// Proto3 scalar: 0 is the default and counts as unset, so it is never written to the wire and
    /// never overwrites a value during MergeFrom.
    /// </summary>
    private long playerid_;
    public long Playerid {
      get { return playerid_; }
      set {
        playerid_ = value;
      }
    }

    /// <summary>Field number for the "head" field.</summary>
    public const int HeadFieldNumber = 2;
    private string head_ = "";
    public string Head {
      get { return head_; }
      set {
        // CheckNotNull throws ArgumentNullException on null, so Head is never null; the empty
        // string is the unset state that WriteTo, CalculateSize and MergeFrom test through Length.
        head_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "nick" field.</summary>
    public const int NickFieldNumber = 3;
    private string nick_ = "";
    public string Nick {
      get { return nick_; }
      set {
        nick_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "hunum" field.</summary>
    public const int HunumFieldNumber = 4;
    private int hunum_;
    public int Hunum {
      get { return hunum_; }
      set {
        hunum_ = value;
      }
    }

    /// <summary>Field number for the "douhunum" field.</summary>
    public const int DouhunumFieldNumber = 5;
    private int douhunum_;
    public int Douhunum {
      get { return douhunum_; }
      set {
        douhunum_ = value;
      }
    }

    /// <summary>Field number for the "point" field.</summary>
    public const int PointFieldNumber = 6;
    private int point_;
    public int Point {
      get { return point_; }
      set {
        point_ = value;
      }
    }

    /// <summary>Field number for the "doubles" field.</summary>
    public const int DoublesFieldNumber = 7;
    private int doubles_;
    public int Doubles {
      get { return doubles_; }
      set {
        doubles_ = value;
      }
    }

    /// <summary>Field number for the "zhimo" field.</summary>
    public const int ZhimoFieldNumber = 8;
    private int zhimo_;
    public int Zhimo {
      get { return zhimo_; }
      set {
        zhimo_ = value;
      }
    }

    /// <summary>Field number for the "totalpoint" field.</summary>
    public const int TotalpointFieldNumber = 9;
    private int totalpoint_;
    public int Totalpoint {
      get { return totalpoint_; }
      set {
        totalpoint_ = value;
      }
    }

    /// <summary>Field number for the "pailist" field.</summary>
    public const int PailistFieldNumber = 10;
    /// <summary>
    /// Tag 82 is (10 &lt;&lt; 3) | 2: field 10 with wire type 2, so each BalancePaiOne is written
    /// as its own length-delimited record, one per list element.
    /// </summary>
    private static readonly pb::FieldCodec<global::BalancePaiOne> _repeated_pailist_codec
        = pb::FieldCodec.ForMessage(82, global::BalancePaiOne.Parser);
    /// <summary>
    /// The list has no setter, so callers change it in place with Add or Clear; it is therefore
    /// never null, which Clone, Equals and MergeFrom rely on.
    /// </summary>
    private readonly pbc::RepeatedField<global::BalancePaiOne> pailist_ = new pbc::RepeatedField<global::BalancePaiOne>();
    public pbc::RepeatedField<global::BalancePaiOne> Pailist {
      get { return pailist_; }
    }

    /// <summary>Field number for the "hadpais" field.</summary>
    public const int HadpaisFieldNumber = 11;
    /// <summary>
    /// Tag 90 is (11 &lt;&lt; 3) | 2, so the ints are written packed: one tag, one length, then the
    /// varints back to back; for [1, 2, 300] that is 1 + 1 + (1 + 1 + 2) = 6 bytes.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_hadpais_codec
        = pb::FieldCodec.ForInt32(90);
    private readonly pbc::RepeatedField<int> hadpais_ = new pbc::RepeatedField<int>();
    public pbc::RepeatedField<int> Hadpais {
      get { return hadpais_; }
    }

    public override bool Equals(object other) {
      return Equals(other as BalanceOneBO);
    }

    /// <summary>
    /// Compares field by field; strings use ordinal ==, and RepeatedField.Equals compares elements
    /// pairwise in order, so the same entries in a different order make the messages unequal.
    /// </summary>
    public bool Equals(BalanceOneBO other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Playerid != other.Playerid) return false;
      if (Head != other.Head) return false;
      if (Nick != other.Nick) return false;
      if (Hunum != other.Hunum) return false;
      if (Douhunum != other.Douhunum) return false;
      if (Point != other.Point) return false;
      if (Doubles != other.Doubles) return false;
      if (Zhimo != other.Zhimo) return false;
      if (Totalpoint != other.Totalpoint) return false;
      if(!pailist_.Equals(other.pailist_)) return false;
      if(!hadpais_.Equals(other.hadpais_)) return false;
      return true;
    }

    public override int GetHashCode() {
      // Only non-default fields are XORed in, so messages that Equals treats as equal always hash
      // alike; XOR lets equal values cancel, e.g. Hunum 5 and Point 5 give 1 ^ 5 ^ 5 = 1, the same
      // hash as an all-default message.
      int hash = 1;
      if (Playerid != 0L) hash ^= Playerid.GetHashCode();
      if (Head.Length != 0) hash ^= Head.GetHashCode();
      if (Nick.Length != 0) hash ^= Nick.GetHashCode();
      if (Hunum != 0) hash ^= Hunum.GetHashCode();
      if (Douhunum != 0) hash ^= Douhunum.GetHashCode();
      if (Point != 0) hash ^= Point.GetHashCode();
      if (Doubles != 0) hash ^= Doubles.GetHashCode();
      if (Zhimo != 0) hash ^= Zhimo.GetHashCode();
      if (Totalpoint != 0) hash ^= Totalpoint.GetHashCode();
      hash ^= pailist_.GetHashCode();
      hash ^= hadpais_.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Fields go out in ascending field-number order, each as a one-byte tag and its value; e.g.
    /// Playerid 300 writes tag 8 = (1 &lt;&lt; 3) | 0 followed by the varint bytes AC 02.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (Playerid != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(Playerid);
      }
      if (Head.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Head);
      }
      if (Nick.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Nick);
      }
      if (Hunum != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(Hunum);
      }
      if (Douhunum != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(Douhunum);
      }
      if (Point != 0) {
        // A negative int32 is sign-extended to 64 bits as a varint, so a Point of -1 takes 10
        // bytes after its tag.
        output.WriteRawTag(48);
        output.WriteInt32(Point);
      }
      if (Doubles != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(Doubles);
      }
      if (Zhimo != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(Zhimo);
      }
      if (Totalpoint != 0) {
        output.WriteRawTag(72);
        output.WriteInt32(Totalpoint);
      }
      pailist_.WriteTo(output, _repeated_pailist_codec);
      hadpais_.WriteTo(output, _repeated_hadpais_codec);
    }

    /// <summary>
    /// Must mirror WriteTo term for term, or length prefixes written by enclosing messages will not
    /// match the bytes; the 1 is the tag byte, which is one byte for every field number up to 15,
    /// so Playerid 300 adds 1 + 2 = 3.
    /// </summary>
    public int CalculateSize() {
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
      if (Hunum != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Hunum);
      }
      if (Douhunum != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Douhunum);
      }
      if (Point != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Point);
      }
      if (Doubles != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Doubles);
      }
      if (Zhimo != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Zhimo);
      }
      if (Totalpoint != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Totalpoint);
      }
      // The repeated-field codecs include the tags, and for the packed int list also the length
      // prefix, so no extra bytes are added here.
      size += pailist_.CalculateSize(_repeated_pailist_codec);
      size += hadpais_.CalculateSize(_repeated_hadpais_codec);
      return size;
    }

    /// <summary>
    /// Follows protobuf merge rules: a non-default scalar or non-empty string in other overwrites
    /// this one, defaults in other leave this unchanged, and lists are appended, so merging twice
    /// from the same source doubles the list lengths.
    /// </summary>
    public void MergeFrom(BalanceOneBO other) {
      if (other == null) {
        return;
      }
      if (other.Playerid != 0L) {
        Playerid = other.Playerid;
      }
      if (other.Head.Length != 0) {
        Head = other.Head;
      }
      if (other.Nick.Length != 0) {
        Nick = other.Nick;
      }
      if (other.Hunum != 0) {
        Hunum = other.Hunum;
      }
      if (other.Douhunum != 0) {
        Douhunum = other.Douhunum;
      }
      if (other.Point != 0) {
        Point = other.Point;
      }
      if (other.Doubles != 0) {
        Doubles = other.Doubles;
      }
      if (other.Zhimo != 0) {
        Zhimo = other.Zhimo;
      }
      if (other.Totalpoint != 0) {
        Totalpoint = other.Totalpoint;
      }
      // Add appends other's elements after the ones already here; the list object itself is kept.
      pailist_.Add(other.pailist_);
      hadpais_.Add(other.hadpais_);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current nested message's length, which
      // ends the loop; fields may arrive in any order, and when a scalar appears more than once
      // the last value read wins.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Unknown tags are skipped rather than rejected, so input carrying extra fields still
          // parses; those fields are dropped and are not written back out.
          default:
            input.SkipLastField();
            break;
          case 8: {
            Playerid = input.ReadInt64();
            break;
          }
          case 18: {
            Head = input.ReadString();
            break;
          }
          case 26: {
            Nick = input.ReadString();
            break;
          }
          case 32: {
            Hunum = input.ReadInt32();
            break;
          }
          case 40: {
            Douhunum = input.ReadInt32();
            break;
          }
          case 48: {
            Point = input.ReadInt32();
            break;
          }
          case 56: {
            Doubles = input.ReadInt32();
            break;
          }
          case 64: {
            Zhimo = input.ReadInt32();
            break;
          }
          case 72: {
            Totalpoint = input.ReadInt32();
            break;
          }
          case 82: {
            pailist_.AddEntriesFrom(input, _repeated_pailist_codec);
            break;
          }
          // Both wire forms of field 11 are accepted: 90 is the packed form with wire type 2, and
          // 88 is a single unpacked varint with wire type 0; AddEntriesFrom looks at the tag just
          // read to decide which layout follows.
          case 90:
          case 88: {
            hadpais_.AddEntriesFrom(input, _repeated_hadpais_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// One element of BalanceOneBO.Pailist; it keeps the same default-skipping, merge and equality
  /// rules as BalanceOneBO.
  /// </summary>
  public sealed class BalancePaiOne : pb::IMessage<BalancePaiOne>
  {
    private static readonly pb::MessageParser<BalancePaiOne> _parser = new pb::MessageParser<BalancePaiOne>(() => new BalancePaiOne());
    public static pb::MessageParser<BalancePaiOne> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::GameMsgReflection.Descriptor.MessageTypes[11]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public BalancePaiOne() {
    }

    /// <summary>
    /// The int list is cloned so that changes to the copy's list do not reach this instance's list.
    /// </summary>
    public BalancePaiOne(BalancePaiOne other) : this() {
      index_ = other.index_;
      huNum_ = other.huNum_;
      pais_ = other.pais_.Clone();
    }

    public BalancePaiOne Clone() {
      return new BalancePaiOne(this);
    }

    /// <summary>Field number for the "index" field.</summary>
    public const int IndexFieldNumber = 1;
    private int index_;
    public int Index {
      get { return index_; }
      set {
        index_ = value;
      }
    }

    /// <summary>Field number for the "huNum" field.</summary>
    public const int HuNumFieldNumber = 2;
    private int huNum_;
    public int HuNum {
      get { return huNum_; }
      set {
        huNum_ = value;
      }
    }

    /// <summary>Field number for the "pais" field.</summary>
    public const int PaisFieldNumber = 3;
    /// <summary>
    /// Tag 26 = (3 &lt;&lt; 3) | 2 makes the list packed: an empty list writes nothing at all, and
    /// a non-empty one writes one tag, one length and then the values.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_pais_codec
        = pb::FieldCodec.ForInt32(26);
    private readonly pbc::RepeatedField<int> pais_ = new pbc::RepeatedField<int>();
    public pbc::RepeatedField<int> Pais {
      get { return pais_; }
    }

    public override bool Equals(object other) {
      return Equals(other as BalancePaiOne);
    }

    public bool Equals(BalancePaiOne other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Index != other.Index) return false;
      if (HuNum != other.HuNum) return false;
      if(!pais_.Equals(other.pais_)) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      if (Index != 0) hash ^= Index.GetHashCode();
      if (HuNum != 0) hash ^= HuNum.GetHashCode();
      // The list's hash is XORed in even when the list is empty, so an empty list still
      // contributes to the result.
      hash ^= pais_.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (Index != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(Index);
      }
      if (HuNum != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(HuNum);
      }
      pais_.WriteTo(output, _repeated_pais_codec);
    }

    public int CalculateSize() {
      int size = 0;
      if (Index != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Index);
      }
      if (HuNum != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(HuNum);
      }
      size += pais_.CalculateSize(_repeated_pais_codec);
      return size;
    }

    public void MergeFrom(BalancePaiOne other) {
      if (other == null) {
        return;
      }
      if (other.Index != 0) {
        Index = other.Index;
      }
      if (other.HuNum != 0) {
        HuNum = other.HuNum;
      }
      pais_.Add(other.pais_);
    }

    /// <summary>
    /// Reads fields until the end of this message's bytes; when it is called through BalanceOneBO's
    /// codec, the input is limited to this element's length prefix.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Index = input.ReadInt32();
            break;
          }
          case 16: {
            HuNum = input.ReadInt32();
            break;
          }
          // As with BalanceOneBO.Hadpais, 26 is the packed form and 24 a single unpacked varint,
          // and both append to the same list.
          case 26:
          case 24: {
            pais_.AddEntriesFrom(input, _repeated_pais_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Pairs an optional Result message with a list of BalanceAllBO messages; unlike the other two
  /// types, it has a field that can be absent rather than just default.
  /// </summary>
  public sealed class BalanceAllResponse : pb::IMessage<BalanceAllResponse>
  {
    private static readonly pb::MessageParser<BalanceAllResponse> _parser = new pb::MessageParser<BalanceAllResponse>(() => new BalanceAllResponse());
    public static pb::MessageParser<BalanceAllResponse> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::GameMsgReflection.Descriptor.MessageTypes[12]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public BalanceAllResponse() {
    }

    public BalanceAllResponse(BalanceAllResponse other) : this() {
      // Clone is called only when a Result is present, so a null Result stays null in the copy
      // instead of throwing.
      Result = other.result_ != null ? other.Result.Clone() : null;
      balans_ = other.balans_.Clone();
    }

    public BalanceAllResponse Clone() {
      return new BalanceAllResponse(this);
    }

    /// <summary>Field number for the "result" field.</summary>
    public const int ResultFieldNumber = 1;
    /// <summary>
    /// For a message field, null means absent and is skipped by WriteTo, CalculateSize and
    /// GetHashCode, while a present but empty Result is still written as tag 10 with length 0.
    /// </summary>
    private global::Result result_;
    public global::Result Result {
      get { return result_; }
      set {
        result_ = value;
      }
    }

    /// <summary>Field number for the "balans" field.</summary>
    public const int BalansFieldNumber = 2;
    /// <summary>
    /// Tag 18 = (2 &lt;&lt; 3) | 2, one length-delimited record for each BalanceAllBO.
    /// </summary>
    private static readonly pb::FieldCodec<global::BalanceAllBO> _repeated_balans_codec
        = pb::FieldCodec.ForMessage(18, global::BalanceAllBO.Parser);
    private readonly pbc::RepeatedField<global::BalanceAllBO> balans_ = new pbc::RepeatedField<global::BalanceAllBO>();
    public pbc::RepeatedField<global::BalanceAllBO> Balans {
      get { return balans_; }
    }

    public override bool Equals(object other) {
      return Equals(other as BalanceAllResponse);
    }

    public bool Equals(BalanceAllResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals covers null on either side: two nulls are equal, null against non-null is
      // unequal, and otherwise Result's own Equals decides.
      if (!object.Equals(Result, other.Result)) return false;
      if(!balans_.Equals(other.balans_)) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      if (result_ != null) hash ^= Result.GetHashCode();
      hash ^= balans_.GetHashCode();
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
      balans_.WriteTo(output, _repeated_balans_codec);
    }

    public int CalculateSize() {
      int size = 0;
      if (result_ != null) {
        // ComputeMessageSize counts the nested message's length prefix as well as its body, so
        // only the one tag byte is added here.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Result);
      }
      size += balans_.CalculateSize(_repeated_balans_codec);
      return size;
    }

    public void MergeFrom(BalanceAllResponse other) {
      if (other == null) {
        return;
      }
      // A Result present in other is merged into this one field by field instead of replacing it,
      // and an empty Result is created first if needed; values already held here survive wherever
      // other's Result has defaults.
      if (other.result_ != null) {
        if (result_ == null) {
          result_ = new global::Result();
        }
        Result.MergeFrom(other.Result);
      }
      balans_.Add(other.balans_);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // If tag 10 occurs more than once, every occurrence is merged into the same Result
            // object, following protobuf's rule for repeated occurrences of a message field.
            if (result_ == null) {
              result_ = new global::Result();
            }
            input.ReadMessage(result_);
            break;
          }
          case 18: {
            balans_.AddEntriesFrom(input, _repeated_balans_codec);
            break;
          }
        }
      }
    }
  }
#endregion
#endregion Designer generated code
