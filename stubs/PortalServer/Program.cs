// Stand-in for the operator's portal: the routes that the app's clients call, answered from the
// state in Portal.cs. Start it with --urls http://127.0.0.1:5080; --TokenLifetimeSeconds sets how
// long an access token holds (3600 by default).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Move.EvApp.Generated.Portal.V2;
using Move.EvApp.Shared.Components;
using Move.EvApp.Shared.DTOs.Enums;
using Move.EvApp.Shared.DTOs.Hubs;
using Move.EvApp.Shared.DTOs.Location;
using Move.EvApp.Shared.DTOs.Map;
using Move.EvApp.Shared.DTOs.MapClustering;
using Move.EvApp.Shared.DTOs.MapClustering.Clustering;
using Move.EvApp.Shared.DTOs.Promotion;
using Move.EvApp.Shared.DTOs.StateModel;
using Move.EvApp.Shared.DTOs.Stations;
using Move.EvApp.Shared.Extensions;
using Newtonsoft.Json;
using PortalServer;
using PortalV1 = Move.EvApp.Generated.Portal.V1;
using PortalV3 = Move.EvApp.Generated.Portal.V3;
using PortalV4 = Move.EvApp.Generated.Portal.V4;

// Serves the app's portal routes from one in-memory state that is loaded from seed.json beside the
// binary and held in a Portal object. Every handler reads or changes that state under the portal's
// Gate lock, either through Locked or by locking Gate itself. Routes under /api first pass a
// filter that turns the bearer token into a signed-in driver and stores it in the request's Items,
// where Me finds it for the handlers. Starting or stopping a charge records a transaction and
// opens an order, and the client then polls that order's status. The map searches answer with
// protobuf payloads in Base64, and the bill PDFs are written by hand in Pdf.
var builder = WebApplication.CreateBuilder(args);
var app = builder.Build();
var seed = JsonConvert.DeserializeObject<Seed>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "seed.json")));
var portal = new Portal(seed, app.Configuration.GetValue("TokenLifetimeSeconds", 3600));
const string Success = "000", BusinessError = "001", NotFound = "203";

IResult Json(object value) => Results.Content(JsonConvert.SerializeObject(value), "application/json");

async Task<T> Body<T>(HttpRequest request)
{
    using var reader = new StreamReader(request.Body);
    return JsonConvert.DeserializeObject<T>(await reader.ReadToEndAsync());
}

// Each handler runs under the portal's lock, so concurrent requests see whole changes.
IResult Locked(Func<IResult> handler)
{
    lock (portal.Gate) return handler();
}

SeedDriver Me(HttpContext context) => (SeedDriver)context.Items["driver"];

SeedSubscription Subscription(HttpContext context, long id) => Me(context).Subscriptions.FirstOrDefault(s => s.SubscriptionId == id);

SeedTransaction OwnTransaction(HttpContext context, int? id) => portal.Seed.Transactions
    .FirstOrDefault(t => t.TransactionId == id && Me(context).Subscriptions.Any(s => s.SubscriptionId == t.SubscriptionId));

T[] Enums<T>(HttpRequest request, string name, T[] all) where T : struct, Enum => request.Query.TryGetValue(name, out var values)
    ? (T[])EnumArrayBinder.Parse(typeof(T), values.SelectMany(v => v.Split(',', StringSplitOptions.RemoveEmptyEntries)).ToArray())
    : all;

double Number(HttpRequest request, string name) => double.Parse(request.Query[name], System.Globalization.CultureInfo.InvariantCulture);

IEnumerable<HubListLightDto> Lights(IEnumerable<SeedHub> hubs, StationFilteringDto filter) => hubs
    .Select(Portal.Hub<HubListDto, StationListDto>)
    .Filter(filter)
    .Select(light =>
    {
        var hub = portal.Seed.Hubs.First(h => h.Id == light.Id);
        light.ChargingStationLocationId = hub.LocationId;
        light.ChargingStationId = hub.Stations.First().StationId;
        light.PlugsTypesAsFlags = light.PlugsTypes.ComputeAsFlags();
        return light;
    });

// Below the last level, hubs that share a grid cell of the level's zoom (a quarter of a map tile)
// are sent as one cluster when there are enough of them; the cluster sits on its hub nearest to
// their centroid.
MapZoneDto Zone(HubListLightDto[] hubs, int level)
{
    if (level >= MapClusteringService.LayersValues.Length)
    {
        return new MapZoneDto { Hubs = hubs, Clusters = Array.Empty<ClusterDto>() };
    }

    var cell = 360.0 / Math.Pow(2, MapClusteringService.LayersValues[level]) / 4;
    var groups = hubs.GroupBy(h => (Math.Floor(h.Position.Latitude / cell), Math.Floor(h.Position.Longitude / cell))).ToArray();
    return new MapZoneDto
    {
        Hubs = groups.Where(g => g.Count() < Config.MinClusterSize).SelectMany(g => g).ToArray(),
        Clusters = groups.Where(g => g.Count() >= Config.MinClusterSize).Select(g =>
        {
            var centroid = new GeoLocationDto { Latitude = g.Average(h => h.Position.Latitude), Longitude = g.Average(h => h.Position.Longitude) };
            return new ClusterDto { Position = g.OrderBy(h => h.Position.GetDistance(centroid)).First().Position, Count = g.Count() };
        }).ToArray()
    };
}

