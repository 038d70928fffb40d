/*
 * Declares two UI update messages, each holding one packed repeated field: signed Int64 weather
 * type values in UiWeatherUpdate and unsigned UInt64 forecast instance IDs in
 * UiWeatherForecastUpdate.
 */
using System;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.WeatherSeasons
{
    public class UiWeatherUpdate : ProtoMessageBaseReduce<UiWeatherUpdate>
    {
        [ProtoMember(1, ValueTypes.Int64, Kind = LabelKinds.Repeated, PackMode = ProtoBuffer.Serialization.ProtoPackMode.Packed)]
        public Int64[] WeatherTypeEnums { get; set; }
    }

    public class UiWeatherForecastUpdate : ProtoMessageBaseReduce<UiWeatherForecastUpdate>
    {
        [ProtoMember(1, ValueTypes.UInt64, Kind = LabelKinds.Repeated, PackMode = ProtoBuffer.Serialization.ProtoPackMode.Packed)]
        public UInt64[] ForecastInstanceIds { get; set; }
    }
}
