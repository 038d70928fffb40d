/*
 * Describes vet clinic outfit setup: VetClinicConfiguration holds repeated CareerOutfit messages,
 * each with a required OutfitIndex and an optional Mannequin message whose type comes from the
 * Persistence.SimObjectAttributes namespace.
 */
using System;
using System.ComponentModel;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Venue
{
    public class CareerOutfit : ProtoMessageBaseReduce<CareerOutfit>
    {
        public CareerOutfit()
        {
            OutfitIndex = 0;
        }
        
        [DefaultValue(0), ProtoMember(1, ValueTypes.UInt32, Kind = LabelKinds.Required)]
        public uint OutfitIndex { get; set; }
        
        [DefaultValue(null), ProtoMember(2, ValueTypes.Message)]
        public DRASANEX.Sims4.Persistence.SimObjectAttributes.MannequinSimData Mannequin { get; set; }
    }

    public class VetClinicConfiguration : ProtoMessageBaseReduce<VetClinicConfiguration>
    {
        /// <summary>
        /// With no explicit values, C# numbers these as MaleEmployee = 0 and FemaleEmployee = 1.
        /// </summary>
        public enum VetClinicOutfitType : int
        {
            MaleEmployee,
            FemaleEmployee
        }

        [ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public CareerOutfit[] Outfits { get; set; }
    }
}
