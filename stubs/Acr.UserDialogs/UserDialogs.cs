// Stand-in for Acr.UserDialogs (not served here), written from the calls in 001 (Services/UserDialogService.cs and
// the config objects the view models build). Every dialog, toast and loading change is recorded in UserDialogs.Shown
// (the last 100) and raised as UserDialogs.Showing, so that a device stand-in can put it on its screen.
// Answers come from UserDialogs.AnswerSource, which a test or the device sets: it gets the config (AlertConfig,
// ConfirmConfig, PromptConfig or ActionSheetConfig) and returns the answer (null for an alert, bool for a confirm,
// PromptResult for a prompt, the chosen button text for an action sheet). With no source set an alert returns at once,
// a confirm answers false (the cancel button), a prompt is cancelled and an action sheet answers its cancel text.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;

namespace Acr.UserDialogs
{
    public enum InputType
    {
        Default
    }

    public enum ToastPosition
    {
        Top,
        Bottom
    }

    public class AlertConfig
    {
        public string Title { get; set; }
        public string Message { get; set; }
        public string OkText { get; set; }
    }

    public class ConfirmConfig
    {
        public string Title { get; set; }
        public string Message { get; set; }
        public string OkText { get; set; }
        public string CancelText { get; set; }
    }

    public class PromptConfig
    {
        public string Title { get; set; }
        public string Message { get; set; }
        public string OkText { get; set; }
        public string CancelText { get; set; }
        public string Placeholder { get; set; }
        public InputType InputType { get; set; }
    }

    public class PromptResult
    {
        public PromptResult(bool ok, string text)
        {
            Ok = ok;
            Text = text;
        }

        public bool Ok { get; }
        public string Text { get; }
    }

    public class ActionSheetConfig
    {
        public string Title { get; set; }
        public string Cancel { get; set; }
        public string Destructive { get; set; }
        public IReadOnlyList<string> Buttons { get; set; }
    }

    public class ToastAction
    {
        public string Text { get; set; }
        public Action Action { get; set; }
        public Color? TextColor { get; set; }
    }

    public class ToastConfig
    {
        public static ToastPosition DefaultPosition { get; set; } = ToastPosition.Bottom;
        public static TimeSpan DefaultDuration { get; set; } = TimeSpan.FromSeconds(2.5);
        public static Color? DefaultMessageTextColor { get; set; }

        public ToastConfig(string message)
        {
            Message = message;
        }

        public string Message { get; set; }
        public TimeSpan Duration { get; set; } = DefaultDuration;
        public ToastPosition Position { get; set; } = DefaultPosition;
        public Color? MessageTextColor { get; set; } = DefaultMessageTextColor;
        public ToastAction Action { get; set; }
    }

    /// <summary>One thing put on screen: Kind is Alert, Confirm, Prompt, ActionSheet, Toast, Loading or LoadingHidden.</summary>
    public sealed class ShownDialog
    {
        public ShownDialog(string kind, string title, string message, object config)
        {
            Kind = kind;
            Title = title;
            Message = message;
            Config = config;
            Time = DateTimeOffset.Now;
        }

        public string Kind { get; }
        public string Title { get; }
        public string Message { get; }
        /// <summary>The config object (e.g. a ToastConfig, whose Action a device may run when the toast is tapped).</summary>
        public object Config { get; }
        public DateTimeOffset Time { get; }
    }

    public interface IUserDialogs
    {
        IDisposable Alert(string message, string title = null, string okText = null);
        Task AlertAsync(string message, string title = null, string okText = null, CancellationToken? cancelToken = null);
        Task AlertAsync(AlertConfig config, CancellationToken? cancelToken = null);
        Task<bool> ConfirmAsync(ConfirmConfig config, CancellationToken? cancelToken = null);
        Task<PromptResult> PromptAsync(PromptConfig config, CancellationToken? cancelToken = null);
        Task<string> ActionSheetAsync(string title, string cancel, string destructive, CancellationToken? cancelToken = null, params string[] buttons);
        IDisposable Toast(ToastConfig config);
        void ShowLoading(string title = null);
        void HideLoading();
    }