// The operator's sign-in: the form posts the driver's credentials, a match is sent back to the
// app's redirect address with a code to exchange for tokens.
app.MapPost("/oauth/authorize", async (HttpRequest request) =>
{
    var form = await request.ReadFormAsync();
    string code;
    lock (portal.Gate) code = portal.Authorize(form["username"], form["password"]);
    if (code == null) return Results.Text("Invalid username or password.", statusCode: 401);
    return Results.Redirect($"{request.Query["redirect_uri"]}?code={code}&state={Uri.EscapeDataString(request.Query["state"].ToString())}");
});

app.MapPost("/oauth/token", async (HttpRequest request) =>
{
    var form = await request.ReadFormAsync();
    return Locked(() =>
    {
        var value = form["grant_type"] == "refresh_token" ? form["refresh_token"] : form["code"];
        var tokens = portal.Grant(form["grant_type"], value);
        return tokens == null ? Results.Json(new { error = "invalid_grant" }, statusCode: 400) : Json(tokens);
    });
});

app.MapPost("/oauth/logout", async (HttpRequest request) =>
{
    var form = await request.ReadFormAsync();
    return Locked(() =>
    {
        portal.Revoke(form["refresh_token"]);
        return Results.Ok();
    });
});

// The public side: promotion, hubs on the map, hub details, ratings and photos of a location.
app.MapGet("/api/v2/move/promotion", () =>
{
    var promotion = portal.Seed.Promotion;
    var now = DateTime.UtcNow;
    if (promotion == null || now < promotion.StartDate || now > promotion.EndDate) return Results.NoContent();
    return Json(new PromotionDto
    {
        Id = promotion.Id,
        StartDate = promotion.StartDate,
        EndDate = promotion.EndDate,
        Contents = new List<PromotionContentDto> { new() { Lang = promotion.Lang, Html = promotion.Html } }
    });
});

// The filter of a search, from its query.
MapZoneInputDto Filter(HttpRequest request)
{
    var all = new StationFilteringDto();
    return new MapZoneInputDto
    {
        Latitude = Number(request, "latitude"),
        Longitude = Number(request, "longitude"),
        Radius = Number(request, "radius"),
        ChargingFacilities = Enums(request, "facilities", all.ChargingFacilities),
        PaymentTypes = Enums(request, "payments", all.PaymentTypes),
        Plugs = Enums(request, "plugs", all.Plugs),
        Accessibilities = Enums(request, "accessibilities", all.Accessibilities),
        ChargingSpeeds = Enums(request, "chargingSpeeds", all.ChargingSpeeds),
        Availabilities = Enums(request, "availabilities", all.Availabilities),
        Level = request.Query.ContainsKey("level") ? int.Parse(request.Query["level"]) : 0
    };
}

// A search answers from the hubs in its circle that keep a station through its filters; a
// filter that names no member is refused.
IResult Search(HttpRequest request, Func<MapZoneInputDto, HubListLightDto[], object> answer)
{
    MapZoneInputDto filter;
    try
    {
        filter = Filter(request);
    }
    catch (Exception e) when (e is ArgumentException or FormatException)
    {
        return Results.Json(new ResourceStateModel<string> { Status = ResourceStateModelStatus.InputError }, statusCode: 400);
    }

    return Locked(() => Json(answer(filter, Lights(portal.Seed.Hubs.Where(h => filter.Contains(Portal.Position(h))), filter).ToArray())));
}

// The light searches answer with their protobuf payload in Base64.
ResourceStateModel<string> Payload<T>(T item) => new()
{
    Status = ResourceStateModelStatus.Success,
    State = Convert.ToBase64String(new ProtobufResult<T>(item).Data)
};

app.MapGet("/api/v2/move/search/map", (HttpRequest request) => Search(request, (filter, hubs) => Payload(Zone(hubs, filter.Level))));
app.MapGet("/api/v2/move/search/light", (HttpRequest request) => Search(request, (filter, hubs) => Payload(hubs)));
app.MapGet("/api/v2/move/search/light/status", (HttpRequest request) => Search(request, (filter, hubs) => Payload(hubs
    .Select(h => new HubStatusLightDto { Id = h.Id, Position = h.Position, Availability = h.Availability })
    .ToArray())));

