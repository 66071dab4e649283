/*
 * Puts Acr.UserDialogs dialogs behind an interface: alerts, prompts, confirmations, toasts, action
 * sheets and a loading indicator. The void members give callers nothing to await. The Task members
 * let callers await the dialog's result, such as a PromptResult, a bool confirmation or a chosen
 * action string. Every cancellation token is a nullable CancellationToken, so omitting one passes
 * null.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Acr.UserDialogs;

namespace Torraria.Core.Services.Contracts
{
    public interface IUserDialogService
    {
        void Alert(string message, string title = null, string okText = null, CancellationToken? cancelToken = null);

        Task AlertAsync(
            string message,
            string title = null,
            string okText = null,
            CancellationToken? cancelToken = null);

        Task AlertAsync(AlertConfig alertConfig);

        Task<PromptResult> PromptAsync(PromptConfig config, CancellationToken? cancelToken = null);

        Task<bool> ConfirmAsync(ConfirmConfig config, CancellationToken? cancelToken = null);

        void Toast(string title, TimeSpan? dissmisserTime = null);

        void Toast(ToastConfig toastConfig);

        /// <summary>
        /// buttons is a params array that comes after the optional cancelToken. A caller who lists
        /// buttons positionally must therefore first pass a cancelToken value, such as null, or
        /// else name the buttons argument.
        /// </summary>
        Task<string> ActionSheetAsync(
            string title,
            string cancel,
            string destructive,
            CancellationToken? cancelToken = null,
            params string[] buttons);

        void ShowLoading(string title = null);

        void HideLoading();
    }
}
