/*
 * Runs a panic callout from creation to close. CreateIncident posts the user's last known position
 * to the Aura API, keeps the callout id and a local session record, and publishes
 * PanicAssistStartPanickingEvent. The constructor subscribes StartListeningForUpdates to that
 * event, so publishing it from CreateIncident or ResumeSession starts a ten-second timer and live
 * location tracking. Each tick in CheckForUpdates posts the location, fetches the callout and its
 * events, publishes them, and stops everything once the status reads completed or closed. Position
 * events refine _lastUserLocation between ticks, and repeated network failures first slow the
 * timer and then end the session.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.LocalStorage;
using CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO;
using CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO.Incident;
using CaltaZo.Mobile.Services.Api.Assist.PanicAssist.Events;
using CaltaZo.Mobile.Services.Api.Assist.PanicAssist.StorageModels;
using CaltaZo.Mobile.Services.Connectivity;
using CaltaZo.Mobile.Services.Location;
using CaltaZo.Mobile.Services.Settings;
using Plugin.Geolocator.Abstractions;
using Prism.Events;
using Serilog;

namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist
{
    public class PanicAssistIncidentService : IPanicAssistIncidentService
    {
        private readonly ILocationService _locationService;
        private readonly IPanicAssistUserService _panicAssistUserService;
        private readonly IPanicAssistHttpService _panicAssistHttpService;
        private readonly IEventAggregator _eventAggregator;
        private readonly ILocalAppSettings _localAppSettings;
        private readonly IConnectivityService _connectivityService;
        /// <summary>
        /// Filled by CreateIncident; it supplies the auth code for the remote event log there.
        /// </summary>
        private UserAuraInfo _userAuraDetail;
        /// <summary>
        /// Local copy of the callout's id and last seen status; GetIncidentUpdate compares against
        /// it to detect a status change, and reloads it from storage when it is null.
        /// </summary>
        private PanicAssistanceCalloutSession _panicAssistanceCalloutSession;
        private Timer _updateTimer;
        private bool _activeSession;
        /// <summary>
        /// Id of the callout every request targets; zero means none is known yet.
        /// </summary>
        private int _callOutId;
        /// <summary>
        /// True after the failure backoff has stretched the timer to 30 seconds, so the next tick
        /// that completes restores the 10-second period.
        /// </summary>
        private bool _isErrorShowing;
        /// <summary>
        /// Latest accepted device position, set only by LocationServiceOnPositionUpdate; null until
        /// the first position event arrives.
        /// </summary>
        private Plugin.Geolocator.Abstractions.Position _lastUserLocation;
        /// <summary>
        /// Consecutive failed ticks; reset to zero by any tick that completes.
        /// </summary>
        private int _errorCounter;

        public PanicAssistIncidentService(ILocationService locationService,
            IPanicAssistUserService panicAssistUserService, IPanicAssistHttpService panicAssistHttpService,
            IConnectivityService connectivityService,
            IEventAggregator eventAggregator, ILocalAppSettings localAppSettings)
        {
            _locationService = locationService;
            _panicAssistUserService = panicAssistUserService;
            _panicAssistHttpService = panicAssistHttpService;
            _connectivityService = connectivityService;
            _eventAggregator = eventAggregator;
            _localAppSettings = localAppSettings;

            // BackgroundThread keeps the timer setup off the publisher's thread; every publish of
            // this event runs StartListeningForUpdates again and assigns a fresh timer to
            // _updateTimer.
            _eventAggregator.GetEvent<PanicAssistStartPanickingEvent>().Subscribe(StartListeningForUpdates, ThreadOption.BackgroundThread);
        }

        public async Task<CustomerCalloutSuccessfulResponse> CreateIncident(int incidentType = 2,
            int responseType = 1)
        {
            _userAuraDetail = await _panicAssistUserService.GetLocalUserAuraInformation();

            if (await _locationService.ShouldRequestPermissionsAsync(false))
            {
                await _locationService.RequestPermissionsAsync(false);
            }

            var lastPosition = await _locationService.GetLastKnownPosition();

            try
            {
                // True in Debug, Development or Testing environments; it is sent as InternalTest
                // on the callout request.
                var isTesting = RuntimeEnvironmentHelper.CurrentRuntimeEnvironment.Equals(RuntimeEnvironment.Debug)
                                || RuntimeEnvironmentHelper.CurrentRuntimeEnvironment.Equals(
                                    RuntimeEnvironment.Development)
                                || RuntimeEnvironmentHelper.CurrentRuntimeEnvironment.Equals(
                                    RuntimeEnvironment.Testing);


                // Coordinates are sent as invariant-culture strings so the decimal separator is
                // always a dot, e.g. -26.2041 stays "-26.2041" under a comma-decimal locale.
                // Accuracy goes through Convert.ToInt32, which rounds halves to even (12.5 becomes
                // 12, 13.5 becomes 14).
                var createRequest = new CustomerCalloutObject
                {
                    CalloutClassificationId = incidentType,
                    ResponseTypeId = responseType,
                    InternalTest = isTesting,
                    Location = new CalloutLocationObject
                    {
                        Longitude = lastPosition.Longitude.ToString(CultureInfo.InvariantCulture),
                        Latitude = lastPosition.Latitude.ToString(CultureInfo.InvariantCulture),
                        Accuracy = System.Convert.ToInt32(lastPosition.Accuracy)
                    }
                };


                var returnContactObject = await _panicAssistHttpService.CreateIncident(createRequest);

                // A missing callout id becomes zero, which later makes GetIncidentUpdate return
                // null when no id is passed to it.
                _callOutId = returnContactObject.Callout.Id.GetValueOrDefault();

                // Published before the session is saved; because the handler runs on a background
                // thread, the first timer tick may begin while the lines below are still running.
                _eventAggregator.GetEvent<PanicAssistStartPanickingEvent>().Publish();

                _panicAssistanceCalloutSession = new PanicAssistanceCalloutSession
                {
                    Id = returnContactObject.Callout.Id.GetValueOrDefault(),
                    Status = returnContactObject.Callout.Status,
                    LastUpdated = DateTime.Now
                };

                await _panicAssistUserService.SavePanicAssistanceCallOutDetails(_panicAssistanceCalloutSession.Id,
                    _panicAssistanceCalloutSession.Status);
                // Set only here; CheckForUpdates clears it when the callout finishes or the
                // failure limit is reached.
                _activeSession = true;


                // The remote event log is best effort: a null user detail, an auth code that new
                // Guid cannot parse, or a failed call is only logged, and the created callout is
                // still returned.
                try
                {
                    await _panicAssistUserService.AddPanicAssistanceEvent(new AddPanicAssistanceEventRequest()
                    {
                        AuraIncidentId = _panicAssistanceCalloutSession.Id,
                        AuthCode = new Guid(_userAuraDetail?.AuthCode ??
                                            throw new InvalidOperationException("Aura user detail is null")),
                        RequestPayload = JsonConvert.SerializeObject(createRequest),
                        AuraResponsePayload = JsonConvert.SerializeObject(returnContactObject)
                    });
                }
                catch (Exception e)
                {
                    Log.Warning(e, "Adding of log event failed silently");
                }


                return returnContactObject;
            }
            catch (HttpException ex)
            {
                // Only HttpException is wrapped; other exception types propagate unchanged.
                throw new PanicAssistServiceException("Could not create Callout", ex);
            }
        }

        public async Task<LocationUpdateReturnCalloutResponse> GetIncidentUpdate(int id)
        {
            // With nothing stored and no id passed there is nothing to poll. A passed id is
            // adopted only when none is stored, so if _callOutId is already 42, a call with id 7
            // still polls 42.
            if (_callOutId == 0 && id == 0)
            {
                return null;
            }
            else if (_callOutId == 0 && id > 0)
            {
                _callOutId = id;
            }

            var lastPosition = await _locationService.GetLastKnownPosition();

            var calloutLocation = new CalloutLocation
            {
                Longitude = lastPosition.Longitude,
                Latitude = lastPosition.Latitude,
                Accuracy = System.Convert.ToInt32(lastPosition.Accuracy)
            };

            var returnedCallout =
                await _panicAssistHttpService.UpdateUserLocationAndGetCallout(_callOutId, calloutLocation);

            // After ResumeSession no session object exists in memory, so the last one saved
            // locally is loaded for the status comparison.
            if (_panicAssistanceCalloutSession == null)
            {
                _panicAssistanceCalloutSession = await _panicAssistUserService.GetLastPanicAssistanceCallOutDetails();
            }


            if (returnedCallout == null)
            {
                return null;
            }

            // An unchanged status returns early, so local storage and the remote log are written
            // only on transitions; the comparison is ordinal and case-sensitive.
            if (string.Equals(returnedCallout.Callout.Status, _panicAssistanceCalloutSession.Status))
            {
                return returnedCallout;
            }


            // Memory is updated before the save, so even if the save fails the new status is
            // already in memory and the next tick sees no transition.
            try
            {
                _panicAssistanceCalloutSession.Status = returnedCallout.Callout.Status;
                _panicAssistanceCalloutSession.LastUpdated = DateTime.Now;
                await _panicAssistUserService.SavePanicAssistanceCallOutDetails(
                    System.Convert.ToInt32(returnedCallout.Callout.Id.GetValueOrDefault()),
                    returnedCallout.Callout.Status);
            }
            catch
            {
                Log.Warning("Unable to save panic assist call out details to local");
            }

            // AuthCode here comes from local settings rather than the aura user detail used in
            // CreateIncident; any failure is logged and swallowed.
            try
            {
                await _panicAssistUserService.UpdatePanicAssistanceEvent(new UpdatePanicAssistanceEventRequest()
                {
                    AuraIncidentId = System.Convert.ToInt32(returnedCallout.Callout.Id.GetValueOrDefault()),
                    Status = returnedCallout.Callout.Status,
                    AuthCode = new Guid(_localAppSettings.AuthCode),
                    AuraResponsePayload = JsonConvert.SerializeObject(returnedCallout)
                });
            }
            catch (Exception e)
            {
                Log.Warning(e, "Update of panic assist log event failed silently");
            }


            return returnedCallout;
        }

        private async Task<ICollection<CalloutEvent>> GetIncidentEvents()
        {
            return await _panicAssistHttpService.GetCalloutEvents(_callOutId);
        }

        /// <summary>
        /// Restores polling for a callout started earlier by setting the id and publishing the
        /// start event, which starts the timer and location tracking; _activeSession is left as it
        /// was.
        /// </summary>
        public void ResumeSession(int sessionId)
        {
            _callOutId = sessionId;

            _eventAggregator.GetEvent<PanicAssistStartPanickingEvent>().Publish();
        }

        public bool GetActiveSession()
        {
            return _activeSession;
        }

        /// <summary>
        /// The body sent is built from the location service's last known position and the stored
        /// _callOutId, and the refreshed callout is returned.
        /// </summary>
        public async Task<LocationUpdateReturnCalloutResponse> UpdateUserLocation(int id, double latitude,
            double longitude, double accuracy)
        {
            var lastPosition = await _locationService.GetLastKnownPosition();
            var calloutLocation = new CalloutLocation()
            {
                Longitude = lastPosition.Longitude,
                Latitude = lastPosition.Latitude,
                Accuracy = System.Convert.ToInt32(lastPosition.Accuracy)
            };

            return await _panicAssistHttpService.UpdateUserLocationAndGetCallout(_callOutId, calloutLocation);
        }

        /// <summary>
        /// Stops location tracking and marks the local record "closed" before asking the server to
        /// dismiss; the returned task is the dismiss request.
        /// </summary>
        public Task<CalloutDismissedResponse> DismissIncident()
        {
            StopListeningForLocationUpdates();

            _panicAssistUserService.SavePanicAssistanceCallOutDetails(_callOutId, "closed");

            return _panicAssistHttpService.DismissPanicIncident(_callOutId);
        }

        /// <summary>
        /// Timer callback declared async void, so every exception has to be caught inside it; one
        /// that escaped would be raised on the thread pool.
        /// </summary>
        private async void CheckForUpdates(object state)
        {
            try
            {
                // The cached position is published on every tick, even when offline.
                if (_lastUserLocation != null)
                {
                    _eventAggregator.GetEvent<PanicAssistUserLocationUpdateEvent>().Publish(_lastUserLocation);
                }


                // An offline tick publishes a connectivity-lost event, makes no requests, and
                // still resets the error counter below.
                if (_connectivityService.CanConnectToInternet())
                {
                    await PostUserLocationUpdate();

                    var result = await GetIncidentUpdate(_callOutId);

                    var incidentEvents = await GetIncidentEvents();

                    _eventAggregator.GetEvent<PanicAssistUpdateEvent>().Publish(new PanicAssistUpdateEventPayload()
                    {
                        LocationUpdateReturnCalloutResponse = result,
                        CalloutEvents = incidentEvents
                    });

                    // Status checks ignore case, so "closed", "Closed" and "CLOSED" all end the
                    // session: polling and location tracking stop and _activeSession becomes
                    // false.
                    if (result != null &&
                        (result.Callout.Status.ToUpper().Equals("Responder Completed".ToUpper()) ||
                         result.Callout.Status.ToUpper().Equals("closed".ToUpper())))
                    {
                        _activeSession = false;
                        _updateTimer?.Dispose();
                        _updateTimer = null;
                        StopListeningForLocationUpdates();
                    }
                }
                else
                {
                    _eventAggregator.GetEvent<PanicAssistConnectivityLostEvent>().Publish();
                }

                _errorCounter = 0;

                if (_isErrorShowing)
                {
                    _updateTimer.Change(TimeSpan.FromSeconds(10), TimeSpan.FromSeconds(10));
                    _isErrorShowing = false;
                }
            }
            catch (ArgumentException e)
            {
                // These three exception types are logged as auth header errors and leave
                // _errorCounter unchanged, so they never trigger the backoff or the shutdown.
                Log.Error(e, "Panic assist - Auth header error");
            }
            catch (InvalidOperationException e)
            {
                Log.Error(e, "Panic assist - Auth header error");
            }
            catch (FormatException e)
            {
                Log.Error(e, "Panic assist - Auth header error");
            }
            catch (Exception exception)
            {
                Log.Error(exception, "Panic assist - Network connection error");

                // The check runs before the increment, so the 13th consecutive failure (counter
                // 12) slows polling to every 30 seconds and publishes a non-fatal error; the 73rd
                // (counter 72), 60 slower ticks or about 30 minutes later, stops polling and
                // tracking and publishes a fatal error.
                if (_errorCounter == 12)
                {
                    _isErrorShowing = true;
                    _updateTimer?.Change(TimeSpan.FromSeconds(30), TimeSpan.FromSeconds(30));
                    _eventAggregator.GetEvent<PanicAssistErrorEvent>().Publish(false);
                }

                if (_errorCounter == 72)
                {
                    _updateTimer?.Dispose();
                    _updateTimer = null;
                    _activeSession = false;
                    _eventAggregator.GetEvent<PanicAssistErrorEvent>().Publish(true);

                    StopListeningForLocationUpdates();
                }

                _errorCounter++;
            }
        }

        /// <summary>
        /// Skipped until a position has arrived and a callout id is known; only
        /// HttpRequestException is swallowed, so other failures reach CheckForUpdates and count as
        /// network errors.
        /// </summary>
        private async Task PostUserLocationUpdate()
        {
            if (_lastUserLocation != null && _callOutId > 0)
            {
                try
                {
                    await UpdateUserLocation(_callOutId, _lastUserLocation.Latitude,
                        _lastUserLocation.Longitude, _lastUserLocation.Accuracy);
                }
                catch (HttpRequestException e)
                {
                    Log.Warning(e, "Post of user location failed silently");
                }
            }
        }

        /// <summary>
        /// A zero due time runs the first check at once, then every 10 seconds; the AutoResetEvent
        /// passed as timer state is not read by CheckForUpdates.
        /// </summary>
        public void StartListeningForUpdates()
        {
            var autoEvent = new AutoResetEvent(false);

            _updateTimer = new Timer(CheckForUpdates,
                autoEvent, TimeSpan.Zero,
                TimeSpan.FromSeconds(10));


            _locationService.PositionUpdate += LocationServiceOnPositionUpdate;
            _locationService.PositionError += LocationServiceOnPositionError;

            _locationService.StartListeningForLocation();
        }

        /// <summary>
        /// Stops the location feed and detaches both handlers; the update timer is left to the
        /// callers.
        /// </summary>
        private void StopListeningForLocationUpdates()
        {
            _locationService.StopListeningForLocation();
            _locationService.PositionUpdate -= LocationServiceOnPositionUpdate;
            _locationService.PositionError -= LocationServiceOnPositionError;
        }

        /// <summary>
        /// The first fix is always taken; later ones replace it when they moved far enough or are
        /// at least as accurate.
        /// </summary>
        private void LocationServiceOnPositionUpdate(object sender, PositionEventArgs e)
        {
            if (_lastUserLocation != null)
            {
                var newUserLocation = e.Position;

                var latitudeDifference = newUserLocation.Latitude - _lastUserLocation.Latitude;
                var longitudeDifference = newUserLocation.Longitude - _lastUserLocation.Longitude;
                // Treats one degree of latitude or longitude as 111 km on a flat plane; moving
                // 0.03° in latitude and 0.04° in longitude gives sqrt(0.0009 + 0.0016) = 0.05,
                // times 111 = 5.55 km.
                var distanceInKilometers = Math.Sqrt(Math.Pow(latitudeDifference, 2) + Math.Pow(longitudeDifference, 2)) * 111;


                // A jump of 5 km or more replaces the position whatever its accuracy, so a real
                // move is not held back by a sharper earlier fix.
                if (distanceInKilometers >= 5)
                {
                    _lastUserLocation = newUserLocation;
                    return;
                }

                // Within 5 km a fix is kept only when its Accuracy value is not larger than the
                // current one; a NaN accuracy fails the comparison and is dropped.
                if (!(newUserLocation.Accuracy <= _lastUserLocation.Accuracy))
                {
                    return;
                }

                _lastUserLocation = newUserLocation;
            }
            else
            {
                _lastUserLocation = e.Position;
            }
        }

        private async void LocationServiceOnPositionError(object sender, PositionErrorEventArgs e)
        {
            // Reset the location service if		
            // Permissions were removed after starting the service
            // Location services were turned off after starting the service		
            if (e.Error == GeolocationError.Unauthorized)
            {
                await _locationService.StopListeningForLocation();
                var success = await _locationService.RequestPermissionsAsync(false);

                if (success)
                {
                    await _locationService.StartListeningForLocation();
                }
                else
                {
                    // Permission refused: tracking stays stopped and listeners are told location
                    // is unavailable.
                    _eventAggregator.GetEvent<PanicAssistLocationErrorEvent>().Publish();
                }
            } else {
                _eventAggregator.GetEvent<PanicAssistLocationErrorEvent>().Publish();
            }
        }
    }
}
