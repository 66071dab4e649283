// Stand-in for the image host of the report's car pictures and banners (part of the backend
// stand-in, see Program.cs): every /images/ name answers the same small placeholder picture.
using System;
using Microsoft.AspNetCore.Http;

namespace Torraria.Backend
{
    static partial class Program
    {
        static readonly byte[] Placeholder = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNkYPhfDwAChwGA60e6kgAAAABJRU5ErkJggg==");

        static void MapReportMedia(Action<string, string, Func<Call, object>> On)
        {
            On("GET", "/images/{name}", c => Results.File(Placeholder, "image/png"));
        }
    }
}
