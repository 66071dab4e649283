/*
 * Stacks one PersonaOptionCell per option vertically and keeps their check marks in step with
 * SelectedPersonaId. The two setters can be called in either order. Setting PersonaOptions
 * rebuilds every cell and applies the stored selected id to each new one. Setting
 * SelectedPersonaId stores the id and updates existing cells. If no cells exist yet, it only
 * stores the id until options arrive.
 */
using System;
using System.Collections.Generic;
using System.Linq;  
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Torraria.Core.ViewModels.Persona;
using Object= Java.Lang.Object;

namespace Torraria.Droid.Views.Persona
{
	public sealed class PersonaOptionsView : LinearLayout
	{
		private List<Core.ViewModels.Persona.PersonaOption> _personaOptions;
		private string _selectedPersonaId;
		private List<PersonaOptionCell> _personaOptionCells;

		#region Constructors
		/// <summary>
		/// Used when the runtime wraps an existing Java instance; it still runs Init so the
		/// orientation is set.
		/// </summary>
		private PersonaOptionsView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
			Init();
		}

		public PersonaOptionsView(Context context) : base(context)
		{
			Init();
		}

		public PersonaOptionsView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			Init();
		}

		public PersonaOptionsView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
		{
			Init();
		}

		public PersonaOptionsView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
		{
			Init();
		}

		#endregion
		public List<Core.ViewModels.Persona.PersonaOption> PersonaOptions
		{
			get => _personaOptions;
			set
			{
				_personaOptions = value;
				SetPersonaOptionCells();
			}
		}

		public string SelectedPersonaId
		{
			get => _selectedPersonaId;
			set
			{
				_selectedPersonaId = value;
				SetSelectedPersonaOption();
			}
		}
		
		#region Private Methods
		private void Init()
		{
			Orientation = Orientation.Vertical;
		}

		private void SetSelectedPersonaOption()
		{
			// A selection set before any options is only stored here and applied later when the
			// cells are built.
			if (_personaOptionCells == null) return;
			foreach (var personaOptionCell in _personaOptionCells)
			{
				personaOptionCell.UpdateSelectedPersonaId(_selectedPersonaId);
			}
		}

		private void SetPersonaOptionCells()
		{
			// Old rows are cleared before the null check, so assigning null options leaves the
			// view empty.
			RemoveAllViews();
			if (_personaOptions == null) return;
			_personaOptionCells = new List<PersonaOptionCell>();
			// Each cell is built with this view's context and one option, in list order.
			foreach (var personaOption in _personaOptions.Select(personaOption => new PersonaOptionCell(Context, personaOption)))
			{
				_personaOptionCells.Add(personaOption);
				AddView(personaOption);
				// Applies the stored selection at once, so a new row shows the right check mark
				// without a later SelectedPersonaId assignment.
				personaOption.UpdateSelectedPersonaId(_selectedPersonaId);
			}
		}
		#endregion
	}
}
