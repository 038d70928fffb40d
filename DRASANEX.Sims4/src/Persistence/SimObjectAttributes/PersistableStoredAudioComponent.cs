using System.ComponentModel;
using DRASANEX.Sims4.Network.Audio;
using ProtoBuffer.Serialization;
namespace DRASANEX.Sims4.Persistence.SimObjectAttributes {
	/// <summary>
	/// Stored sound data; SoundResource is null when field 1 is absent.
	/// </summary>
	public class PersistableStoredAudioComponent : ProtoMessageBaseReduce<PersistableStoredAudioComponent> {
		[ProtoMember(1, (ValueTypes) 11)]
		[DefaultValue(null)]
		public SoundResource SoundResource {
			get;
			set;
		}
		[ProtoMember(2, (ValueTypes) 13)]
		[DefaultValue(0u)]
		public uint ChannelValuesInt {
			get;
			set;
		}
	}
}
