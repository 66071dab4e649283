/*
 * Event data that tells handlers whether the user is now logged in; the value is set once at
 * construction and can't change afterwards.
 */
using System;
using Refit;
using System.CodeDom.Compiler;
using Torraria.Services.RefitInternalGenerated;
using System.Net.Http;
using Newtonsoft.Json;

namespace Torraria.Services.Helpers
{
    public class LoginChangedEventArgs : EventArgs
    {
        public LoginChangedEventArgs(bool isLoggedIn)
        {
            IsLoggedIn = isLoggedIn;
        }

        public bool IsLoggedIn { get; }
    }
}