// The full search lists the hubs in the circle with their stations, nearest first, unfiltered.
app.MapGet("/api/v2/move/search", (HttpRequest request) => Search(request, (radar, hubs) => new ResourcesStateModel<HubListDto>
{
    Status = ResourceStateModelStatus.Success,
    State = portal.Seed.Hubs.Where(h => radar.Contains(Portal.Position(h)))
        .OrderBy(h => h.Latitude.GetDistance(h.Longitude, radar.Latitude, radar.Longitude))
        .Select(Portal.Hub<HubListDto, StationListDto>)
        .ToArray()
}));

app.MapGet("/api/v2/move/station/light/{stationId:long}", (long stationId) => Locked(() =>
    portal.Seed.Hubs.SelectMany(h => h.Stations).Any(s => s.StationId == stationId)
        ? Json(new ChargingStationLightDetailsDTO { ChargingStationId = stationId })
        : Results.NotFound()));

app.MapGet("/api/v2/move/station/{evseId}", (string evseId) => Locked(() =>
{
    var (hub, station) = portal.FindEvse(evseId);
    return hub == null
        ? Json(new StationStateModel<StationDto> { Status = ResourceStateModelStatus.NoResource })
        : Json(new StationStateModel<StationDto> { Status = ResourceStateModelStatus.Success, State = Portal.Station<StationDto>(hub, station) });
}));

app.MapGet("/api/v2/move/{hubId}", (string hubId) => Locked(() =>
{
    var hub = portal.Seed.Hubs.FirstOrDefault(h => h.Id == hubId);
    return hub == null
        ? Json(new HubStateModel<HubDto> { Status = ResourceStateModelStatus.NoResource })
        : Json(new HubStateModel<HubDto> { Status = ResourceStateModelStatus.Success, State = Portal.HubDetails(hub) });
}));

app.MapPost("/api/v2/move/ratings/average", async (HttpRequest request) =>
{
    var input = await Body<RatingFilteringInputDTO>(request);
    return Locked(() =>
    {
        var values = portal.Ratings.Where(r => r.Key.Location == input.ChargingStationLocationId).Select(r => r.Value).ToArray();
        return Json(values.Length == 0 ? 0L : (long)Math.Round(values.Average(), MidpointRounding.AwayFromZero));
    });
});

app.MapPost("/api/v2/move/ratings/conveniences", async (HttpRequest request) =>
{
    var input = await Body<ConvenienceRatingFilteringInputDTO>(request);
    return Locked(() => Json(portal.Conveniences
        .Where(c => c.Key.Location == input.ChargingStationLocationId)
        .GroupBy(c => c.Key.Type)
        .Select(g => new ConvenienceRatingLevelDTO
        {
            ConvenienceType = Enum.Parse<ConvenienceRatingLevelDTOConvenienceType>(g.Key.ToString()),
            Value = (float)g.Count(c => c.Value) / g.Count()
        })
        .ToList()));
});

app.MapPost("/api/v2/move/photos/minimized", async (HttpRequest request) =>
{
    var input = await Body<LocationPhotoMinimizedRequestDTO>(request);
    return Locked(() => Json(portal.Photos
        .Where(p => p.Value.Location == input.ChargingStationLocationId)
        .Select(p => new LocationPhotoMinimizedDTO { NameUID = p.Key, Photo = p.Value.Photo })
        .ToList()));
});

app.MapPost("/api/v2/move/photos/original", async (HttpRequest request) =>
{
    var input = await Body<LocationPhotoFullScreenRequestDTO>(request);
    return Locked(() => portal.Photos.TryGetValue(input.NameUID ?? "", out var photo)
        ? Json(new LocationPhotoFullScreenResponseDTO { Photo = photo.Photo })
        : Results.NotFound());
});

// The favourites' hubs, listed without signing in from the locations that the driver's list names.
app.MapPost("/api/v2/portal/favorites", async (HttpRequest request) =>
{
    var favorites = await Body<List<FavoriteListDTO>>(request) ?? new List<FavoriteListDTO>();
    return Locked(() =>
    {
        var hubs = portal.Seed.Hubs.Where(h => favorites.Any(f => f.ChargingStationLocationId == h.LocationId));
        return Json(new ResourcesStateModel<HubListLightDto> { Status = ResourceStateModelStatus.Success, State = Lights(hubs, new StationFilteringDto()).ToArray() });
    });
});

