/*
 * Extends RadarDto with six enum-array station filters that serve both MVC model binding and JSON.
 * Each filter is read and written through EnumArrayConverter and EnumArrayBinder, and the display
 * metadata orders them from 4 to 9. A new instance starts with every filter taken from
 * StationFilteringDtoExtensions. Clone copies the filters, plus Longitude, Latitude and Radius,
 * into a subtype, and MapZoneInputDto.Create uses it this way.
 */
using Microsoft.AspNetCore.Mvc;
using Move.EvApp.Shared.Components;
using Move.EvApp.Shared.DTOs.Enums;
using Move.EvApp.Shared.DTOs.Location;
using Move.EvApp.Shared.Extensions;
using Move.EvApp.Shared.Localization;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace Move.EvApp.Shared.DTOs.Stations
{
    public class StationFilteringDto : RadarDto
    {
        /// <summary>
        /// Bound from the request key "facilities" and written under the same JSON name, so the
        /// wire name differs from the property name.
        /// </summary>
        [Display(ResourceType = typeof(Entities), Name = nameof(Entities.Station_ChargingFacilities_Title), Order = 4)]
        [JsonConverter(typeof(EnumArrayConverter))]
        [ModelBinder(BinderType = typeof(EnumArrayBinder))]
        [BindProperty(Name = "facilities")]
        [JsonProperty("facilities")]
        public ChargingFacilityType[] ChargingFacilities { get; set; }

        /// <summary>
        /// No binding or JSON name is given here, unlike facilities and payments, so the property
        /// name is used as it is.
        /// </summary>
        [Display(ResourceType = typeof(Entities), Name = nameof(Entities.Station_Plugs_Title), Order = 5)]
        [JsonConverter(typeof(EnumArrayConverter))]
        [ModelBinder(BinderType = typeof(EnumArrayBinder))]
        public PlugType[] Plugs { get; set; }

        /// <summary>
        /// Exposed as "payments" for both model binding and JSON.
        /// </summary>
        [Display(ResourceType = typeof(Entities), Name = nameof(Entities.Station_PaymentTypes_Title), Order = 6)]
        [JsonConverter(typeof(EnumArrayConverter))]
        [ModelBinder(BinderType = typeof(EnumArrayBinder))]
        [BindProperty(Name = "payments")]
        [JsonProperty("payments")]
        public PaymentType[] PaymentTypes { get; set; }
        
        [Display(ResourceType = typeof(Entities), Name = nameof(Entities.Station_Accessibilities_Title), Order = 7)]
        [JsonConverter(typeof(EnumArrayConverter))]
        [ModelBinder(BinderType = typeof(EnumArrayBinder))]
        public AccessibilityType[] Accessibilities { get; set; }

        [Display(ResourceType = typeof(Entities), Name = nameof(Entities.Station_Availabilities_Title), Order = 8)]
        [JsonConverter(typeof(EnumArrayConverter))]
        [ModelBinder(BinderType = typeof(EnumArrayBinder))]
        public AvailabilityType[] Availabilities { get; set; }

        [Display(ResourceType = typeof(Entities), Name = nameof(Entities.Station_ChargingSpeeds_Title), Order = 9)]
        [JsonConverter(typeof(EnumArrayConverter))]
        [ModelBinder(BinderType = typeof(EnumArrayBinder))]
        public ChargingSpeed[] ChargingSpeeds { get; set; }
        
        /// <summary>
        /// Default constructor need for model validation serialization/deserialization
        /// </summary>
        public StationFilteringDto()
        {
            // Filters start from these defaults rather than null. A request that leaves out a
            // filter keeps the default instead of ending up with an empty or null filter.
            ChargingFacilities = StationFilteringDtoExtensions.ChargingFacilities;
            PaymentTypes = StationFilteringDtoExtensions.PaymentTypes;
            Plugs = StationFilteringDtoExtensions.PlugTypes;
            Accessibilities = StationFilteringDtoExtensions.AccessibilityTypes;
            ChargingSpeeds = StationFilteringDtoExtensions.ChargingSpeeds;
            Availabilities = StationFilteringDtoExtensions.AvailabilityTypes;
        }

        /// <summary>
        /// The initializer assigns the same sources the constructor has already used, so the radar
        /// fields stay at their defaults.
        /// </summary>
        public static StationFilteringDto CreateAvailabilityFilter()
        {
            return new StationFilteringDto
            {
                ChargingFacilities = StationFilteringDtoExtensions.ChargingFacilities,
                PaymentTypes = StationFilteringDtoExtensions.PaymentTypes,
                Plugs = StationFilteringDtoExtensions.PlugTypes,
                Accessibilities = StationFilteringDtoExtensions.AccessibilityTypes,
                ChargingSpeeds = StationFilteringDtoExtensions.ChargingSpeeds,
                Availabilities = StationFilteringDtoExtensions.AvailabilityTypes
            };
        }

        /// <summary>
        /// The six arrays are shared by reference, not copied. Any member that is not listed, such
        /// as Level on MapZoneInputDto, keeps its default until the caller sets it.
        /// </summary>
        public static T Clone<T>(StationFilteringDto copy) where T : StationFilteringDto, new()
        {
            // new T runs the constructor first, and the copied values then overwrite its defaults.
            // A null filter in copy therefore stays null in the clone.
            return new T
            {
                ChargingFacilities = copy.ChargingFacilities,
                PaymentTypes = copy.PaymentTypes,
                Plugs = copy.Plugs,
                Accessibilities = copy.Accessibilities,
                ChargingSpeeds = copy.ChargingSpeeds,
                Availabilities = copy.Availabilities,
                Longitude = copy.Longitude,
                Latitude = copy.Latitude,
                Radius = copy.Radius
            };
        }
    }
}
