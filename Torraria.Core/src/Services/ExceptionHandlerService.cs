/*
 * Base for handlers of API exceptions. Subclasses supply HandleApiException and use the protected
 * dialog service, while connectivity checks are passed straight to the connectivity service.
 */
using System;
using System.Threading.Tasks;
using Torraria.Core.Services.Contracts;
using Torraria.Domain.Contracts;
using Torraria.Services.Services.Contracts;

namespace Torraria.Core.Services
{
    abstract class ExceptionHandlerService : IExceptionHandlerService
    {
        private readonly IConnectivityService _connectivityService;
        protected readonly IUserDialogService UserDialogService;

        public ExceptionHandlerService(IConnectivityService connectivityService, IUserDialogService userDialogService)
        {
            // Both dependencies are required, so a null fails at construction rather than at first
            // use.
            _connectivityService = connectivityService ?? throw new ArgumentNullException(nameof(connectivityService));
            UserDialogService = userDialogService ?? throw new ArgumentNullException(nameof(userDialogService));
        }

        public abstract Task HandleApiException(Exception ex, bool failSilently = false);

        /// <summary>
        /// Returns true when offline, after that service has shown its toast, and false when
        /// connected.
        /// </summary>
        public Task<bool> AlertIfOffline()
        {
            return _connectivityService.AlertIfNoInternet();
        }

        public bool IsConnectedOnline()
        {
            return _connectivityService.IsConnected;
        }
    }
}
