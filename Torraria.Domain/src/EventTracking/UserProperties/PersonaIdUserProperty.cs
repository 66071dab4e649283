/*
 * Reports the persona id string under persona_id, stored unchanged, null included.
 */
namespace Torraria.Domain.EventTracking.UserProperties
{
	public class PersonaIdUserProperty : UserProperty
	{
		public override string Name => "persona_id";
		public PersonaIdUserProperty(string value)
			: base(value)
		{
		}
	}
}