// The driver's side: every route wants the bearer token of a signed-in driver.
var driver = app.MapGroup("/api").AddEndpointFilter(async (context, next) =>
{
    SeedDriver signedIn;
    lock (portal.Gate) signedIn = portal.Bearer(context.HttpContext.Request.Headers.Authorization.ToString());
    if (signedIn == null) return Results.Unauthorized();
    context.HttpContext.Items["driver"] = signedIn;
    return await next(context);
});
var portalApi = driver.MapGroup("/v2/portal");

portalApi.MapGet("/driver", (HttpContext context) => Locked(() =>
{
    var me = Me(context);
    return Json(new PortalV1.ContactDTO
    {
        FirstName = me.FirstName,
        LastName = me.LastName,
        GroupAdmin = false,
        GroupBillingActive = false,
        SmsForRecharges = me.SmsForRecharges,
        MailForRecharges = me.MailForRecharges
    });
}));

portalApi.MapPost("/driver/notifications", async (HttpContext context) =>
{
    var settings = await Body<PortalV1.NotificationSettingsDTO>(context.Request);
    return Locked(() =>
    {
        Me(context).SmsForRecharges = settings.SmsForRecharges ?? Me(context).SmsForRecharges;
        Me(context).MailForRecharges = settings.MailForRecharges ?? Me(context).MailForRecharges;
        return Results.Ok();
    });
});

portalApi.MapGet("/subscriptions", (HttpContext context) => Locked(() => Json(Me(context).Subscriptions.Select(s => new SubscriptionDTO
{
    SubscriptionId = s.SubscriptionId,
    SubscriptionIdentifier = s.SubscriptionIdentifier,
    MobilityProvider = s.MobilityProvider,
    ClientName = s.ClientName,
    AccessId = s.SubscriptionIdentifier,
    EvcoId = s.EvcoId,
    Active = s.Active,
    HasAndCharge = s.HasAndCharge,
    ValidFrom = s.ValidFrom,
    ChargeCredit = new List<CreditDTO> { new() { RemainingCreditWithVAT = s.RemainingCredit } }
}).ToList())));

portalApi.MapGet("/subscriptions/{id:int}/packs/activated", (HttpContext context, int id) => Locked(() =>
    Subscription(context, id) is { } s ? Json(portal.ActivatedPacks(s)) : Results.NotFound()));

portalApi.MapGet("/subscriptions/{id:int}/packs/activable", (HttpContext context, int id) => Locked(() =>
    Subscription(context, id) is { } s
        ? Json(portal.ActivablePacks(s).Select(p => new ActivableActivationPackDTO
        {
            PackId = p.PackId,
            Name = p.Name,
            PriceVAT = p.PriceVAT,
            NbDaysLength = p.NbDaysLength,
            Advantages = new List<AdvantagePackDTO> { new() { DescriptionFR = p.Description, DescriptionEN = p.Description, DescriptionIT = p.Description, DescriptionDE = p.Description } }
        }).ToList())
        : Results.NotFound()));

portalApi.MapGet("/subscriptions/{id:int}/packs/activable/count", (HttpContext context, int id) => Locked(() =>
    Subscription(context, id) is { } s ? Json((long)portal.ActivablePacks(s).Count()) : Results.NotFound()));

portalApi.MapPost("/packs/{packId:long}/activate", async (HttpContext context, long packId) =>
{
    var request = await Body<ActivationRequestForActivationPackDTO>(context.Request);
    return Locked(() =>
    {
        var subscription = Subscription(context, request.SubscriptionId ?? 0);
        if (subscription == null || portal.ActivablePacks(subscription).All(p => p.PackId != packId)) return Results.NotFound();
        subscription.ActivatedPacks.Add(new SeedActivatedPack { PackId = packId, Activated = DateTimeOffset.UtcNow });
        return Json(portal.ActivatedPacks(subscription));
    });
});

// Before a charge: the station, its price and the subscription; a restricted hub asks for access.
portalApi.MapGet("/charge/activation/summary", (HttpContext context, string evseId, long subscriptionId) => Locked(() =>
{
    var (hub, station) = portal.FindEvse(evseId);
    var subscription = Subscription(context, subscriptionId);
    if (hub == null || subscription == null) return Json(new PortalV4.ChargeActivationSummaryDTO { Success = false, Code = NotFound });
    if (hub.Accessibility == AccessibilityType.Restricted && !portal.Seed.Rentals.Any(r => r.EvseId == evseId && r.SubscriptionId == subscriptionId))
    {
        var pending = portal.AccessRequests.Contains((Me(context).Email, hub.Id));
        return Json(new PortalV4.ChargeActivationSummaryDTO { Success = false, Code = BusinessError, AccessRequired = !pending, AccessRequestPending = pending });
    }

    return Json(new PortalV4.ChargeActivationSummaryDTO { Success = true, Code = Success, ActivationDetails = portal.ActivationDetails(hub, station, subscription) });
}));

