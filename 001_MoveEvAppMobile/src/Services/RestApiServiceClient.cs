/*
 * A client for the app's backend HTTP service. It builds request paths under the configured
 * service URI, sends GET requests with query strings or POST requests with JSON bodies, and reads
 * JSON responses. Most public methods go through MoveControllerRequest to Request; the rest call
 * Request or RequestPost directly. Both helpers turn a non-success HTTP status into null or
 * default. Where the server wraps results in a state model, anything but a Success status becomes
 * an exception carrying the server message, and the light searches also decode a base64 payload
 * into a ProtobufResult.
 */
using Move.EvApp.Mobile.Extensions;
using Move.EvApp.Shared.Extensions;
using Move.EvApp.Shared.DTOs.Location;
using Move.EvApp.Shared.DTOs.Interfaces;
using Move.EvApp.Shared.DTOs.Enums;
using Move.EvApp.Shared.DTOs.Hubs;
using Move.EvApp.Shared.DTOs.StateModel;
using Move.EvApp.Shared.DTOs.Stations;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using System.Threading;
using Move.EvApp.Shared.DTOs.Map;
using Move.EvApp.Generated.Portal.V2;
using Move.EvApp.Shared.Services.Interfaces;
using Move.EvApp.Shared.DTOs.Promotion;

namespace Move.EvApp.Mobile.Services
{
  internal class RestApiServiceClient : IRestApiServiceClient, IDisposable
  {
    public RestApiServiceClient()
    {
      var baseUri = AppSettings.UrlService.ServiceUri;
      _client = new HttpClient(Extensions.HttpClientExtensions.GetPlatformClientHandler())
      {
        Timeout = TimeSpan.FromSeconds(10),
        BaseAddress = baseUri
      };

      // Keeps the base URI's path, ending in a slash: "/evapp" becomes "/evapp/" and a bare host
      // gives "/". Request paths begin with this prefix, and a path starting with "/" replaces the
      // BaseAddress path, so the prefix puts that path back.
      var basePath = baseUri.LocalPath;
      _basePathPrefix = basePath.EndsWith("/") ? basePath : basePath + "/";
      // Every request sent through this client asks for a JSON response.
      _client.DefaultRequestHeaders.Accept.Clear();
      _client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
    }

    ~RestApiServiceClient()
    {
      Dispose();
    }

    public async Task<PromotionDto> GetCurrentPromotionAsync(CancellationToken cancellationToken)
    {
      return await MoveControllerRequest<PromotionDto>(cancellationToken, "promotion");
    }


    public async Task<ChargingStationLightDetailsDTO?> GetLightDetailsAsync(long chargingStationId)
    {
      // Takes a complete URI from the settings rather than a move action; a non-success status
      // returns null.
      return await Request<ChargingStationLightDetailsDTO>(CancellationToken.None, AppSettings.UrlService.StationLightDetailsUri(chargingStationId).ToString());
    }

    public async Task<long> GetAvgRatingForChargingStation(RatingFilteringInputDTO request)
    {
      // RequestPost returns default for a failed status, so here a failure shows up as 0 rather
      // than null.
      return await RequestPost<long>(CancellationToken.None, AppSettings.UrlService.RatingStationsLocationAvgUri.ToString(), request);
    }

    public async Task<IReadOnlyCollection<ConvenienceRatingLevelDTO>?> GetConveniencesRatingsLevelForChargingStation(ConvenienceRatingFilteringInputDTO request)
    {
      return await RequestPost<IReadOnlyCollection<ConvenienceRatingLevelDTO>>(CancellationToken.None, AppSettings.UrlService.ConveniencesLevelRatingsUri.ToString(), request);
    }

    public async Task<IReadOnlyCollection<LocationPhotoMinimizedDTO>?> GetMinimizedPhotosAsync(LocationPhotoMinimizedRequestDTO request)
    {
      return await RequestPost<IReadOnlyCollection<LocationPhotoMinimizedDTO>>(CancellationToken.None, AppSettings.UrlService.LocationsPhotosMinimized.ToString(), request);
    }

    public async Task<LocationPhotoFullScreenResponseDTO?> GetOriginalPhotoAsync(LocationPhotoFullScreenRequestDTO photo)
    {
      return await RequestPost<LocationPhotoFullScreenResponseDTO>(CancellationToken.None, AppSettings.UrlService.LocationsPhotoOriginal.ToString(), photo);
    }

