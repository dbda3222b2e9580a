/*
 * Pairs views with view models by type name. Setting the attached AutoWireViewModel property to
 * true on a view creates the matching view model and makes it the BindingContext.
 * NavigationService uses GetViewType for the reverse direction.
 */
using System;
using Xamarin.Forms;

namespace Drive.Client.ViewModels.Base
{
    public static class DependencyLocator
    {
        public static readonly BindableProperty AutoWireViewModelProperty = BindableProperty.CreateAttached("AutoWireViewModel", typeof(bool), typeof(DependencyLocator), default(bool),
            propertyChanged: OnAutoWireViewModelChanged);

        public static bool GetAutoWireViewModel(BindableObject bindable) => (bool)bindable.GetValue(AutoWireViewModelProperty);

        public static void SetAutoWireViewModel(BindableObject bindable, bool value) => bindable.SetValue(AutoWireViewModelProperty, value);

        /// <summary>
        /// Views and view models pair by name: "View" becomes "ViewModel" in the full type name.
        /// </summary>
        public static Type GetViewModelType(Type viewType) => viewType.Assembly.GetType(viewType.FullName.Replace("View", "ViewModel"));

        /// <summary>
        /// Every "ViewModel" becomes "View", so
        /// Drive.Client.ViewModels.BottomTabViewModels.Home.HomeViewModel maps to
        /// Drive.Client.Views.BottomTabViews.Home.HomeView. The result is null when no such type
        /// exists in the same assembly.
        /// </summary>
        public static Type GetViewType(Type viewModelType) => viewModelType.Assembly.GetType(viewModelType.FullName.Replace("ViewModel", "View"));

        private static void OnAutoWireViewModelChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var viewModelType = GetViewModelType(bindable.GetType());
            // False, or a view with no matching view model, leaves the BindingContext as it is.
            // The view model needs a public parameterless constructor.
            if ((bool)newValue && viewModelType != null)
            {
                bindable.BindingContext = Activator.CreateInstance(viewModelType);
            }
        }
    }
}
