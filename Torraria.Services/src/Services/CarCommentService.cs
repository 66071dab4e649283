/*
 * Saves a car's comment to the server and mirrors the change into the cached history car list. The
 * comment is truncated to a configured maximum, mapped to a DTO and sent; only on success is the
 * history list loaded, the car with the same license plate given the new comment, and the list
 * cached again, wrapped in a one-element list of DTOs under the spot history key.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using Torraria.Domain.Extensions;
using Torraria.Domain.Models.CarReports;
using Torraria.Dto.CarReports;
using Torraria.Services.Caching;
using Torraria.Services.Clients.Contracts;
using Torraria.Services.Services.Contracts;
using Torraria.Settings;
using Torraria.Services.Clients;

namespace Torraria.Services.Services
{
	class CarCommentService : ICarCommentService
	{
		private readonly ICarClient _carClient;
		private readonly ICarListService _carListService;
		private readonly ICache _cache;
		private readonly IMapper _mapper;

		public CarCommentService(ICarClient carClient, ICarListService carListService, ICache cache, IMapper mapper)
		{
			_carClient = carClient;
			_carListService = carListService;
			_cache = cache;
			_mapper = mapper;
		}

		public async Task<bool> UpdateCarComment(Car car)
		{
			// Truncation mutates the passed car, so the caller also sees the shortened comment.
			car.Comment = car.Comment.TruncateLongString(Config.CarCommentMaxChars);
			var isUpdated = await _carClient.UpdateCarComment(_mapper.Map<CarDto>(car)).ConfigureAwait(false);
			if (isUpdated)
			{
				var carList = await _carListService.GetHistoryCarList(false, false).ConfigureAwait(false);
				// With no cached list or no cars, the server result is returned and the cache is
				// left untouched.
				if (carList?.Cars?.Any() != true)
				{
					return isUpdated;
				}

				carList.Cars.FirstOrDefault(c => c.LicensePlateNumber == car.LicensePlateNumber)!.Comment = car.Comment;
				var carListDto = _mapper.Map<CarListDto>(carList);
				IList<CarListDto> carListDtos = new List<CarListDto>
				{
					carListDto
				};
				// The cache entry holds the single list DTO wrapped in a list.
				_cache.Insert(Config.SpotHistoryListCacheKey, carListDtos);
			}

			// The result reflects only the server update, not whether the cache was refreshed.
			return isUpdated;
		}
	}
}
