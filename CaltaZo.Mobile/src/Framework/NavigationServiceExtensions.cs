/*
 * Helpers over Prism's INavigationService for building the tabbed root URI, navigating by view
 * type and showing ErrorView modally. Error display runs through
 * GetErrorResultParametersForException. It starts from the caller's text or the DEFAULT_
 * constants, then lets at most one Handle* helper overwrite fields based on the exception type or
 * HTTP status. ShowErrorAsync copies those fields into NavigationParameters keyed by the
 * ErrorResultParameters property names. The OnContinue delegates set here receive a navigation
 * service and decide where the user goes after the error page. GetPreviousView reads the current
 * navigation path to find the view before the current one.
 */
using CaltaZo.Mobile.Features;
using CaltaZo.Mobile.Features.Client;
using CaltaZo.Mobile.Features.Client.Assist;
using CaltaZo.Mobile.Features.Client.Documents;
using CaltaZo.Mobile.Features.Client.Dashboard;
using CaltaZo.Mobile.Features.Client.SmartDrive;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Features.Login;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Api;
using CaltaZo.Mobile.Services.Api.Account;
using Prism.Navigation;
using System;
using System.Diagnostics;
using System.Net.Http;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Framework
{
    public static class NavigationServiceExtensions
    {
        /// <summary>
        /// Fallback message body used when the caller passes none and no handler below replaces it.
        /// </summary>
        public const string DEFAULT_ERROR = "Something went wrong on our system.";

        /// <summary>
        /// Heading and title fallbacks share their text but are separate constants, so either can
        /// change alone.
        /// </summary>
        public const string DEFAULT_ERROR_HEADING = "Error";
        public const string DEFAULT_ERROR_TITLE = "Error";

        private static readonly RuntimeEnvironment _currentRuntimeEnvironment = RuntimeEnvironmentHelper.CurrentRuntimeEnvironment;

        /// <summary>
        /// Prism deep link with a leading slash, so it resets the stack to a NavigationPage hosting
        /// HomeView. Each createTab adds one tab in the listed order, giving this menu five tabs.
        /// </summary>
        private static string MenuWithSmartDrive =
                $"/NavigationPage/{nameof(HomeView)}" +
                $"?createTab={nameof(DashboardView)}" +
                $"&createTab={nameof(SmartDriveView)}" +
                $"&createTab={nameof(RequestDocumentsView)}" +
                $"&createTab={nameof(AssistView)}" +
                $"&createTab={nameof(MenuView)}";

        /// <summary>
        /// Same root as MenuWithSmartDrive minus the SmartDriveView tab, leaving four tabs.
        /// </summary>
        private static string MenuWithoutSmartDrive =
                $"/NavigationPage/{nameof(HomeView)}" +
                $"?createTab={nameof(DashboardView)}" +
                $"&createTab={nameof(RequestDocumentsView)}" +
                $"&createTab={nameof(AssistView)}" +
                $"&createTab={nameof(MenuView)}";

        public static string MASTER_DETAIL_ROOT_PAGE_NAVIGATION_URI
        {
            // Tablets get the four-tab root without SmartDriveView; every other idiom, including
            // phone and Unknown, gets the five-tab root. The idiom is checked on each read.
            get { return Device.Idiom == TargetIdiom.Tablet ? MenuWithoutSmartDrive : MenuWithSmartDrive; }
        }

        /// <summary>
        /// Navigates by the view type's simple class name, so it only resolves when the view was
        /// registered for navigation under that name. Parameters and flags pass through unchanged.
        /// </summary>
        public static async Task<INavigationResult> NavigateAsync<TView>(
            this INavigationService navigationService,
            INavigationParameters parameters = null,
            bool useModalNavigation = false,
            bool animated = false)
            where TView : Page
        {
            var viewName = typeof(TView).Name;
            return await navigationService.NavigateAsync(viewName, parameters, useModalNavigation, animated);
        }

        /// <summary>
        /// Shows ErrorView modally with the caller's text exactly as given, with no defaults and no
        /// exception mapping. Type and ContinueButtonText are not passed, and the navigation result
        /// is discarded.
        /// </summary>
        public static async Task ShowErrorAsync(this INavigationService navigationService, string pageTitle, string heading, string message,
                                                PageBehaviour behaviour = PageBehaviour.Pop, Func<INavigationService, Task> onContinue = null)
        {
            await navigationService.NavigateAsync(nameof(ErrorView),
                                                  new NavigationParameters {
                                                      { nameof(ErrorResultParameters.Behaviour), behaviour },
                                                      { nameof(ErrorResultParameters.PageTitle), pageTitle },
                                                      { nameof(ErrorResultParameters.Heading), heading },
                                                      { nameof(ErrorResultParameters.Message), message },
                                                      { nameof(ErrorResultParameters.OnContinue), onContinue },
                                                  }, useModalNavigation: true);
        }

        /// <summary>
        /// Maps the exception to error content and shows it modally. Unlike the string overload, it
        /// also passes Type and ContinueButtonText and returns the navigation result, so callers
        /// can check whether ErrorView opened.
        /// </summary>
        public static async Task<INavigationResult> ShowErrorAsync(this INavigationService navigationService, Exception exception,
                                                                   string pageTitle = null, string heading = null, string message = null,
                                                                   PageBehaviour behaviour = PageBehaviour.Pop)
        {
            var errorParameters = GetErrorResultParametersForException(exception, pageTitle, heading, message, behaviour);
            return await navigationService.NavigateAsync<ErrorView>(new NavigationParameters {
                                                                        { nameof(ErrorResultParameters.Heading), errorParameters.Heading },
                                                                        { nameof(ErrorResultParameters.Message), errorParameters.Message },
                                                                        { nameof(ErrorResultParameters.Behaviour), errorParameters.Behaviour },
                                                                        { nameof(ErrorResultParameters.PageTitle), errorParameters.PageTitle },
                                                                        { nameof(ErrorResultParameters.OnContinue), errorParameters.OnContinue },
                                                                        { nameof(ErrorResultParameters.Type), errorParameters.Type },
                                                                        { nameof(ErrorResultParameters.ContinueButtonText), errorParameters.ContinueButtonText }
                                                                    }, useModalNavigation: true);
        }

        public static async Task<INavigationResult> ShowRegistrationError(this INavigationService navigationService)
        {
            // The path is absolute, so choosing LOG IN replaces the whole stack with the login
            // page.
            Func<INavigationService, Task> goToLogin = (navService) => navService.NavigateAsync($"/NavigationPage/{nameof(LoginPage)}");

            return await navigationService.NavigateAsync<ErrorView>(new NavigationParameters {
                                                                        {
                                                                            nameof(ErrorResultParameters.Heading),
                                                                            "Registration session took too long"
                                                                        },
                                                                        {
                                                                            nameof(ErrorResultParameters.Message),
                                                                            "Please log in and complete the registration."
                                                                        },
                                                                        {
                                                                            nameof(ErrorResultParameters.Behaviour),
                                                                            PageBehaviour.Pop
                                                                        },
                                                                        {
                                                                            nameof(ErrorResultParameters.PageTitle),
                                                                            "Registration"
                                                                        },
                                                                        {
                                                                            nameof(ErrorResultParameters.OnContinue),
                                                                            goToLogin
                                                                        },
                                                                        {
                                                                            nameof(ErrorResultParameters.Type),
                                                                            ErrorType.Generic
                                                                        },
                                                                        {
                                                                            nameof(ErrorResultParameters.ContinueButtonText),
                                                                            "LOG IN"
                                                                        }
                                                                    }, useModalNavigation: true);
        }

        /// <summary>
        /// Builds the error content without navigating, so callers can use it directly. Caller text
        /// survives only when no handler matches: handlers replace Heading and Message, and
        /// HandleForceUpdate also replaces PageTitle. Example: an HttpException with status 401 and
        /// message "Could not save" ends up with Heading "Unauthorized", the sign-in message, a
        /// SIGN IN button and a continue action to login.
        /// </summary>
        public static ErrorResultParameters GetErrorResultParametersForException(Exception exception, string pageTitle = null, string heading = null, string message = null,
                                                                                 PageBehaviour behaviour = PageBehaviour.Pop)
        {
            // Defaults are applied first, so each later branch only overwrites what differs. Type
            // and ContinueButtonText keep whatever ErrorResultParameters initialises them to
            // unless a handler sets them.
            var result = new ErrorResultParameters {
                Behaviour = behaviour,
                PageTitle = pageTitle ?? DEFAULT_ERROR_TITLE,
                Heading = heading ?? DEFAULT_ERROR_HEADING,
                Message = message ?? DEFAULT_ERROR
            };

            switch (exception)
            {
                // Translate HTTP errors
                case HttpException httpException:
                    // Only these five status codes are translated. Any other status, such as 500,
                    // keeps the defaults and, unlike the default branch, is not logged.
                    switch (httpException.StatusCode)
                    {
                        case System.Net.HttpStatusCode.Unauthorized:
                            HandleUnauthorized(result);
                            break;

                        case System.Net.HttpStatusCode.Forbidden:
                            HandleForbidden(result);
                            break;

                        case System.Net.HttpStatusCode.ServiceUnavailable:
                            HandleServiceUnavailable(result);
                            break;
                            
                        case System.Net.HttpStatusCode.Conflict:
                            HandleConflict(result);
                            break;
                            
                        // 426 Upgrade Required is treated as a forced app update and switches to
                        // the store flow.
                        case (System.Net.HttpStatusCode)426:
                            HandleForceUpdate(result);
                            break;
                    }
                    break;

                case HttpRequestException httpRequestException:
                    HandleRequestException(result);
                    break;

                // HttpClient signals timeouts with TaskCanceledException, so any cancellation,
                // including one the caller requested, is shown as a timeout.
                case TaskCanceledException taskCanceledException:
                    HandleTimeout(result);
                    break;

                // A failed logon gets the same content and sign-in action as a 401 response.
                case LogonFailureException _:
                    HandleUnauthorized(result);
                    break;
                default:
                    // Only unrecognised exceptions are logged. A null exception matches no
                    // pattern, lands here, skips logging and returns the defaults.
                    if (exception is { })
                        Serilog.Log.Error(exception, "Navigation Error : {@Error}", exception);
                    break;
            }

            return result;
        }

        /// <summary>
        /// Returns the second-to-last segment of the current navigation path. It returns an empty
        /// string when the service or path is empty, or when anything throws. Example:
        /// "/NavigationPage/HomeView/DetailView" gives "HomeView"; the single segment "HomeView"
        /// indexes -1, throws, and the catch returns empty.
        /// </summary>
        public static string GetPreviousView(this INavigationService navigationService)
        {
            try
            {
                if (navigationService == null || string.IsNullOrEmpty(navigationService.GetNavigationUriPath()))
                    return string.Empty;

                string path = string.Empty;

                // Everything after the first '?' is dropped, including any later segments, so
                // query parameters never reach the result.
                if (navigationService.GetNavigationUriPath().Contains("?"))
                {
                    path = navigationService.GetNavigationUriPath().Split('?')[0];
                }
                else
                {
                    path = navigationService.GetNavigationUriPath();
                }
                
                // A leading slash produces an empty first element, so "/HomeView" returns an empty
                // string rather than a view name.
                var routeArray = path.Split('/');

                //get the view before the current view
                return routeArray[routeArray.Length - 2];
            }
            catch { return string.Empty; }

        }

        /// <summary>
        /// Shared by 401 responses and LogonFailureException; the continue action resets the stack
        /// to the login page.
        /// </summary>
        private static void HandleUnauthorized(ErrorResultParameters parameters)
        {
            parameters.Heading = "Unauthorized";
            parameters.Message = "You are not allowed to perform this action, please sign in to continue";
            parameters.ContinueButtonText = "SIGN IN";

            parameters.OnContinue = (navService) => {
                return navService.NavigateAsync($"/NavigationPage/{nameof(LoginPage)}");
            };
        }

        /// <summary>
        /// HttpClient reports a request that got no response, such as one sent with no network, as
        /// HttpRequestException.
        /// </summary>
        private static void HandleRequestException(ErrorResultParameters parameters)
        {
            parameters.Heading = "Connectivity error";
            parameters.Message = "Your request could not be sent. Please verify that you are connected to the internet and try again.";
        }

        private static void HandleForbidden(ErrorResultParameters parameters)
        {
            parameters.Heading = "Forbidden";
            parameters.Message = "You are not allowed to perform this action";
        }

        private static void HandleTimeout(ErrorResultParameters parameters)
        {
            parameters.Heading = "Request timed out";
            parameters.Message = "The request took too long to complete. Please verify that you are connected to the internet and try again.";
        }

        /// <summary>
        /// Sets Type so this case reaches ErrorView with a distinct value; only this handler and
        /// HandleConflict set Type.
        /// </summary>
        private static void HandleServiceUnavailable(ErrorResultParameters parameters)
        {
            parameters.Heading = "System maintenance";
            parameters.Message = "Our system is currently under maintenance but we’ll try be up and running as soon as possible. Please try again later.";
            parameters.Type = ErrorType.ServiceUnavailable;
        }
        
        /// <summary>
        /// Also replaces the page title. The continue action opens the store page: a
        /// RuntimePlatform of "iOS" picks the iOS URL, and any other platform gets the Android one.
        /// </summary>
        private static void HandleForceUpdate(ErrorResultParameters parameters)
        {
            parameters.PageTitle = "Unsupported Version";
            parameters.Heading = "Update Required";
            parameters.Message = "The current version of your app is out of date, please update now to enjoy all the latest features.";
            parameters.ContinueButtonText = "UPDATE";

            parameters.OnContinue = async (service) => {
                try
                {
                    await Launcher.OpenAsync(new Uri(Device.RuntimePlatform == "iOS" ? AppSettings.AppInformation.iOSAppStoreUrl : AppSettings.AppInformation.AndroidAppStoreUrl));
                }
                catch (Exception)
                {
                    Serilog.Log.Error("Force update failed. Failed to open store");
                }
            };
        }
        
        private static void HandleConflict(ErrorResultParameters parameters)
        {
            parameters.Heading = "Conflict";
            // Searches whatever Message holds at this point, which is the caller's message or
            // DEFAULT_ERROR. Without both markers, the fixed fallback text replaces it.
            parameters.Message = GetSubstring("returnMessage\":\"", "\",\"logErrKey", parameters.Message);
            parameters.Type = ErrorType.Conflict;
        }

        /// <summary>
        /// Returns the text between the first startPosition and the last endPosition. If
        /// endPosition is missing or comes before the start, the fallback text is returned.
        /// </summary>
        private static string GetSubstring(string startPosition, string endPosition, string message)
        {
            if (!string.IsNullOrWhiteSpace(message) && message.Contains(startPosition))
            {
                // Example: for the message {"returnMessage":"Name taken","logErrKey":"x"}, start
                // lands just after the opening marker and end at the last closing marker,
                // returning Name taken.
                var start = message.IndexOf(startPosition) + startPosition.Length;

                var end = message.LastIndexOf(endPosition);

                // Equality yields an empty string when the closing marker directly follows the
                // opening one. An end before start, or -1 when the closing marker is absent, falls
                // through to the fallback.
                if (end >= start)
                    return message.Substring(start, end - start);
            }
            
            return "Something went wrong on our side. An agent will be in contact shortly.";
        }

        /// <summary>
        /// Calls to this method compile only when DEBUG is defined; in other builds they are
        /// removed along with the evaluation of their arguments.
        /// </summary>
        [Conditional("DEBUG")]
        private static void SetExceptionMessage(Exception ex, ErrorResultParameters parameters)
        {
            if (ex != null && !string.IsNullOrWhiteSpace(ex.Message))
                parameters.Message = ex.Message;
        }
    }
}
