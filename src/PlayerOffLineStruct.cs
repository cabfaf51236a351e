/*
 * Holds a long player id and an int named Offon as a protobuf message with two scalar fields,
 * numbered 1 and 2, and converts it to and from the protobuf binary wire format. WriteTo and
 * CalculateSize must agree byte for byte, because callers size buffers from CalculateSize before
 * writing. Fields left at zero are never written and read back as zero, so zero and absent look
 * the same. The two MergeFrom overloads update an existing instance in place, while Parser builds
 * a fresh one for each parse.
 */
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

public sealed class PlayerOffLineStruct : pb::IMessage, pb::IMessage<PlayerOffLineStruct>, global::System.IEquatable<PlayerOffLineStruct>, pb::IDeepCloneable<PlayerOffLineStruct> {
        /// <summary>
        /// The factory creates a new empty instance for each parse, which
        /// MergeFrom(CodedInputStream) then fills.
        /// </summary>
        private static readonly pb::MessageParser<PlayerOffLineStruct> _parser = new pb::MessageParser<PlayerOffLineStruct>(() => new PlayerOffLineStruct());
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<PlayerOffLineStruct> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor {
          // Looks up position 7 in the message list of LoginMsgReflection's descriptor, so this
          // index must match where this message sits in that list.
          get { return LoginMsgReflection.Descriptor.MessageTypes[7]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public PlayerOffLineStruct() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public PlayerOffLineStruct(PlayerOffLineStruct other) : this() {
          // Both fields are value types, so the copy shares no state with other and Clone yields
          // an independent instance.
          playerid_ = other.playerid_;
          offon_ = other.offon_;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public PlayerOffLineStruct Clone() {
          return new PlayerOffLineStruct(this);
        }

        /// <summary>Field number for the "Playerid" field.</summary>
        public const int PlayeridFieldNumber = 1;
        private long playerid_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public long Playerid {
          get { return playerid_; }
          set {
            playerid_ = value;
          }
        }

        /// <summary>Field number for the "offon" field.</summary>
        public const int OffonFieldNumber = 2;
        private int offon_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int Offon {
          get { return offon_; }
          set {
            offon_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
          return Equals(other as PlayerOffLineStruct);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(PlayerOffLineStruct other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          if (Playerid != other.Playerid) return false;
          if (Offon != other.Offon) return false;
          return true;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
          // Starting at 1 and XORing in only non-zero fields gives the default instance the hash
          // 1, and equal instances always hash equal, as Equals requires.
          int hash = 1;
          if (Playerid != 0L) hash ^= Playerid.GetHashCode();
          if (Offon != 0) hash ^= Offon.GetHashCode();
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString() {
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
          if (Playerid != 0L) {
            // Tag 8 is field number 1 shifted left three bits with varint wire type 0; field 2
            // gives 16 the same way.
            output.WriteRawTag(8);
            output.WriteInt64(Playerid);
          }
          if (Offon != 0) {
            output.WriteRawTag(16);
            output.WriteInt32(Offon);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
          int size = 0;
          if (Playerid != 0L) {
            // One byte for the tag plus the varint length: Playerid 300 needs 2 varint bytes, so
            // this adds 3. A negative Offon takes 10 bytes, because int32 values are sign-extended
            // to 64 bits on the wire.
            size += 1 + pb::CodedOutputStream.ComputeInt64Size(Playerid);
          }
          if (Offon != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(Offon);
          }
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(PlayerOffLineStruct other) {
          if (other == null) {
            return;
          }
          // A zero in other counts as unset and never overwrites, so this merge cannot clear a
          // field back to zero.
          if (other.Playerid != 0L) {
            Playerid = other.Playerid;
          }
          if (other.Offon != 0) {
            Offon = other.Offon;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
          uint tag;
          // ReadTag returns 0 at the end of input, which ends the loop; if a tag repeats, the
          // later value overwrites the earlier one.
          while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
              default:
                // Unknown tags are skipped and their data is discarded, not kept.
                input.SkipLastField();
                break;
              case 8: {
                Playerid = input.ReadInt64();
                break;
              }
              case 16: {
                Offon = input.ReadInt32();
                break;
              }
            }
          }
        }
      }
