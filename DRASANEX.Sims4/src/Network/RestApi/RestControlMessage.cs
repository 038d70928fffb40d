/*
 * Protobuf message carrying identifying fields (NucleusId, Ref, Persona, AccessToken) alongside
 * optional Social and Exchange control bodies and a RestApiErrorMessages code. None of its seven
 * fields is marked required, and each declares a 0 or null default, so a message may carry any mix
 * of them.
 */
using DRASANEX.Sims4.Network.Consts;
using DRASANEX.Sims4.Network.Exchange;
using DRASANEX.Sims4.Network.Social;
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.RestApi
{
	public class RestControlMessage : ProtoMessageBaseReduce<RestControlMessage>
	{
		[ProtoMember(1, Type = ValueTypes.UInt64)]
		[DefaultValue(0)]
		public ulong NucleusId
		{
			get;
			set;
		}

		[ProtoMember(2, Type = ValueTypes.UInt64)]
		[DefaultValue(0)]
		public ulong Ref
		{
			get;
			set;
		}

		/// <summary>
		/// String fields default to null, not empty, so an unset Persona or AccessToken stays null
		/// and callers must check for that.
		/// </summary>
		[ProtoMember(3, Type = ValueTypes.String)]
		[DefaultValue(null)]
		public string Persona
		{
			get;
			set;
		}

		[ProtoMember(4, Type = ValueTypes.Message)]
		[DefaultValue(null)]
		public SocialControlMessage Social
		{
			get;
			set;
		}

		[ProtoMember(5, Type = ValueTypes.Message)]
		[DefaultValue(null)]
		public ExchangeControlMessage Exchange
		{
			get;
			set;
		}

		[ProtoMember(6, Type = ValueTypes.Enum)]
		[DefaultValue(0)]
		public RestApiErrorMessages ErrorMessage
		{
			get;
			set;
		}

		[ProtoMember(7, Type = ValueTypes.String)]
		[DefaultValue(null)]
		public string AccessToken
		{
			get;
			set;
		}
	}
}
