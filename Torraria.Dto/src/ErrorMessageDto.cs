/*
 * Holds an error code and two description strings, read and written by Newtonsoft.Json under the
 * exact keys given in its attributes.
 */
using Newtonsoft.Json;

namespace Torraria.Dto
{
	public class ErrorMessageDto
	{
		[JsonProperty("erorcode")]
		public int ErrorCode { get; set; }

		[JsonProperty("errordescription")]
		public string ErrorDescription { get; set; }

		[JsonProperty("internal_error_description")]
		public string InternalErrorDescription { get; set; }
	}
}
