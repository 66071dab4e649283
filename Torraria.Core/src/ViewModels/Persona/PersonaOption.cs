/*
 * Immutable list item for the persona picker, holding translated title and description, the
 * persona id, and the command that selects it.
 */
namespace Torraria.Core.ViewModels.Persona
{
    using MvvmCross.Commands;

    public class PersonaOption
    {
        public PersonaOption(string personaTitle, string personaDescription, string personaId, IMvxAsyncCommand personaOptionSelectedCommand)
        {
            PersonaTitle = personaTitle;
            PersonaDescription = personaDescription;
            PersonaId = personaId;
            // PersonaViewModel builds this command with the option's own id already captured.
            PersonaOptionSelectedCommand = personaOptionSelectedCommand;
        }

        public string PersonaTitle { get; }
        public string PersonaDescription { get; }
        public string PersonaId { get; }
        public IMvxAsyncCommand PersonaOptionSelectedCommand { get; }
    }
}
