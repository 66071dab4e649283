/*
 * Binds a DateTime source property both ways to the DatePicker of an EditTextDatePicker. SetValue
 * pushes the source date into the picker with UpdateDate. SubscribeToEvents hooks DateSet, so a
 * date the user picks in the dialog goes back to the source through FireValueChanged.
 */
using System;
using Android.App;
using Android.Views;
using Torraria.Droid.Views;
using MvvmCross.Binding;
using MvvmCross.Binding.Bindings.SourceSteps;
using MvvmCross.Binding.Bindings.Target;

namespace Torraria.Droid.Bindings
{
    public class EditTextDatePickerBinding : MvxTargetBinding
    {
        public const string TargetPropertyName = "Date";
        private readonly EditTextDatePicker _editTextDatePicker;
        
        public EditTextDatePickerBinding(
            EditTextDatePicker view
            )
            : base(view)
        {
            _editTextDatePicker = view;
        }
        
        public override Type TargetType => typeof(string);
        public override MvxBindingMode DefaultMode => MvxBindingMode.TwoWay;
        
        public override void SetValue(object value)
        {
            // Non-DateTime values, null included, leave the picker's current date untouched.
            if (!(value is DateTime targetDate)) return;
            _editTextDatePicker.DatePicker.UpdateDate(targetDate);
        }
        
        /// <summary>
        /// Without this DateSet handler, dates chosen in the dialog would never reach the view
        /// model, and the binding would act as one-way.
        /// </summary>
        public override void SubscribeToEvents()
        {
            _editTextDatePicker.DatePicker.DateSet += DatePicker_DateSet;
        }

        private void DatePicker_DateSet(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            // e.Date is the DateTime from the dialog and is passed to the source as it is.
            FireValueChanged(e.Date);
        }
    }
}
