/*
 * Manages saved cars through the my-car API: adding a car, listing cars, removing a car and
 * updating a car's APK date. Add and list return the API's DTOs directly. Remove and update reduce
 * the HTTP response to a success flag, so callers of those two never see status codes or bodies.
 */
using AutoMapper;
using Torraria.Services.APIs.MyCarApi;
using Torraria.Services.Clients.Contracts;
using Torraria.Settings;
using MvvmCross.Logging;
using System.Collections.Generic;
using System.Threading.Tasks;
using Torraria.Dto.CarReports;
using Torraria.Domain.Contracts;
using Xablu.WebApiClient.Enums;
using Torraria.Services.Services.Contracts;
using Refit;

namespace Torraria.Services.Clients
{
    internal class MyCarClient : ApiClient<IMyCarApi>, IMyCarClient
    {
        public MyCarClient(
            IApiExceptionHandlerService apiExceptionHandlerService,
            IHeadersService headersService,
            IConnectivityService connectivityService,
            IMvxLog mvxLog)
            : base(apiExceptionHandlerService, headersService, connectivityService, mvxLog)
        {
        }

        public Task<MyCarDto> AddToMyCars(MyCarDto myCarDto)
        {
            // Uses Call's default settings. The result is the MyCarDto the API returns, not the
            // argument that was passed in.
            return Call(carapi => carapi.AddToMyCars(Config.AddToMyCarsFunctionKey, myCarDto));
        }

        /// <summary>
        /// failSilently defaults to false, so callers that omit it get Priority.UserInitiated. Both
        /// 3 and 10 are passed to Call, as in the other list reads.
        /// </summary>
        public Task<List<MyCarDto>> GetMyCarList(bool failSilently = false)
        {
            return Call(carapi => carapi.GetMyCars(Config.GetMyCarsFunctionKey),
                3, 10,
                failSilently ? Priority.Speculative : Priority.UserInitiated
            );
        }

        public async Task<bool> RemoveFromMyCars(MyCarDto myCarDto)
        {
            // ConfigureAwait(false) means the continuation does not need the captured context,
            // which is enough because only a bool is produced afterwards.
            var response = await Call(carapi => carapi.RemoveFromMyCars(Config.RemoveFromMyCarsFunctionKey, myCarDto)).ConfigureAwait(false);
            // A null response from Call counts as failure, and so does any non-success status
            // code.
            return response?.IsSuccessStatusCode ?? false;
        }

        public async Task<bool> UpdateMyCarApkDate(MyCarDto myCarDto)
        {
            // Uses the same success-flag mapping as removal: true only for a non-null response
            // with a success status.
            var response = await Call(carapi => carapi.UpdateMyCarApkDate(Config.UpdateMyCarApkDateFunctionKey, myCarDto)).ConfigureAwait(false);
            return response?.IsSuccessStatusCode ?? false;
        }
    }
}
