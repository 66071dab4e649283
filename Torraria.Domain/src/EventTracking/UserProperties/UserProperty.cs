/*
 * Base user property: the subclass fixes Name; Value is a settable string, ints converted with
 * ToString.
 */
namespace Torraria.Domain.EventTracking.UserProperties
{
	public abstract class UserProperty
	{
		public abstract string Name { get; }
		public string Value { get; set; }

		protected UserProperty(string value)
		{
			Value = value;
		}

		protected UserProperty(int value)
		{
			Value = value.ToString();
		}
	}
}
