/*
 * Checks the Android value converters and target bindings directly. Converters go through a helper
 * that passes only a value and a parameter. Bindings are checked by setting values on new views
 * and reading back the visibility, input type or cursor. Each test pins down the edge cases: null
 * versus empty, the parameter's type, unsupported enum values and value types that are ignored.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Text;
using Android.Views;
using Android.Widget;
using MvvmCross.Converters;
using Torraria.Domain.Models;
using Torraria.Droid;
using Torraria.Droid.Bindings;
using Torraria.Droid.Converters;
using Torraria.Dto.CarReports;
using Xunit;

namespace Torraria.Tests.Droid
{
    /// <summary>
    /// 005's value converters and target bindings, called the way a binding calls them.
    /// </summary>
    public class ConverterAndBindingTests
    {
        /// <summary>
        /// The target type and culture are passed as null, so these converters must work without
        /// them.
        /// </summary>
        private static object Convert(IMvxValueConverter converter, object value, object parameter = null)
            => converter.Convert(value, null, parameter, null);

        [Fact]
        public void VisibilityConvertersHideOnlyOnTheirOwnCondition()
        {
            // Null and an empty list both stay visible; only a list with at least one item hides
            // the view.
            var goneIfAny = new GoneIfAnyValueConverter();
            Assert.Equal(ViewStates.Visible, Convert(goneIfAny, null));
            Assert.Equal(ViewStates.Visible, Convert(goneIfAny, new List<object>()));
            Assert.Equal(ViewStates.Gone, Convert(goneIfAny, new List<object> { "advert" }));

            // An empty string counts as null and hides the view.
            var goneIfNull = new GoneIfNullValueConverter();
            Assert.Equal(ViewStates.Gone, Convert(goneIfNull, ""));
            Assert.Equal(ViewStates.Visible, Convert(goneIfNull, "text"));

            // Hidden keeps the layout space: Invisible, not Gone.
            Assert.Equal(ViewStates.Invisible, Convert(new VisibilityHiddenValueConverter(), true));
        }

        [Fact]
        public void StatusAndSectionColoursFollowTheirParameterRules()
        {
            var statusText = new CarReportStatusTextColorValueConverter();
            Assert.Equal(Resource.Color.PrimaryTextColorAlpha, Convert(statusText, CarReportStatusType.Fault, 1L));
            // Only a long parameter asks for alpha, and only Fault has an alpha colour.
            Assert.Equal(Resource.Color.primary_text_color, Convert(statusText, CarReportStatusType.Fault, 1));
            // Last with a long parameter still gets the plain colour.
            Assert.Equal(Resource.Color.primary_text_color, Convert(statusText, CarReportStatusType.Last, 1L));
            // Free has no colour, and no parameter is passed, so the converter throws.
            Assert.Throws<NotImplementedException>(() => Convert(statusText, CarReportStatusType.Free));

            var sectionTint = new CarReportSectionTintValueConverter();
            // Heating maps to its own red even with a bool parameter.
            Assert.Equal(Resource.Color.device_red, Convert(sectionTint, CarReportSectionType.Heating, true));
            // Any bool parameter asks for alpha, false included.
            Assert.Equal(Resource.Color.PrimaryTextColorAlpha, Convert(sectionTint, CarReportSectionType.Water, false));
            // With no parameter, Danger gets the plain text colour.
            Assert.Equal(Resource.Color.primary_text_color, Convert(sectionTint, CarReportSectionType.Danger));
        }

        [Fact]
        public void ValueGreaterOrEqualReadsIntLongOrNumericTextParameters()
        {
            // Int, long and numeric-text parameters are compared as numbers, so 3 >= 3 is true; a
            // double parameter gives false even for 5 against 3.0, and non-numeric text throws
            // FormatException.
            var converter = new ValueGreaterOrEqualValueConverter();
            Assert.Equal(true, Convert(converter, 5, "3"));
            Assert.Equal(false, Convert(converter, 2, 3L));
            Assert.Equal(true, Convert(converter, 3, 3));
            Assert.Equal(false, Convert(converter, 5, 3.0));
            Assert.Throws<FormatException>(() => Convert(converter, 5, "three"));
        }

        [Fact]
        public void GoneBindingsHideOnEmptyValuesAndLeaveOtherTypesAlone()
        {
            // One view is reused, so each assertion also shows the state the previous value left
            // behind.
            var view = new View(new Context());
            var gone = new ViewGoneBinding(view);
            gone.SetValue(new List<string>());
            Assert.Equal(ViewStates.Gone, view.Visibility);
            gone.SetValue(true);
            Assert.Equal(ViewStates.Visible, view.Visibility);
            // An int is not handled, so the view keeps the Visible state that true set.
            gone.SetValue(42);
            Assert.Equal(ViewStates.Visible, view.Visibility);
            gone.SetValue("");
            Assert.Equal(ViewStates.Gone, view.Visibility);

            var reversed = new ViewGoneReversedBinding(view);
            // The reversed binding shows the view for null and hides it for a non-empty list.
            reversed.SetValue(null);
            Assert.Equal(ViewStates.Visible, view.Visibility);
            reversed.SetValue(new List<string> { "car" });
            Assert.Equal(ViewStates.Gone, view.Visibility);
            // A sequence of value types is no IEnumerable<object>: the view stays as it is.
            reversed.SetValue(new List<int>());
            Assert.Equal(ViewStates.Gone, view.Visibility);
        }

        [Fact]
        public void PasswordInputTypeBindingSwapsTheTypeAndPutsTheCursorAtTheEnd()
        {
            var editText = new EditText(new Context());
            editText.Text = "secret";
            // The cursor starts at 2 so the test can show it moving to 6, the length of "secret",
            // after the type is swapped.
            editText.SetSelection(2);
            var binding = new PasswordTextFormInputInputTypeBinding(editText);

            binding.SetValue(InputTypes.ClassText | InputTypes.TextVariationVisiblePassword);

            Assert.Equal(InputTypes.ClassText | InputTypes.TextVariationVisiblePassword, editText.InputType);
            Assert.Equal(6, editText.SelectionStart);
        }
    }
}