portalApi.MapPost("/stations/access", async (HttpContext context) =>
{
    var request = await Body<PortalV3.ChargingStationAccessRequestDTO>(context.Request);
    return Locked(() =>
    {
        var (hub, _) = portal.FindEvse(request.EvseId);
        if (hub == null || Subscription(context, request.SubscriptionId ?? 0) == null) return Json(NotFound);
        portal.AccessRequests.Add((Me(context).Email, hub.Id));
        return Json(Success);
    });
});

portalApi.MapPost("/charge/start", async (HttpContext context) =>
{
    var request = await Body<ChargeActivationStartRequestDTO>(context.Request);
    return Locked(() =>
    {
        var (hub, station) = portal.FindEvse(request.EvseId);
        if (hub == null || Subscription(context, request.SubscriptionId ?? 0) == null) return Json(new ChargeActivationResponseDTO { Code = NotFound });
        if (station.Availability != AvailabilityType.Available || portal.Running(station.EvseId) != null)
        {
            return Json(new ChargeActivationResponseDTO { Code = BusinessError });
        }

        var transaction = new SeedTransaction
        {
            TransactionId = portal.Seed.Transactions.Select(t => t.TransactionId).DefaultIfEmpty(9000).Max() + 1,
            SubscriptionId = request.SubscriptionId.Value,
            EvseId = station.EvseId,
            Start = DateTimeOffset.UtcNow
        };
        portal.Seed.Transactions.Add(transaction);
        station.Availability = AvailabilityType.Occupied;
        return Json(new ChargeActivationResponseDTO { Code = Success, OrderId = portal.NewOrder(transaction, "ACTIVATED", "STARTED") });
    });
});

IResult OrderStatus(int id) => Locked(() => portal.Orders.TryGetValue(id, out var order)
    ? Json(new ChargeStatusDTO { Status = order.Next(), TransactionId = order.Transaction.TransactionId })
    : Results.NotFound());

portalApi.MapGet("/charge/start/{id:int}/status", (int id) => OrderStatus(id));
portalApi.MapGet("/charge/stop/{id:int}/status", (int id) => OrderStatus(id));

// Ends a running session: the energy is what the station gave since the start. A stop is followed
// by its order; a cancel ends at once.
async Task<IResult> EndSession(HttpContext context, bool cancel)
{
    var request = await Body<ChargeActivationStopRequestDTO>(context.Request);
    return Locked(() =>
    {
        var transaction = OwnTransaction(context, request.TransactionId);
        if (transaction == null) return Json(new ChargeActivationResponseDTO { Code = NotFound });
        if (transaction.Stop != null) return Json(new ChargeActivationResponseDTO { Code = BusinessError });
        var (_, station) = portal.FindEvse(transaction.EvseId);
        transaction.Stop = DateTimeOffset.UtcNow;
        transaction.Kwh = cancel ? 0 : Portal.Energy(station, transaction.Start, transaction.Stop.Value);
        station.Availability = AvailabilityType.Available;
        if (cancel) return Json(new ChargeActivationResponseDTO { Code = Success });
        return Json(new ChargeActivationResponseDTO { Code = Success, OrderId = portal.NewOrder(transaction, "WAITING_DEACTIVATION", "STOPPED") });
    });
}

// Typed, for a handler of HttpContext that returns a task would be taken for a request delegate,
// whose result is not written.
portalApi.MapPost("/charge/stop", (Func<HttpContext, Task<IResult>>)(context => EndSession(context, false)));
portalApi.MapPost("/charge/cancel", (Func<HttpContext, Task<IResult>>)(context => EndSession(context, true)));

portalApi.MapGet("/charge/deactivation/summary/{transactionId:int}", (HttpContext context, int transactionId) => Locked(() =>
{
    var transaction = OwnTransaction(context, transactionId);
    if (transaction == null) return Json(new PortalV4.ChargeDeactivationSummaryDTO { Success = false, Code = NotFound });
    var (hub, station) = portal.FindEvse(transaction.EvseId);
    var subscription = Subscription(context, transaction.SubscriptionId);
    return Json(new PortalV4.ChargeDeactivationSummaryDTO
    {
        Success = true,
        Code = Success,
        ActivationDetails = portal.ActivationDetails(hub, station, subscription),
        Transaction = new PortalV4.TransactionListDTO
        {
            TransactionId = transaction.TransactionId,
            DatetimeStart = transaction.Start,
            DatetimeStop = transaction.Stop,
            KwhConsumed = transaction.Stop == null ? Portal.Energy(station, transaction.Start, DateTimeOffset.UtcNow) : transaction.Kwh,
            ChargingStationAddress = Portal.Address(hub)
        }
    });
}));

