/*
 * Enumerations for charging facilities: who may use one, whether it is free or occupied, what it
 * supplies, how fast it charges, which days it opens and how it is paid. Six of the seven types
 * carry LocalizedResource and give each member a LocalizedDescription key; two also give each
 * member a Resource key, and OpenOnType has neither. Values are set explicitly, so reordering
 * members never changes their numbers.
 */
namespace Move.EvApp.Shared.DTOs.Enums
{
    using Move.EvApp.Shared.Attributes;
    using Move.EvApp.Shared.Localization;

    /// <summary>
    /// Unspecified is 0, so default(AccessibilityType) and any uninitialised field of this type
    /// read as Unspecified.
    /// </summary>
    [LocalizedResource(typeof(Enums))]
    public enum AccessibilityType
    {
        [LocalizedDescription("AccessibilityType_Unspecified_Title")]
        Unspecified = 0,
        [LocalizedDescription("AccessibilityType_Public_Title")]
        Public = 10,
        [LocalizedDescription("AccessibilityType_Restricted_Title")]
        Restricted = 20,
        [LocalizedDescription("AccessibilityType_Paying_Title")]
        Paying = 30
    }

    /// <summary>
    /// Unknown is 0 and therefore the default; OutOfService sits at 100, apart from the 0 to 30
    /// run, so a range check such as value &lt;= Occupied excludes it.
    /// </summary>
    [LocalizedResource(typeof(Enums))]
    public enum AvailabilityType
    {
        [LocalizedDescription("AvailabilityType_Unknown_Title")]
        Unknown = 0,
        [LocalizedDescription("AvailabilityType_Available_Title")]
        Available = 10,
        [LocalizedDescription("AvailabilityType_PartiallyAvailable_Title")]
        PartiallyAvailable = 20,
        [LocalizedDescription("AvailabilityType_Occupied_Title")]
        Occupied = 30,
        [LocalizedDescription("AvailabilityType_OutOfService_Title")]
        OutOfService = 100,
    }

    /// <summary>
    /// Values fall into bands by hundreds, with tens stepping inside a band: Phase100 members take
    /// 10 to 30, Phase200 100 to 130, Phase380 200 to 220, BatteryExchange 300 and Dc members 400
    /// to 420.
    /// </summary>
    [LocalizedResource(typeof(Enums))]
    public enum ChargingFacilityType
    {
        [LocalizedDescription("ChargingFacilityType_Unspecified_Title")]
        Unspecified = 0,
        [LocalizedDescription("ChargingFacilityType_Phase100le10A_Title")]
        Phase100le10A = 10,
        [LocalizedDescription("ChargingFacilityType_Phase100le16A_Title")]
        Phase100le16A = 20,
        [LocalizedDescription("ChargingFacilityType_Phase100le32A_Title")]
        Phase100le32A = 30,
        [LocalizedDescription("ChargingFacilityType_Phase200le10A_Title")]
        Phase200le10A = 100,
        [LocalizedDescription("ChargingFacilityType_Phase200le16A_Title")]
        Phase200le16A = 110,
        [LocalizedDescription("ChargingFacilityType_Phase200le32A_Title")]
        Phase200le32A = 120,
        [LocalizedDescription("ChargingFacilityType_Phase200gt32A_Title")]
        Phase200gt32A = 130,
        [LocalizedDescription("ChargingFacilityType_Phase380le16A_Title")]
        Phase380le16A = 200,
        [LocalizedDescription("ChargingFacilityType_Phase380le32A_Title")]
        Phase380le32A = 210,
        [LocalizedDescription("ChargingFacilityType_Phase380le63A_Title")]
        Phase380le63A = 220,
        [LocalizedDescription("ChargingFacilityType_BatteryExchange_Title")]
        BatteryExchange = 300,
        [LocalizedDescription("ChargingFacilityType_DcLe20KW_Title")]
        DcLe20KW = 400,
        [LocalizedDescription("ChargingFacilityType_DcLe50KW_Title")]
        DcLe50KW = 410,
        [LocalizedDescription("ChargingFacilityType_DcGt50KW_Title")]
        DcGt50KW = 420
    }

    /// <summary>
    /// VerySlow is 0 and the default; the other members rise by ten.
    /// </summary>
    [LocalizedResource(typeof(Enums))]
    public enum ChargingSpeed
    {
        [LocalizedDescription("ChargingSpeed_VerySlow_Title")]
        VerySlow = 0,
        [LocalizedDescription("ChargingSpeed_Slow_Title")]
        Slow = 10,
        [LocalizedDescription("ChargingSpeed_Medium_Title")]
        Medium = 20,
        [LocalizedDescription("ChargingSpeed_Fast_Title")]
        Fast = 30
    }

    /// <summary>
    /// Reuses ChargingSpeed's description keys and its values for Slow, Medium and Fast, but
    /// VerySlow is 5 here, so a numeric cast from ChargingSpeed.VerySlow (0) gives a DisplaySpeed
    /// with no named member, as does default(DisplaySpeed).
    /// </summary>
    [LocalizedResource(typeof(Enums))]
    public enum DisplaySpeed
    {
        [LocalizedDescription("ChargingSpeed_VerySlow_Title")]
        [Resource("snail")]
        VerySlow = 5,
        [LocalizedDescription("ChargingSpeed_Slow_Title")]
        [Resource("turtle")]
        Slow = 10,
        [LocalizedDescription("ChargingSpeed_Medium_Title")]
        [Resource("rabbit")]
        Medium = 20,
        [LocalizedDescription("ChargingSpeed_Fast_Title")]
        [Resource("horse")]
        Fast = 30
    }

    /// <summary>
    /// Counts up by one with Unknown last at 10 rather than at 0, so default(OpenOnType) is
    /// Everyday.
    /// </summary>
    public enum OpenOnType
    {
        Everyday = 0,
        Workdays = 1,
        Weekend = 2,
        Monday = 3,
        Tuesday = 4,
        Wednesday = 5,
        Thursday = 6,
        Friday = 7,
        Saturday = 8,
        Sunday = 9,
        Unknown = 10,
    }

    /// <summary>
    /// All three members share the Resource key chf_active, so that key alone does not tell them
    /// apart; Free is 0 and the default.
    /// </summary>
    [LocalizedResource(typeof(Enums))]
    public enum PaymentType
    {
        [LocalizedDescription("PaymentType_Free_Title")]
        [Resource("chf_active")]
        Free = 0,
        [LocalizedDescription("PaymentType_Roaming_Title")]
        [Resource("chf_active")]
        Roaming = 10,
        [LocalizedDescription("PaymentType_MOVE_Title")]
        [Resource("chf_active")]
        MOVE = 20
    }
}
