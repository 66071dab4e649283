/*
 * One-way binding that passes a sequence of IMyTorrariaSection items from the view model to a
 * MyTorrariaView through its MyTorrariaSections property.
 */
using Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts;
using Torraria.Droid.Views.MyTorraria;
using MvvmCross.Binding;
using MvvmCross.Binding.Bindings.Target;
using System;
using System.Collections.Generic;

namespace Torraria.Droid.Bindings
{
    public class MyTorrariaListBinding : MvxTargetBinding
    {
        public const string TargetPropertyName = "MyTorrariaList";
        private readonly MyTorrariaView _myTorrariaView;

        public MyTorrariaListBinding(MyTorrariaView myTorrariaView) : base(myTorrariaView)
        {
            _myTorrariaView = myTorrariaView;
        }

        public override void SetValue(object value)
        {
            // Any IEnumerable of sections is accepted, such as a list or an array. Null and other
            // types are ignored, and the view keeps its previous sections.
            if (value is IEnumerable<IMyTorrariaSection> myTorrariaSections)
            {
                _myTorrariaView.MyTorrariaSections = myTorrariaSections;
            }
        }

        public override Type TargetType => typeof(string);


        public override MvxBindingMode DefaultMode => MvxBindingMode.OneWay;
    }
}
