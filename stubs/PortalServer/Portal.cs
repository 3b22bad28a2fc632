// Stand-in for the operator's portal: its state (the seed, then what the requests change), the
// tokens it signs, and the DTOs it builds from that state.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Move.EvApp.Generated.Portal.V2;
using Move.EvApp.Shared.DTOs.Enums;
using Move.EvApp.Shared.DTOs.Hubs;
using Move.EvApp.Shared.DTOs.Interfaces;
using Move.EvApp.Shared.DTOs.Location;
using Move.EvApp.Shared.DTOs.Stations;
using Move.EvApp.Shared.Extensions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PortalV1 = Move.EvApp.Generated.Portal.V1;
using PortalV4 = Move.EvApp.Generated.Portal.V4;

namespace PortalServer
{
    /// <summary>
    /// A charge command sent to a station: each status request moves it one step further, as the
    /// station answers in turn.
    /// </summary>
    public class Order
    {
        public int Id { get; set; }
        public SeedTransaction Transaction { get; set; }
        public string[] Steps { get; set; }
        public int Asked { get; set; }

        public string Next() => Steps[Math.Min(Asked++, Steps.Length - 1)];
    }

    public class Portal
    {
        private readonly byte[] _key = RandomNumberGenerator.GetBytes(32);
        private readonly Dictionary<string, string> _codes = new();
        private readonly Dictionary<string, string> _refreshTokens = new();
        private int _nextId = 1;

        public Portal(Seed seed, int tokenLifetimeSeconds)
        {
            Seed = seed;
            TokenLifetimeSeconds = tokenLifetimeSeconds;
            foreach (var rating in seed.Ratings)
            {
                Ratings[(rating.Email, rating.LocationId)] = rating.Value;
                rating.Conveniences.ForEach(type => Conveniences[(rating.Email, rating.LocationId, type)] = true);
            }
        }

        public Seed Seed { get; }
        public int TokenLifetimeSeconds { get; }
        public object Gate { get; } = new();
        public Dictionary<int, Order> Orders { get; } = new();
        public Dictionary<(string Email, long Location), int> Ratings { get; } = new();
        public Dictionary<(string Email, long Location, ConvenienceRatingInputDTOType Type), bool> Conveniences { get; } = new();
        public Dictionary<string, (long Location, byte[] Photo)> Photos { get; } = new();
        public HashSet<(string Email, string HubId)> AccessRequests { get; } = new();

        /// <summary>
        /// Sends a command to the station of the transaction; its id is what the app polls.
        /// </summary>
        public int NewOrder(SeedTransaction transaction, params string[] steps)
        {
            var order = new Order { Id = _nextId++, Transaction = transaction, Steps = steps };
            Orders[order.Id] = order;
            return order.Id;
        }

        public SeedDriver Driver(string email) => Seed.Drivers.FirstOrDefault(d => string.Equals(d.Email, email, StringComparison.OrdinalIgnoreCase));

        public (SeedHub Hub, SeedStation Station) FindEvse(string evseId) => Seed.Hubs
            .SelectMany(h => h.Stations.Select(s => (h, s)))
            .FirstOrDefault(p => p.s.EvseId == evseId);

        public SeedTransaction Running(string evseId) => Seed.Transactions.FirstOrDefault(t => t.EvseId == evseId && t.Stop == null);

        /// <summary>
        /// A code for the driver whose password matches, to exchange at the token address.
        /// </summary>
        public string Authorize(string email, string password)
        {
            var driver = Driver(email);
            if (driver == null || driver.Password != password) return null;
            var code = Guid.NewGuid().ToString("N");
            _codes[code] = driver.Email;
            return code;
        }

        /// <summary>
        /// The token answer for an authorization code, usable once, or for a refresh token, which
        /// holds until sign-out; null when the grant is unknown.
        /// </summary>
        public Dictionary<string, object> Grant(string grantType, string value)
        {
            string email = null, refresh = value;
            var known = value != null && grantType switch
            {
                "authorization_code" => _codes.Remove(value, out email),
                "refresh_token" => _refreshTokens.TryGetValue(value, out email),
                _ => false
            };
            if (!known) return null;
            if (grantType == "authorization_code")
            {
                refresh = Guid.NewGuid().ToString("N");
                _refreshTokens[refresh] = email;
            }

            return new Dictionary<string, object>
            {
                { "access_token", AccessToken(email) },
                { "refresh_token", refresh },
                { "token_type", "Bearer" },
                { "expires_in", TokenLifetimeSeconds }
            };
        }

        public void Revoke(string refreshToken)
        {
            if (refreshToken != null) _refreshTokens.Remove(refreshToken);
        }

