/*
 * A view model for an embedded web view. It exposes commands for load errors, finished page loads
 * and close taps, along with URL, session payload and cookie settings and a read-only close-button
 * flag.
 */
using System;
using System.Net;
using CaltaZo.Mobile.Features.Client.Claims;
using CaltaZo.Mobile.Features.Deeplinking;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Helpers;

namespace CaltaZo.Mobile.Features.EmbeddedView
{
    public interface IEmbeddedWebViewViewModel
    {
        AsyncCommand<Exception> ErrorCommand { get; }
        AsyncCommand<string> PageLoadedCommand { get; }
        AsyncCommand CloseButtonTappedCommand { get; }

        string FeatureUrl { get; set; }
        string SourceFeature { get;  set; }
        string PortalSessionPayload { get; set; }
        string EmbeddedUrl { get; set; }
        CookieContainer Cookies { get;  set; }

        bool ShowCloseButton { get; }
    }
}
