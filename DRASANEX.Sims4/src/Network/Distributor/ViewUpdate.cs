/*
 * Batches distributor operations by channel: each ViewUpdateEntry pairs a required operation
 * channel with a required operation list, and ViewUpdate holds a repeated list of these entries.
 */
namespace DRASANEX.Sims4.Network.Distributor
{
  using ProtoBuffer.Serialization;
  
  
  public class ViewUpdateEntry : ProtoMessageBaseReduce<ViewUpdateEntry>
  {
    
    /// <summary>
    /// Consts and DistributorOps resolve through the enclosing DRASANEX.Sims4.Network namespace.
    /// </summary>
    [ProtoMemberAttribute(1, ValueTypes.Message, Kind=LabelKinds.Required)]
    public Consts.OperationChannel PrimaryChannel { get; set; }
    
    [ProtoMemberAttribute(2, ValueTypes.Message, Kind=LabelKinds.Required)]
    public DistributorOps.OperationList OperationList { get; set; }
  }
  
  public class ViewUpdate : ProtoMessageBaseReduce<ViewUpdate>
  {
    
    [ProtoMemberAttribute(1, ValueTypes.Message, Kind=LabelKinds.Repeated)]
    public ViewUpdateEntry[] Entries { get; set; }
  }
}
