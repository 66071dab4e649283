/*
 * One sales figure row: a ReportingMetricType, payment method, period text, purchase count,
 * product code and title, and platform. PaymentMethod is serialized under the payment_mechanism
 * key, not payment_method.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.Reporting
{
	public class SalesMetricDto
	{
		[JsonProperty("sales_metric_type")]
		public ReportingMetricType SalesMetricType { get; set; }

		[JsonProperty("payment_mechanism")]
		public string PaymentMethod { get; set; }

		[JsonProperty("period")]
		public string Period { get; set; }

		[JsonProperty("purchases")]
		public int Purchases { get; set; }

		[JsonProperty("product_code")]
		public string ProductCode { get; set; }

		[JsonProperty("product_title")]
		public string ProductTitle { get; set; }

		[JsonProperty("platform")]
		public string Platform { get; set; }
	}
}