portalApi.MapGet("/subscriptions/{id:int}/transactions", (HttpContext context, int id, int? pageIndex, bool? showActive, int? pageSize, bool? isAscSort) => Locked(() =>
{
    if (Subscription(context, id) == null) return Results.NotFound();
    var size = Math.Max(1, pageSize ?? 20);
    var page = pageIndex ?? 0;
    var all = portal.Seed.Transactions.Where(t => t.SubscriptionId == id && (showActive != false || t.Stop != null));
    var ordered = (isAscSort == true ? all.OrderBy(t => t.Start) : all.OrderByDescending(t => t.Start)).ToArray();
    return Json(new PagingResultTransactionListDTO
    {
        Items = ordered.Skip(page * size).Take(size).Select(portal.Transaction).ToList(),
        PageIndex = page,
        PagesCount = (ordered.Length + size - 1) / size
    });
}));

portalApi.MapGet("/transactions/{id:int}", (HttpContext context, int id) => Locked(() =>
{
    var transaction = OwnTransaction(context, id);
    if (transaction == null) return Results.NotFound();
    var paid = portal.Seed.Bills.Any(b => b.Id == transaction.BillId && b.Status == BillListDtoBillStatus.Paid) || transaction.PaidWithAndCharge;
    var status = paid ? TransactionListDTOTransactionPackPaymentStatus.OnlinePaymentSuccessful : TransactionListDTOTransactionPackPaymentStatus.NotPaid;
    return Json(new TransactionDetailDTO
    {
        TransactionId = transaction.TransactionId,
        EvseId = transaction.EvseId,
        DriverBillId = transaction.BillId,
        PackPaymentStatus = status,
        ChargeCreditPaymentStatus = (TransactionListDTOTransactionChargeCreditPaymentStatus)status
    });
}));

portalApi.MapGet("/bills", (HttpContext context, int? offset, int? limit) => Locked(() =>
{
    var bills = portal.Seed.Bills.Where(b => b.Email == Me(context).Email).OrderByDescending(b => b.BillingUntil).ToArray();
    return Json(new OffsetPagingResultBillListDto
    {
        Items = bills.Skip(offset ?? 0).Take(limit ?? 20)
            .Select(b => new BillListDto { Id = b.Id, BillStatus = b.Status, BillingUntil = b.BillingUntil, TotalCostVat = b.Amount })
            .ToList(),
        Offset = offset ?? 0,
        Count = bills.Length
    });
}));

portalApi.MapGet("/bills/{id:long}/pdf", (HttpContext context, long id) => Locked(() =>
{
    var bill = portal.Seed.Bills.FirstOrDefault(b => b.Id == id && b.Email == Me(context).Email);
    if (bill == null) return Results.NotFound();
    var text = $"Bill {bill.Id} until {bill.BillingUntil:yyyy-MM-dd}: CHF {bill.Amount.ToInvariantString()}";
    return Results.File(Pdf(text), "application/pdf", $"bill-{bill.Id}.pdf");
}));

portalApi.MapPost("/ratings", async (HttpContext context) =>
{
    var rating = await Body<RatingInputDTO>(context.Request);
    return Locked(() =>
    {
        // No star leaves the driver's rating as it was.
        if (rating.ChargingStationLocationId == null || rating.Value is < 1 or > 5) return Results.BadRequest();
        if (rating.Value != null) portal.Ratings[(Me(context).Email, rating.ChargingStationLocationId.Value)] = rating.Value.Value;
        return Results.Ok();
    });
});

portalApi.MapPost("/ratings/conveniences", async (HttpContext context) =>
{
    var ratings = await Body<List<ConvenienceRatingInputDTO>>(context.Request);
    return Locked(() =>
    {
        foreach (var rating in ratings.Where(r => r.ChargingStationLocationId != null && r.Type != null))
        {
            portal.Conveniences[(Me(context).Email, rating.ChargingStationLocationId.Value, rating.Type.Value)] = rating.Value == true;
        }

        return Results.Ok();
    });
});

portalApi.MapPost("/ratings/mine", async (HttpContext context) =>
{
    var input = await Body<RatingFilteringInputDTO>(context.Request);
    return Locked(() => portal.Ratings.TryGetValue((Me(context).Email, input.ChargingStationLocationId ?? 0), out var value)
        ? Json(new RatingUserDTO { Id = input.ChargingStationLocationId, Value = value })
        : Json(new RatingUserDTO()));
});

portalApi.MapPost("/ratings/conveniences/mine", async (HttpContext context) =>
{
    var input = await Body<ConvenienceRatingFilteringInputDTO>(context.Request);
    return Locked(() => Json(portal.Conveniences
        .Where(c => c.Key.Email == Me(context).Email && c.Key.Location == input.ChargingStationLocationId)
        .Select(c => new ConvenienceStateDTO
        {
            ConvenienceRatingId = (long)c.Key.Type + 1,
            ConvenienceType = Enum.Parse<ConvenienceStateDTOConvenienceType>(c.Key.Type.ToString()),
            Value = c.Value
        })
        .ToList()));
});