    public async Task<HubDto?> GetDetailsAsync(string hubId, ILocationDto location, CancellationToken cancellationToken)
    {
      // The coordinates are formatted through DoubleToFormatArg before being put into the query
      // string.
      var states = await MoveControllerRequest<HubStateModel<HubDto>?>(cancellationToken, hubId, string.Format("latitude={0}&longitude={1}", DoublesToFormatArgs(new[] { location.Latitude, location.Longitude })));
      // Catches a null envelope, which Request returns on a non-success HTTP status, as well as a
      // null or non-Success status. The exception message may itself be null.
      if (states?.Status is null or not ResourceStateModelStatus.Success)
      {
        throw new Exception(states?.Message);
      }

      return states.State;
    }

    public async Task<StationDto?> GetStationDetailsAsync(string stationId, CancellationToken cancellationToken)
    {
      var states = await MoveControllerRequest<StationStateModel<StationDto>?>(cancellationToken, $"station/{stationId}");
      if (states?.Status is null or not ResourceStateModelStatus.Success)
      {
        throw new Exception(states?.Message);
      }

      return states.State;
    }

    public Task<ProtobufResult<HubStatusLightDto[]>?> SearchStatusAsync(StationFilteringDto filter, CancellationToken cancellationToken)
    {
      return SearchLightAsync<HubStatusLightDto[]>(cancellationToken, "search/light/status", filter);
    }
    public Task<ProtobufResult<HubListLightDto[]>?> SearchLightAsync(StationFilteringDto filter, CancellationToken cancellationToken)
    {
      return SearchLightAsync<HubListLightDto[]>(cancellationToken, "search/light", filter);
    }

    public Task<ProtobufResult<MapZoneDto>?> SearchForMapAsync(MapZoneInputDto filter, CancellationToken cancellationToken)
    {
      // The level parameter is appended after the filter parameters.
      return SearchLightAsync<MapZoneDto>(cancellationToken, "search/map", filter, $"level={filter.Level}");
    }

    public async Task<IReadOnlyCollection<HubListDto>?> SearchAsync(StationFilteringDto filter, CancellationToken cancellationToken)
    {
      var states = await MoveControllerRequest<ResourcesStateModel<HubListDto>?>(cancellationToken, "search", string.Format("latitude={0}&longitude={1}&radius={2}", DoublesToFormatArgs(new[] { filter.Latitude, filter.Longitude, filter.Radius })));
      if (states?.Status is null or not ResourceStateModelStatus.Success)
      {
        throw new Exception(states?.Message);
      }

      return states.State;
    }
    public async Task<IReadOnlyCollection<HubListLightDto>?> SearchFavoriteAsync(List<FavoriteListDTO> favorites, CancellationToken cancellationToken)
    {
      // Uses the portal path rather than api/v2/move and sends the favorites list as the JSON
      // body.
      var states = await RequestPost<ResourcesStateModel<HubListLightDto>?>(cancellationToken, $"{_basePathPrefix}api/v2/portal/favorites", favorites);
      if (states?.Status is null or not ResourceStateModelStatus.Success)
      {
        throw new Exception(states?.Message);
      }

      return states.State;
    }

    /// <summary>
    /// Filter values become query parameters, and any whose value is null is dropped from the
    /// query. An enum filter with every value selected is therefore sent as no filter at all.
    /// </summary>
    private async Task<ProtobufResult<T>?> SearchLightAsync<T>(CancellationToken cancellationToken, string actionName, StationFilteringDto filter, params string[] additionalParameters)
    {
      var parameters = new[]
        {
          new KeyValuePair<string, object>("latitude", DoubleToFormatArg(filter.Latitude)),
          new KeyValuePair<string, object>("longitude", DoubleToFormatArg(filter.Longitude)),
          new KeyValuePair<string, object>("radius", DoubleToFormatArg(filter.Radius)),
          new KeyValuePair<string, object>("facilities", EnumsToFormatArgOrNull(filter.ChargingFacilities, StationFilteringDtoExtensions.ChargingFacilities)),
          new KeyValuePair<string, object>("payments", EnumsToFormatArgOrNull(filter.PaymentTypes)),
          new KeyValuePair<string, object>("plugs", EnumsToFormatArgOrNull(filter.Plugs, StationFilteringDtoExtensions.PlugTypes)),
          new KeyValuePair<string, object>("accessibilities", EnumsToFormatArgOrNull(filter.Accessibilities)),
          new KeyValuePair<string, object>("chargingSpeeds", EnumsToFormatArgOrNull(filter.ChargingSpeeds)),
          new KeyValuePair<string, object>("availabilities", EnumsToFormatArgOrNull(filter.Availabilities)),
        }
        .Where(e => e.Value != null)
        .ToArray();
      string parameterString = string.Join("&", parameters.Select(a => $"{a.Key}={a.Value}"));
      // Adds the extra parameters after the filter ones. For example, the map search gives
      // "latitude=…&radius=…&level=3", and with no extras the string is unchanged.
      parameterString = string.Join("&", new[] { parameterString }.Concat(additionalParameters));

      var result = await MoveControllerRequest<ResourceStateModel<string>?>(cancellationToken, actionName, parameterString);
      if (result?.Status is null or not ResourceStateModelStatus.Success)
      {
        throw new Exception(result?.Message);
      }

      // The envelope's state is a base64 string, decoded to raw bytes for ProtobufResult. A null
      // or malformed string makes Convert.FromBase64String throw.
      return new ProtobufResult<T>(Convert.FromBase64String(result.State!));
    }

