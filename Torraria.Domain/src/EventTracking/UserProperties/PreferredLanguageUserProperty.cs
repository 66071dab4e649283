/*
 * Reports the preferred language under preferred_language, passing the string through unchanged.
 */
namespace Torraria.Domain.EventTracking.UserProperties
{
	public class PreferredLanguageUserProperty : UserProperty
	{
		public override string Name => "preferred_language";
		public PreferredLanguageUserProperty(string value)
		: base(value)
		{
		}
	}
}