portalApi.MapPost("/favorites/check", async (HttpContext context) =>
{
    var request = await Body<FavoriteRequestDTO>(context.Request);
    return Locked(() => Json(Me(context).Favorites.Contains(request.ChargingStationLocationId ?? 0)));
});

portalApi.MapPost("/favorites/toggle", async (HttpContext context) =>
{
    var request = await Body<FavoriteRequestDTO>(context.Request);
    return Locked(() =>
    {
        var favorites = Me(context).Favorites;
        var id = request.ChargingStationLocationId ?? 0;
        if (portal.Seed.Hubs.All(h => h.LocationId != id)) return Results.NotFound();
        if (!favorites.Remove(id)) favorites.Add(id);
        return Results.Ok();
    });
});

portalApi.MapGet("/favorites", (HttpContext context) => Locked(() => Json(portal.Seed.Hubs
    .Where(h => Me(context).Favorites.Contains(h.LocationId))
    .Select(h => new FavoriteListDTO { ChargingStationLocationId = h.LocationId, Latitude = h.Latitude, Longitude = h.Longitude })
    .ToList())));

portalApi.MapPost("/subscriptions/{id:int}/help", async (HttpContext context, int id) =>
{
    var request = await Body<HelpRequestDTO>(context.Request);
    return Locked(() =>
    {
        if (Subscription(context, id) == null || string.IsNullOrWhiteSpace(request.Msg)) return Json(false);
        Console.WriteLine($"Help request from {Me(context).Email} ({request.Topic}): {request.Msg}");
        return Json(true);
    });
});

portalApi.MapPost("/photos", async (HttpContext context) =>
{
    var request = await Body<LocationPhotoRequestDTO>(context.Request);
    return Locked(() =>
    {
        if (request.ChargingStationLocationId == null || request.Photo is not { Length: > 0 }) return Json(false);
        portal.Photos[Guid.NewGuid().ToString("N")] = (request.ChargingStationLocationId.Value, request.Photo);
        return Json(true);
    });
});

// Rented stations: the self-service ones the driver takes in the app, and the others.
IResult Rentals(HttpContext context, int id, bool selfServiceOnly) => Locked(() =>
    Subscription(context, id) is { } s
        ? Json(portal.Seed.Rentals.Where(r => r.SubscriptionId == id && (!selfServiceOnly || r.SelfService)).Select(r => portal.Rental(r, s)).ToList())
        : Results.NotFound());

portalApi.MapGet("/subscriptions/{id:int}/rentals/self-service", (HttpContext context, int id) => Rentals(context, id, true));
portalApi.MapGet("/subscriptions/{id:int}/rentals", (HttpContext context, int id) => Rentals(context, id, false));
portalApi.MapGet("/subscriptions/{id:int}/rentals/count", (HttpContext context, int id) => Locked(() =>
    Subscription(context, id) == null ? Results.NotFound() : Json((long)portal.Seed.Rentals.Count(r => r.SubscriptionId == id))));

portalApi.MapGet("/rentals/self-service/activation", (HttpRequest request, string evseId) => Locked(() =>
{
    var (hub, station) = portal.FindEvse(evseId);
    var product = portal.Seed.SelfServiceProduct;
    return hub == null ? Results.NotFound() : Json(new PortalV4.RentalSelfServiceActivationDetailDTO
    {
        EvseId = station.EvseId,
        Power = station.Power,
        RentalProduct = Portal.Product(product.Name, product.CostPerMonthVat),
        TermsOfServiceLink = $"{request.Scheme}://{request.Host}{request.PathBase}/{product.TermsOfServiceLink}"
    });
}));

portalApi.MapPost("/rentals/self-service", async (HttpContext context) =>
{
    var request = await Body<PortalV4.RentalSelfServiceSubscriptionCreateDTO>(context.Request);
    return Locked(() =>
    {
        var (hub, _) = portal.FindEvse(request.EvseId);
        if (hub == null || Subscription(context, request.SubscriptionId ?? 0) == null) return Results.NotFound();
        if (portal.Seed.Rentals.Any(r => r.EvseId == request.EvseId && r.Status == PortalV4.RentalSubscriptionStatusDTO.ACTIVE)) return Results.Conflict();
        var product = portal.Seed.SelfServiceProduct;
        portal.Seed.Rentals.Add(new SeedRental
        {
            Id = portal.Seed.Rentals.Select(r => r.Id).DefaultIfEmpty(600).Max() + 1,
            SubscriptionId = request.SubscriptionId.Value,
            EvseId = request.EvseId,
            Product = product.Name,
            CostPerMonthVat = product.CostPerMonthVat,
            ValidFrom = DateTimeOffset.UtcNow,
            SelfService = true
        });
        return Results.Ok();
    });
});

