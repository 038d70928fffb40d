/*
 * Protobuf message for a sim's client-side state. It holds a required id, required active and
 * plumbbob-visibility flags, and an optional plumbbob colour taken from the nested enum.
 */
using System;
using System.ComponentModel;
using ProtoBuffer;
using ProtoBuffer.Serialization;
using DRASANEX.Sims4.Network;

namespace DRASANEX.Sims4.Network.Sims
{
    public class UpdateClientSim : ProtoMessageBaseReduce<UpdateClientSim>
    {
        [ProtoMember(1, ValueTypes.UInt64, Kind = LabelKinds.Required)]
		public ulong Id { get; set; }

		[ProtoMember(2, ValueTypes.Bool, Kind = LabelKinds.Required)]
		public bool Active { get; set; }

		[ProtoMember(3, ValueTypes.Bool, Kind = LabelKinds.Required)]
		public bool PlumbbobVisible { get; set; }
		
		[ProtoMember(4, ValueTypes.Enum)]
		[DefaultValue(0)]
		public PB_Color PlumbbobColor { get; set; }
		
		/// <summary>
		/// The enum is sent as its number, so Green and Blue must keep the values 1 and 2 for
		/// encoded data to stay readable.
		/// </summary>
		public enum PB_Color
        {
			Green = 1,
			Blue = 2
        }
    }
}
