/*
 * Wraps Acr.UserDialogs so that dialog, toast and loading calls never throw to callers. Every
 * method catches all exceptions and returns a neutral value instead: nothing, an empty string,
 * null or false. The two message-based alerts first hide any loading indicator, so an alert shown
 * after ShowLoading is not left behind it. The constructor also sets static toast defaults, which
 * reach toasts across the app.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Torraria.Core.Services.Contracts;
using Torraria.Domain.Contracts;

namespace Torraria.Core.Services
{
    public class UserDialogService : IUserDialogService
    {
        private readonly IUserDialogs _userDialogs;
        private readonly IAppPlatform _appPlatform;

        public UserDialogService(IUserDialogs userDialogs, IAppPlatform appPlatform)
        {
            _userDialogs = userDialogs;
            _appPlatform = appPlatform;

            //default setup
            ToastConfig.DefaultPosition = ToastPosition.Bottom;
            // These static defaults, with the position set above, are app-wide. Toast(string)
            // still sets its own duration of 5 seconds when none is given.
            ToastConfig.DefaultDuration = TimeSpan.FromSeconds(3);
            ToastConfig.DefaultMessageTextColor = Color.White;
        }

        public async Task AlertAsync(string message, string title = null, string okText = null, CancellationToken? cancelToken = null)
        {
            HideLoading();

            try
            {
                await _userDialogs.AlertAsync(message, title, okText, cancelToken);
            }
            catch (Exception)
            {
            }
        }

        public void Alert(string message, string title = null, string okText = null, CancellationToken? cancelToken = null)
        {
            HideLoading();

            try
            {
                _userDialogs.Alert(message, title, okText);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Without a time, the toast lasts 5 seconds, overriding the 3-second default set in the
        /// constructor.
        /// </summary>
        public void Toast(string title, TimeSpan? dissmisserTime = null)
        {
            try
            {
                var toastConfig = new ToastConfig(title)
                {
                    Duration =  dissmisserTime ?? TimeSpan.FromSeconds(5)
                };

                Toast(toastConfig);
            }
            catch (Exception ex) { }
        }

        public void Toast(ToastConfig toastConfig)
        {
            //Button to show that the toast is clickable
            try
            {
                if (toastConfig.Action != null)
                {
                    // With three arguments, Color.FromArgb takes red, green and blue with full
                    // opacity, giving an opaque blue for the action text.
                    toastConfig.Action.TextColor = Color.FromArgb(2, 107, 226);
                }

                _userDialogs.Toast(toastConfig);
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Any failure yields string.Empty, so callers must handle an empty result alongside the
        /// chosen button text.
        /// </summary>
        public async Task<string> ActionSheetAsync(string title, string cancel, string destructive, CancellationToken? cancelToken = null, params string[] buttons)
        {
            try
            {
                var result = await _userDialogs.ActionSheetAsync(title, cancel, destructive, cancelToken, buttons);

                return result;
            }
            catch (Exception ex)
            {
                return string.Empty;
            }
        }

        public void ShowLoading(string title)
        {
            try
            {
                _userDialogs.ShowLoading(title);
            }
            catch (Exception)
            {
            }
        }

        public void HideLoading()
        {
            try
            {
                _userDialogs.HideLoading();
            }
            catch (Exception)
            {
            }
        }

        public async Task<PromptResult> PromptAsync(PromptConfig config, CancellationToken? cancelToken = null)
        {
            try
            {
                return await _userDialogs.PromptAsync(config, cancelToken);
            }
            catch (Exception ex)
            {
                // A failed prompt returns null, so callers must check the result before reading
                // it.
                return null;
            }
        }

        public async Task<bool> ConfirmAsync(ConfirmConfig config, CancellationToken? cancelToken = null)
        {
            try
            {
                return await _userDialogs.ConfirmAsync(config, cancelToken);
            }
            catch (Exception ex)
            {
                // A failure is reported as false, the same value as the user declining.
                return false;
            }
        }

        /// <summary>
        /// Unlike the message overload, this one does not hide the loading indicator before showing
        /// the alert.
        /// </summary>
        public async Task AlertAsync(AlertConfig alertConfig)
        {
            try
            {
                await _userDialogs.AlertAsync(alertConfig);
            }
            catch (Exception ex) { }
        }
    }
}