portalApi.MapPost("/rentals/self-service/{id:long}/cancel", (HttpContext context, long id) => Locked(() =>
{
    var rental = portal.Seed.Rentals.FirstOrDefault(r => r.Id == id && r.SelfService && Subscription(context, r.SubscriptionId) != null);
    if (rental == null) return Results.NotFound();
    rental.Status = PortalV4.RentalSubscriptionStatusDTO.CANCELLED;
    rental.ValidTo = DateTimeOffset.UtcNow;
    return Results.Ok();
}));

// AndCharge: the driver's activation code at the partner, what is left to spend, and paying a
// finished session with it.
var andCharge = driver.MapGroup("/v1/andcharge");

SeedSubscription AndChargeSubscription(HttpContext context) => Me(context).Subscriptions.FirstOrDefault(s => s.HasAndCharge);

andCharge.MapGet("/activation", (HttpContext context) => Locked(() =>
{
    var subscription = AndChargeSubscription(context);
    return subscription == null ? Results.NotFound() : Json(new PortalV1.AccountActivationDTO
    {
        ActivationCode = Convert.ToHexString(System.Security.Cryptography.SHA256.HashData(Encoding.UTF8.GetBytes(subscription.EvcoId)))[..8],
        PartnerId = subscription.MobilityProvider,
        DriverId = subscription.EvcoId
    });
}));

andCharge.MapGet("/summary", (HttpContext context) => Locked(() =>
    AndChargeSubscription(context) is { } s ? Json(new PortalV1.SummaryDTO { KmAvailable = s.KmAvailable, ChfAvailable = s.ChfAvailable }) : Results.NotFound()));

andCharge.MapPost("/pay/{transactionId:int}", (HttpContext context, int transactionId) => Locked(() =>
{
    var subscription = AndChargeSubscription(context);
    var transaction = OwnTransaction(context, transactionId);
    if (subscription == null || transaction == null || !portal.Transaction(transaction).AndChargePayable.GetValueOrDefault()) return Results.NotFound();
    var km = transaction.Kwh * portal.Seed.KmPerKwh;
    if (!(km <= subscription.KmAvailable)) return Results.Conflict();
    subscription.KmAvailable = Math.Round(subscription.KmAvailable.Value - km, 1);
    transaction.PaidWithAndCharge = true;
    return Results.Ok();
}));

// The map's places service: places whose name holds the text, and where a place is.
app.MapGet("/maps/api/place/autocomplete/json", (string input) => Json(new
{
    predictions = portal.Seed.Places
        .Where(p => !string.IsNullOrWhiteSpace(input) && p.Description.Contains(input.Trim(), StringComparison.OrdinalIgnoreCase))
        .Select(p => new { description = p.Description, place_id = p.PlaceId })
}));

// This handler reads only place_id, so a key parameter is ignored, whereas Google Places refuses a
// request that lacks a valid key. A place that is found returns only its geometry location, while
// the real details response carries many more result fields.
app.MapGet("/maps/api/place/details/json", (string place_id) =>
{
    var place = portal.Seed.Places.FirstOrDefault(p => p.PlaceId == place_id);
    return Json(place == null ? new { status = "NOT_FOUND" } : (object)new { status = "OK", result = new { geometry = new { location = new { lat = place.Latitude, lng = place.Longitude } } } });
});

app.Run();

// A one-page PDF that shows the text.
static byte[] Pdf(string text)
{
    var content = $"BT /F1 14 Tf 50 780 Td ({text.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")}) Tj ET";
    var objects = new[]
    {
        "<< /Type /Catalog /Pages 2 0 R >>",
        "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
        "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Contents 4 0 R /Resources << /Font << /F1 5 0 R >> >> >>",
        $"<< /Length {content.Length} >>\nstream\n{content}\nendstream",
        "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>"
    };
    var pdf = new StringBuilder("%PDF-1.4\n");
    var offsets = new List<int>();
    for (var i = 0; i < objects.Length; i++)
    {
        offsets.Add(pdf.Length);
        pdf.Append($"{i + 1} 0 obj\n{objects[i]}\nendobj\n");
    }

    var xref = pdf.Length;
    pdf.Append($"xref\n0 {objects.Length + 1}\n0000000000 65535 f \n");
    offsets.ForEach(o => pdf.Append($"{o:D10} 00000 n \n"));
    pdf.Append($"trailer\n<< /Size {objects.Length + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
    return Encoding.ASCII.GetBytes(pdf.ToString());
}
