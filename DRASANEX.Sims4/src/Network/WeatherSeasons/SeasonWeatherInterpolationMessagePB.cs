/*
 * Declares the messages that store season and weather state by region. A
 * SeasonWeatherInterpolationMessage pairs one interpolated type with a start value and time and an
 * end value and time. SeasonWeatherInterpolations collects these messages, RegionWeather ties them
 * to a region together with event, timing and forecast data, and PersistableWeatherService holds
 * the list of RegionWeather entries.
 */
using System;
using System.ComponentModel;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.WeatherSeasons
{
    public class SeasonWeatherInterpolationMessage : ProtoMessageBaseReduce<SeasonWeatherInterpolationMessage>
    {
        /// <summary>
        /// Values are grouped by thousands, so integer division by 1000 gives the group: 0 for
        /// environmental states (0–4), 1 for weather states (1000–1010) and 2 for skybox overlays
        /// (2000–2007). For example, Wind is 1006, and 1006 / 1000 = 1. A new member placed outside
        /// its group's range would break this grouping.
        /// </summary>
        public enum SeasonWeatherInterpolatedType : int
        {
            // environmental states
            Season = 0,
            LeafAccumulation = 1,
            FlowerGrowth = 2,
            FoliageReduction = 3,
            FoliageColorshift = 4,

            // weather states
            Rainfall = 1000,
            Snowfall = 1001,
            RainAccumulation = 1002,
            SnowAccumulation = 1003,
            WindowFrost = 1004,
            WaterFrozen = 1005,
            Wind = 1006,
            Temperature = 1007,
            Thunder = 1008,
            Lightning = 1009,
            SnowFreshness = 1010,

            // skybox overlay states
            SkyboxPartlyCloudy = 2000,
            SkyboxClear = 2001,
            SkyboxLightrainclouds = 2002,
            SkyboxDarkrainclouds = 2003,
            SkyboxLightsnowclouds = 2004,
            SkyboxDarksnowclouds = 2005,
            SkyboxCloudy = 2006,
            SkyboxHeatwave = 2007,
        }

        /// <summary>
        /// All five fields of this message are required, so each message names its type and both
        /// endpoints. The values are floats, while the times are UInt64 sim-time stamps.
        /// </summary>
        [ProtoMember(1, ValueTypes.Enum, Kind = LabelKinds.Required)]
        public SeasonWeatherInterpolatedType MessageType { get; set; }

        /// <summary>
        /// Start value
        /// </summary>
        [ProtoMember(2, ValueTypes.Float, Kind = LabelKinds.Required)]
        public float StartValue { get; set; }
        /// <summary>
        /// Simtime server number
        /// </summary>
        [ProtoMember(3, ValueTypes.UInt64, Kind = LabelKinds.Required)]
        public ulong StartTime { get; set; }

        /// <summary>
        /// End value
        /// </summary>
        [ProtoMember(4, ValueTypes.Float, Kind = LabelKinds.Required)]
        public float EndValue { get; set; }
        /// <summary>
        /// Simtime server number
        /// </summary>
        [ProtoMember(5, ValueTypes.UInt64, Kind = LabelKinds.Required)]
        public ulong EndTime { get; set; }
    }

    public class SeasonWeatherInterpolations : ProtoMessageBaseReduce<SeasonWeatherInterpolations>
    {
        [ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public SeasonWeatherInterpolationMessage[] SeasonWeatherInterlops { get; set; }
    }

    public class RegionWeather : ProtoMessageBaseReduce<RegionWeather>
    {
        /// <summary>
        /// Region and WeatherEvent use Fixed64, which in protobuf encoding takes eight bytes
        /// whatever the value. The timestamps and forecasts use variable-length UInt64 instead.
        /// </summary>
        [ProtoMember(1, ValueTypes.Fixed64, Kind = LabelKinds.Required)]
        public ulong Region { get; set; }

        [ProtoMember(2, ValueTypes.Message, Kind = LabelKinds.Required)]
        public SeasonWeatherInterpolations Weather { get; set; }

        [ProtoMember(3, ValueTypes.Fixed64, Kind = LabelKinds.Required)]
        public ulong WeatherEvent { get; set; }

        /// <summary>
        /// simtime server number
        /// </summary>
        [ProtoMember(4, ValueTypes.UInt64, Kind = LabelKinds.Required)]
        public ulong ForecastTimeStamp { get; set; }

        /// <summary>
        /// simtime server number
        /// </summary>
        [ProtoMember(5, ValueTypes.UInt64, Kind = LabelKinds.Required)]
        public ulong NextWeatherEventTime { get; set; }

        /// <summary>
        /// Because the field is packed, the forecast IDs are written as one length-prefixed run
        /// instead of one tagged entry each. The two override fields after it are optional and
        /// default to 0.
        /// </summary>
        [ProtoMember(6, ValueTypes.UInt64, Kind = LabelKinds.Repeated, PackMode = ProtoBuffer.Serialization.ProtoPackMode.Packed)]
        public ulong[] Forecasts { get; set; }
        [DefaultValue(0), ProtoMember(7, ValueTypes.UInt64)]
        public ulong OverrideForecast { get; set; }
        [DefaultValue(0), ProtoMember(8, ValueTypes.UInt64)]
        public ulong OverrideForecastSeasonStamp { get; set; }
    }
    public class PersistableWeatherService : ProtoMessageBaseReduce<PersistableWeatherService>
    {
        [ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public RegionWeather[] RegionWeathers { get; set; }
    }
}