    /// <summary>
    /// Returns null, which omits the parameter, when the array is null or its length equals the
    /// number of possible values (allValues, or every value of T). Otherwise it joins the value
    /// names with commas, so two of five plug types give "A,B". Only lengths are compared, not
    /// contents.
    /// </summary>
    private object? EnumsToFormatArgOrNull<T>(T[] enums, T[]? allValues = null)
    {
      if (enums is null || (allValues ?? EnumExtensions.GetValues<T>()).Length == enums.Length)
      {
        return null;
      }
      return string.Join(",", enums.Select(e => e.ToString()).ToArray());
    }

    private object[] DoublesToFormatArgs(double[] doubles)
    {
      return doubles.Select(DoubleToFormatArg).ToArray();
    }

    private object DoubleToFormatArg(double value)
    {
      return value.ToInvariantString()!;
    }

    private Task<T?> MoveControllerRequest<T>(CancellationToken cancellationToken, string actionName, string? parameters = null) where T : class
    {
      // With prefix "/" and action "promotion", this builds "/api/v2/move/promotion", which is
      // resolved against BaseAddress.
      var url = _basePathPrefix + "api/v2/move/" + actionName;
      return Request<T>(cancellationToken, url, parameters);
    }

    private async Task<T?> Request<T>(CancellationToken cancellationToken, string url, string? parameters = null) where T : class
    {
      // A blank parameter string adds no "?".
      if (!string.IsNullOrWhiteSpace(parameters))
      {
        url += "?" + parameters;
      }

      var request = new HttpRequestMessage(HttpMethod.Get, url);
      // Network failures, cancellation and the 10-second timeout surface as exceptions from
      // SendAsync, not as null. The response is disposed once the content is read.
      using var response = await _client.SendAsync(request, cancellationToken);
      if (!response.IsSuccessStatusCode)
      {
        // Callers that expect a state-model envelope turn this null into an exception.
        return null;
      }

      // Content is deserialized by the System.Net.Http.Formatting formatters chosen by the
      // response's content type.
      return await response.Content.ReadAsAsync<T>(cancellationToken);
    }

    /// <summary>
    /// Unlike Request, T has no class constraint, so a failure yields default(T), which is null for
    /// reference types and zero for numbers.
    /// </summary>
    private async Task<T?> RequestPost<T>(CancellationToken cancellationToken, string url, object? parameters = null)
    {
      var request = new HttpRequestMessage(HttpMethod.Post, url);
      if (parameters != null)
      {
        // Serialized with Newtonsoft.Json. With null parameters the POST is sent without a body.
        request.Content = new StringContent(JsonConvert.SerializeObject(parameters), Encoding.UTF8, "application/json");
      }
      using var response = await _client.SendAsync(request, cancellationToken);
      if (!response.IsSuccessStatusCode)
      {
        return default;
      }

      return await response.Content.ReadAsAsync<T>(cancellationToken);
    }

    /// <summary>
    /// Releases the shared HttpClient, after which no request method can be used. The finalizer
    /// also calls this.
    /// </summary>
    public void Dispose()
    {
      _client.Dispose();
    }

    /// <summary>
    /// A single instance shared by all requests, with a 10-second timeout and the service URI as
    /// BaseAddress.
    /// </summary>
    private readonly HttpClient _client;
    /// <summary>
    /// The base path, always ending in "/", that is put in front of every built request path.
    /// </summary>
    private readonly string _basePathPrefix;
  }
}