        /// <summary>
        /// The signed-in driver of a bearer token whose signature and expiry hold, else null.
        /// </summary>
        public SeedDriver Bearer(string authorization)
        {
            const string prefix = "Bearer ";
            if (authorization == null || !authorization.StartsWith(prefix)) return null;
            var parts = authorization.Substring(prefix.Length).Split('.');
            if (parts.Length != 3 || parts[2] != Sign(parts[0] + "." + parts[1])) return null;
            var payload = JObject.Parse(Encoding.UTF8.GetString(Base64UrlDecode(parts[1])));
            if ((long)payload["exp"] < DateTimeOffset.UtcNow.ToUnixTimeSeconds()) return null;
            return Driver((string)payload["email"]);
        }

        private string AccessToken(string email)
        {
            var now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            var header = Base64Url(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new { alg = "HS256", typ = "JWT" })));
            var payload = Base64Url(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new { email, iat = now, exp = now + TokenLifetimeSeconds })));
            return header + "." + payload + "." + Sign(header + "." + payload);
        }

        private string Sign(string data) => Base64Url(HMACSHA256.HashData(_key, Encoding.UTF8.GetBytes(data)));

        private static string Base64Url(byte[] data) => Convert.ToBase64String(data).TrimEnd('=').Replace('+', '-').Replace('/', '_');

        private static byte[] Base64UrlDecode(string text)
        {
            var s = text.Replace('-', '+').Replace('_', '/');
            return Convert.FromBase64String(s + new string('=', (4 - s.Length % 4) % 4));
        }

        public static T Station<T>(SeedHub hub, SeedStation station) where T : IStationDetailDto, new() => new T
        {
            Id = station.EvseId,
            Name = station.Name,
            PowerSupplied = station.Power,
            ChargingStationLocationId = hub.LocationId,
            ChargingStationId = station.StationId,
            ChargingStationConnectorId = station.StationId * 10 + 1,
            Availability = station.Availability,
            Accessibility = hub.Accessibility,
            ChargingSpeed = station.Speed,
            ChargingFacilities = station.Facilities,
            HasParking = station.Facilities.HasParking(),
            Plugs = station.Plugs,
            OpeningHours = OpeningHours(hub),
            PaymentType = hub.Payment,
            OpenTwentyfourSeven = hub.Open247,
            ResellerPublicName = hub.Reseller
        };

        public static THub Hub<THub, TStation>(SeedHub hub) where THub : AbstractHubDto<TStation>, new() where TStation : IStationDetailDto, new()
        {
            var stations = hub.Stations.Select(s => Station<TStation>(hub, s)).ToList();
            return new THub
            {
                Id = hub.Id,
                Name = hub.Name,
                Address = hub.Address,
                OperatorName = hub.Operator,
                Position = Position(hub),
                Availability = stations.GetHubAvailability(),
                Accessibility = hub.Accessibility,
                ChargingSpeed = stations.Max(s => s.ChargingSpeed),
                PowerSupplied = stations.Max(s => s.PowerSupplied),
                PaymentType = hub.Payment,
                DisplaySpeed = stations.Max(s => s.ChargingSpeed).ToDisplaySpeed(stations.All(s => s.HasParking)),
                PlugsTypes = stations.SelectMany(s => s.Plugs).Distinct().ToArray(),
                Plugs = stations.GetPlugs().ToArray(),
                ChargingStationLocationId = hub.LocationId,
                ChargingStationId = stations.First().ChargingStationId,
                Stations = stations
            };
        }

        public static HubDto HubDetails(SeedHub hub)
        {
            var dto = Hub<HubDto, StationDto>(hub);
            dto.OpeningHours = OpeningHours(hub);
            dto.OpenTwentyfourSeven = hub.Open247;
            dto.ResellerPublicName = hub.Reseller;
            return dto;
        }

        public static GeoLocationDto Position(SeedHub hub) => new() { Latitude = hub.Latitude, Longitude = hub.Longitude };

        private static StationOpeningHourDto[] OpeningHours(SeedHub hub) => hub.OpeningHours
            .Select(o => new StationOpeningHourDto
            {
                OpenDays = o.OpenDays,
                Periods = o.Periods.Select(p => new StationPeriodDto { Begin = p.Begin, End = p.End }).ToArray()
            })
            .ToArray();

        public static PortalV1.AddressDTO Address(SeedHub hub)
        {
            var parts = hub.Address.Split(',', 2);
            var city = parts.Length > 1 ? parts[1].Trim().Split(' ', 2) : new[] { "", "" };
            return new PortalV1.AddressDTO
            {
                Line1 = parts[0].Trim(),
                PostalCode = city[0],
                City = city.Length > 1 ? city[1] : "",
                Country = "CH",
                GpsLatitude = hub.Latitude.ToInvariantString(),
                GpsLongitude = hub.Longitude.ToInvariantString()
            };
        }

        /// <summary>
        /// Energy charged so far: the station's power over the time plugged in, in kWh.
        /// </summary>
        public static double Energy(SeedStation station, DateTimeOffset start, DateTimeOffset stop) =>
            Math.Round(station.Power * (stop - start).TotalHours, 2);

        public double Cost(SeedTransaction transaction) => Math.Round(transaction.Kwh * Seed.PricePerKwh, 2);

        public PortalV4.ActivationDetails ActivationDetails(SeedHub hub, SeedStation station, SeedSubscription subscription) => new()
        {
            Evse = new PortalV4.EvseDTO { EvseId = station.EvseId, CpoId = hub.Id, Power = station.Power },
            PriceDetails = new PortalV4.PriceDetailsDTO
            {
                HasFullDurationRate = false,
                PricePerEnergy = new PortalV4.AmountDTO { Cost = Seed.PricePerKwh }
            },
            Subscription = new PortalV4.SubscriptionDetailsDTO { EvcoId = subscription.EvcoId, MobilityProvider = subscription.MobilityProvider }
        };

        public TransactionListDTO Transaction(SeedTransaction t)
        {
            var (hub, _) = FindEvse(t.EvseId);
            var bill = Seed.Bills.FirstOrDefault(b => b.Id == t.BillId);
            var hasAndCharge = Seed.Drivers.SelectMany(d => d.Subscriptions).Any(s => s.SubscriptionId == t.SubscriptionId && s.HasAndCharge);
            return new TransactionListDTO
            {
                TransactionId = t.TransactionId,
                EvseId = t.EvseId,
                DatetimeStart = t.Start,
                DatetimeStop = t.Stop,
                KwhConsumed = t.Kwh,
                ActivationType = TransactionListDTOActivationType.REMOTE,
                ChargingStationAddress = Address(hub),
                Currency = "CHF",
                TransactionCostAmount = Cost(t),
                AndChargeKmPaid = t.PaidWithAndCharge ? Math.Round(t.Kwh * Seed.KmPerKwh, 1) : null,
                AndChargePayable = hasAndCharge && t.Stop != null && t.BillId == null && !t.PaidWithAndCharge,
                DriverBillStatus = bill?.Status
            };
        }

        /// <summary>
        /// What the transactions since a pack's activation used of each of its advantages.
        /// </summary>
        public ActivatedActivationPackDTO ActivatedPack(SeedSubscription subscription, SeedActivatedPack activated)
        {
            var pack = Seed.Packs.First(p => p.PackId == activated.PackId);
            var transactions = Seed.Transactions.Where(t => t.SubscriptionId == subscription.SubscriptionId && t.Start >= activated.Activated).ToArray();
            var unit = Enum.Parse<ConsumptionAdvantagePackDTOAdvantageUnit>(pack.Unit);
            var used = unit == ConsumptionAdvantagePackDTOAdvantageUnit.KWH
                ? transactions.Sum(t => t.Kwh)
                : transactions.Sum(t => ((t.Stop ?? DateTimeOffset.UtcNow) - t.Start).TotalMinutes);
            return new ActivatedActivationPackDTO
            {
                Name = pack.Name,
                Autorenewed = false,
                Consumptions = new List<ConsumptionAdvantagePackDTO>
                {
                    new() { AdvantageUnit = unit, Consumption = Math.Round(Math.Min(used, pack.Limit), 2), LimitAdvantage = pack.Limit }
                }
            };
        }

        public ActivatedPacksSubscriptionDTO ActivatedPacks(SeedSubscription subscription) => new()
        {
            ActivatedActivationPacks = subscription.ActivatedPacks.Select(a => ActivatedPack(subscription, a)).ToList(),
            ActivatedAutorenewedPacks = new List<ActivatedActivationPackDTO>()
        };

        public IEnumerable<SeedPack> ActivablePacks(SeedSubscription subscription) =>
            Seed.Packs.Where(p => subscription.ActivatedPacks.All(a => a.PackId != p.PackId));

        public PortalV4.RentalSubscriptionDTO Rental(SeedRental rental, SeedSubscription subscription)
        {
            var (hub, station) = FindEvse(rental.EvseId);
            return new PortalV4.RentalSubscriptionDTO
            {
                Id = rental.Id,
                RentalProduct = Product(rental.Product, rental.CostPerMonthVat),
                ChargingStation = new PortalV4.RentalChargingStationDTO
                {
                    ResellerName = hub.Reseller ?? hub.Operator,
                    EvseIds = new List<PortalV4.EvseDTO> { new() { EvseId = station.EvseId, CpoId = hub.Id, Power = station.Power } }
                },
                MobilitySubscription = new PortalV4.MobilitySubscriptionDTO { MemberNumber = subscription.SubscriptionIdentifier, MobilityProviderName = subscription.MobilityProvider },
                Status = rental.Status,
                ValidFrom = rental.ValidFrom,
                ValidTo = rental.ValidTo,
                NextPossibleCancellationDate = rental.Status == PortalV4.RentalSubscriptionStatusDTO.ACTIVE ? (rental.ValidFrom ?? DateTimeOffset.UtcNow).AddMonths(1) : null
            };
        }

        public static PortalV4.RentalProductDTO Product(string name, double costPerMonthVat) => new()
        {
            NameFr = name,
            NameEn = name,
            NameIt = name,
            NameDe = name,
            CostPerMonthVat = costPerMonthVat
        };
    }
}
