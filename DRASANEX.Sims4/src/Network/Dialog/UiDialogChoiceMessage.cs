/*
 * Describes one selectable choice inside a dialog as a protobuf message: a required numeric id,
 * display texts, and an optional UI request with argument messages (exchange, tutorial, command)
 * alongside it. UiDialogMessage holds these in its repeated Choices field.
 */
namespace DRASANEX.Sims4.Network.Dialog
{
  using System;
  using System.ComponentModel;
  using ProtoBuffer.Serialization;
  using DRASANEX.Sims4.Network.Localization;
  
  public class UiDialogChoiceMessage : ProtoMessageBaseReduce<UiDialogChoiceMessage>
  {

    /// <summary>
    /// Members take implicit values by position, starting at 0, so inserting or reordering one
    /// shifts every later number on the wire; SendCommand, for example, is 24 and
    /// ShowFamePerksPanel is 30.
    /// </summary>
    public enum UiDialogChoiceUiRequest
    {
      NoRequest,
      ShowLessons,
      ShowAchievements,
      ShowGalleryItem,
      ShowFamilyInventory,
      ShowSkillPanel,
      ShowSummaryPanel,
      ShowAspirationPanel,
      ShowAspirationUi,
      ShowEventUi,
      ShowCareerPanel,
      ShowRelationshipPanel,
      ShowSimInventory,
      ShowRewardStore,
      ShowMotivePanel,
      ShowStats,
      ShowCollectibles,
      ShowCareerUi,
      TransitionToNeighborhoodSave,
      TransitionToMainMenuNoSave,
      ShowSharePlayerProfile,
      ShowAspirationSelector,
      ShowShareMyLibrary,
      ShowNotebook,
      SendCommand,
      CareerGoToWork,
      CareerWorkFromHome,
      CareerTakePto,
      CareerCallInSick,
      ShowOccultPowersPanel,
      ShowFamePerksPanel,
    }

    /// <summary>
    /// Required and without a DefaultValue; its uint type matches UiDialogResponseMessage.ChoiceId.
    /// </summary>
    [ProtoMemberAttribute(1, ValueTypes.UInt32, Kind=LabelKinds.Required)]
    public uint ChoiceId { get; set; }

    [ProtoMemberAttribute(2, ValueTypes.Message)]
    [DefaultValue(null)]
    public LocalizedString Text { get; set; }
    
    /// <summary>
    /// DefaultValue(0) is NoRequest, the same value an unassigned property already holds.
    /// </summary>
    [ProtoMemberAttribute(3, ValueTypes.Enum)]
    [DefaultValue(0)]
    public UiDialogChoiceMessage.UiDialogChoiceUiRequest UiRequest { get; set; }
    
    [ProtoMemberAttribute(4, ValueTypes.Message)]
    [DefaultValue(null)]
    public UiExchangeArgs ExchangeArgs { get; set; }
    
    [ProtoMemberAttribute(5, ValueTypes.Message)]
    [DefaultValue(null)]
    public UiTutorialArgs TutorialArgs { get; set; }
    
    [ProtoMemberAttribute(6, ValueTypes.Message)]
    [DefaultValue(null)]
    public UiCommandArgs CommandWithArgs { get; set; }
    
    [ProtoMemberAttribute(7, ValueTypes.Message)]
    [DefaultValue(null)]
    public LocalizedString Subtext { get; set; }
    
    [ProtoMemberAttribute(8, ValueTypes.Message)]
    [DefaultValue(null)]
    public LocalizedString DisabledText { get; set; }
  }
}
