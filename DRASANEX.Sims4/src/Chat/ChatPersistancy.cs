/*
 * Describes chat groups as nested messages: a ChatPersistancy holds repeated ChatGroup entries,
 * and each group holds a required name plus repeated ChatGroupUser entries. Each type derives from
 * ProtoMessageBaseReduce over itself, and the ProtoMember attributes give every property its field
 * number, value type and label.
 */
using System;
using System.ComponentModel;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Chat
{
  public class ChatPersistancy : ProtoMessageBaseReduce<ChatPersistancy>
  {
      [ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
      public ChatGroup[] Groups { get; set; }

      public class ChatGroup : ProtoMessageBaseReduce<ChatGroup>
      {
          /// <summary>
          /// Group Name
          /// </summary>
          [ProtoMember(1, ValueTypes.String, Kind = LabelKinds.Required)]
          public string GroupName { get; set; }

          [ProtoMember(2, ValueTypes.Message, Kind = LabelKinds.Repeated)]
          public ChatGroupUser[] Users { get; set; }

          /// <summary>
          /// Only NucleusId is required, and Name defaults to null, so a user entry can carry an ID
          /// with no name.
          /// </summary>
          public class ChatGroupUser : ProtoMessageBaseReduce<ChatGroupUser>
          {
              /// <summary>
              /// The NucleusID the user is for
              /// </summary>
              [ProtoMember(1, ValueTypes.UInt64, Kind = LabelKinds.Required)]
              public ulong NucleusId { get; set; }

              /// <summary>
              /// The Name associated with the NucleusID
              /// </summary>
              [DefaultValue(null), ProtoMember(2, ValueTypes.String)]
              public string Name { get; set; }
          }
      }
  }
}
