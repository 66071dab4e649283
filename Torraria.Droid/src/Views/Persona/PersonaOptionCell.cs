/*
 * Inflates one persona row, fills its title and description from a PersonaOption, and runs that
 * option's selection command when the row container is tapped. A parent view passes the currently
 * selected persona id to UpdateSelectedPersonaId, which shows the check mark only on the row whose
 * id matches. Dispose detaches the tap handler.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Torraria.Core.ViewModels.Persona;
using FFImageLoading.Cross;
using static Android.Views.ViewGroup;


namespace Torraria.Droid.Views.Persona
{
	public class PersonaOptionCell : RelativeLayout
	{
		private readonly PersonaOption _personaOption;
		private ImageView _checkMarkView;
		private RelativeLayout _personaOptionCellContainer;

		public PersonaOptionCell(Context context, PersonaOption personaOption) : base(context)
		{
			_personaOption = personaOption;
			// Init reads _personaOption, so the field must be assigned before this call.
			Init();
		}

		private void Init()
		{
			Inflate(Context, Resource.Layout.view_persona_option_cell, this);
		    var personaTitleTextView = FindViewById<TextView>(Resource.Id.personaTitleTextView);
		    personaTitleTextView.Text = _personaOption.PersonaTitle;
			var personaDescriptionTextView = FindViewById<TextView>(Resource.Id.personaDescritpionTextView);
			personaDescriptionTextView.Text = _personaOption.PersonaDescription;
			_checkMarkView = FindViewById<ImageView>(Resource.Id.personaOptionCheckMarkImage);
			_personaOptionCellContainer =
				FindViewById<RelativeLayout>(Resource.Id.personaOptionCellContainerRelativeLayout);
			// This subscription is undone in Dispose.
			_personaOptionCellContainer.Click += PersonaOptionSelected;
		}

		private void PersonaOptionSelected(object sender, System.EventArgs e)
		{
			// The command is optional; when it is null a tap does nothing.
			_personaOption.PersonaOptionSelectedCommand?.ExecuteAsync();
		}
		
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);

			try
			{
				if (_personaOptionCellContainer != null)
					_personaOptionCellContainer.Click -= PersonaOptionSelected;
			}
			catch (System.Exception e)
			{
				System.Console.WriteLine(e);
				throw;
			}

		}

		public void UpdateSelectedPersonaId(string selectedPersonaId)
		{
			// Ids are compared by string equality, so with option id "a" and selected id "b" the
			// mark is Gone, which also frees its layout space.
			if (_checkMarkView != null)
				_checkMarkView.Visibility = _personaOption.PersonaId == selectedPersonaId
					? ViewStates.Visible
					: ViewStates.Gone;
		}
	}
}
