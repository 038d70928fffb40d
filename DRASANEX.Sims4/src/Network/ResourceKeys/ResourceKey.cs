/*
 * Protobuf key made of a uint Type, a uint Group and a ulong Instance, all required on the wire.
 * It adds value equality, hashing, ordering and two text forms on top of these three parts. The
 * ==, != and Equals members all compare the same three parts, so keys with equal parts behave as
 * equal wherever they are used.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System;

namespace DRASANEX.Sims4.Network.ResourceKeys
{
	public class ResourceKey : ProtoMessageBaseReduce<ResourceKey>, IComparable<ResourceKey>
	{
		/// <summary>
		/// Shared empty key that Empty hands out, created once by the static constructor.
		/// </summary>
		private static ResourceKey _empty;

		static ResourceKey()
		{
			ResourceKey._empty = new ResourceKey();
		}

		public ResourceKey()
		{
		}

		public ResourceKey(uint type, uint group, ulong instance) : this()
		{
			this.Type = type;
			this.Group = group;
			this.Instance = instance;
		}

		/// <summary>
		/// Setters are public, so a caller could change the shared instance. The getter returns it
		/// only while all three parts are still zero, and otherwise replaces the cache with a new
		/// instance.
		/// </summary>
		public static ResourceKey Empty
		{
			get
			{
				if (ResourceKey._empty.IsEmpty)
				{
					return ResourceKey._empty;
				}
				return ResourceKey._empty = new ResourceKey();
			}
		}

		[ProtoMember(1, Kind = LabelKinds.Required, Type = ValueTypes.UInt32)]
		public uint Type
		{
			get;
			set;
		}

		[ProtoMember(2, Kind = LabelKinds.Required, Type = ValueTypes.UInt32)]
		public uint Group
		{
			get;
			set;
		}

		[ProtoMember(3, Kind = LabelKinds.Required, Type = ValueTypes.UInt64)]
		public ulong Instance
		{
			get;
			set;
		}

		public bool IsEmpty
		{
			get
			{
				return this.Type == 0u && this.Group == 0u && this.Instance == 0uL;
			}
		}

		public bool Equals(uint type, uint group, ulong instance)
		{
			return this.Type == type && this.Group == group && this.Instance == instance;
		}

		public override bool Equals(object obj)
		{
			if (obj != null)
			{
				ResourceKey resourceKey = obj as ResourceKey;
				if (resourceKey != null)
				{
					return this.Type == resourceKey.Type && this.Group == resourceKey.Group && this.Instance == resourceKey.Instance;
				}
			}
			return false;
		}

		/// <summary>
		/// XORs the low and high 32 bits of Instance with Type and Group. For example, Type 1,
		/// Group 2 and Instance 0x300000004 give 4^3^1^2 = 4. Equal keys share all parts, so they
		/// always hash alike.
		/// </summary>
		public override int GetHashCode()
		{
			return (int)((uint)this.Instance ^ (uint)(this.Instance >> 32) ^ this.Type ^ this.Group);
		}

		/// <summary>
		/// Orders by Type, then Group, then Instance, and returns only -1, 0 or 1. The argument
		/// must not be null, because its parts are read without a check.
		/// </summary>
		public int CompareTo(ResourceKey other)
		{
			if (this.Type != other.Type)
			{
				return (this.Type >= other.Type) ? 1 : -1;
			}
			if (this.Group != other.Group)
			{
				return (this.Group >= other.Group) ? 1 : -1;
			}
			if (this.Instance == other.Instance)
			{
				return 0;
			}
			return (this.Instance >= other.Instance) ? 1 : -1;
		}

		public override string ToString()
		{
			// Format index 1 is Group, 2 is Instance and 0 is Type. Type 1, Group 2 and Instance 3
			// give "0x00000002!0x0000000000000003.0x00000001".
			return string.Format("0x{1:x8}!0x{2:x16}.0x{0:x8}", this.Type, this.Group, this.Instance);
		}

		public string ToString(bool inverted)
		{
			// The inverted form puts Type first: the same key gives
			// "0x00000001.0x00000002!0x0000000000000003". Passing false matches ToString().
			if (inverted)
			{
				return string.Format("0x{0:x8}.0x{1:x8}!0x{2:x16}", this.Type, this.Group, this.Instance);
			}
			return string.Format("0x{1:x8}!0x{2:x16}.0x{0:x8}", this.Type, this.Group, this.Instance);
		}

		public static bool operator ==(ResourceKey key1, ResourceKey key2)
		{
			// The casts to object make these reference and null tests, because using == on
			// ResourceKey inside this operator would call itself again. Two null keys are equal,
			// and exactly one null key is unequal.
			return (object)key1 == (object)key2 || ((object)key1 != null && (object)key2 != null && key1.Type == key2.Type && key1.Group == key2.Group && key1.Instance == key2.Instance);
		}

		public static bool operator !=(ResourceKey key1, ResourceKey key2)
		{
			// Exact negation of == by De Morgan's rule, so the two operators never agree.
			return (object)key1 != (object)key2 && ((object)key1 == null || (object)key2 == null || key1.Type != key2.Type || key1.Group != key2.Group || key1.Instance != key2.Instance);
		}
	}
}