    public static class UserDialogs
    {
        private static readonly List<ShownDialog> Items = new List<ShownDialog>();

        public static IUserDialogs Instance { get; set; } = new RecordingUserDialogs();

        /// <summary>Answers a dialog from its config (see the file header); null gives the default answers.</summary>
        public static Func<object, Task<object>> AnswerSource { get; set; }

        public static event Action<ShownDialog> Showing;

        public static IReadOnlyList<ShownDialog> Shown
        {
            get
            {
                lock (Items) return Items.ToArray();
            }
        }

        /// <summary>The title of the loading indicator on screen, or null when none is shown.</summary>
        public static string LoadingTitle { get; private set; }
        public static bool IsLoading { get; private set; }

        internal static void Record(ShownDialog dialog)
        {
            lock (Items)
            {
                Items.Add(dialog);
                if (Items.Count > 100) Items.RemoveAt(0);
            }

            Showing?.Invoke(dialog);
        }

        internal static void SetLoading(bool isLoading, string title)
        {
            IsLoading = isLoading;
            LoadingTitle = isLoading ? title ?? string.Empty : null;
        }

        internal static async Task<object> Answer(object config, object defaultAnswer, CancellationToken? cancelToken)
        {
            cancelToken?.ThrowIfCancellationRequested();
            var source = AnswerSource;
            if (source == null) return defaultAnswer;
            var answer = source(config);
            if (cancelToken.HasValue) answer = answer.WaitAsync(cancelToken.Value);
            return await answer.ConfigureAwait(false);
        }
    }

    internal sealed class RecordingUserDialogs : IUserDialogs
    {
        private sealed class Nothing : IDisposable
        {
            public void Dispose()
            {
            }
        }

        public IDisposable Alert(string message, string title = null, string okText = null)
        {
            _ = AlertAsync(new AlertConfig { Message = message, Title = title, OkText = okText });
            return new Nothing();
        }

        public Task AlertAsync(string message, string title = null, string okText = null, CancellationToken? cancelToken = null)
            => AlertAsync(new AlertConfig { Message = message, Title = title, OkText = okText }, cancelToken);

        public Task AlertAsync(AlertConfig config, CancellationToken? cancelToken = null)
        {
            UserDialogs.Record(new ShownDialog("Alert", config.Title, config.Message, config));
            return UserDialogs.Answer(config, null, cancelToken);
        }

        public async Task<bool> ConfirmAsync(ConfirmConfig config, CancellationToken? cancelToken = null)
        {
            UserDialogs.Record(new ShownDialog("Confirm", config.Title, config.Message, config));
            return await UserDialogs.Answer(config, false, cancelToken).ConfigureAwait(false) is true;
        }

        public async Task<PromptResult> PromptAsync(PromptConfig config, CancellationToken? cancelToken = null)
        {
            UserDialogs.Record(new ShownDialog("Prompt", config.Title, config.Message, config));
            return await UserDialogs.Answer(config, null, cancelToken).ConfigureAwait(false) as PromptResult ?? new PromptResult(false, string.Empty);
        }

        public async Task<string> ActionSheetAsync(string title, string cancel, string destructive, CancellationToken? cancelToken = null, params string[] buttons)
        {
            var config = new ActionSheetConfig { Title = title, Cancel = cancel, Destructive = destructive, Buttons = buttons ?? Array.Empty<string>() };
            UserDialogs.Record(new ShownDialog("ActionSheet", title, string.Join(" | ", config.Buttons), config));
            return await UserDialogs.Answer(config, cancel, cancelToken).ConfigureAwait(false) as string ?? cancel;
        }

        public IDisposable Toast(ToastConfig config)
        {
            UserDialogs.Record(new ShownDialog("Toast", null, config.Message, config));
            return new Nothing();
        }

        public void ShowLoading(string title = null)
        {
            UserDialogs.SetLoading(true, title);
            UserDialogs.Record(new ShownDialog("Loading", title, null, null));
        }

        public void HideLoading()
        {
            if (!UserDialogs.IsLoading) return;
            UserDialogs.SetLoading(false, null);
            UserDialogs.Record(new ShownDialog("LoadingHidden", null, null, null));
        }
    }
}
