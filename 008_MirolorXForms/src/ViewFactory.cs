using System;
using System.Collections.Generic;
using Mirolor.XCore;
using Xamarin.Forms;

namespace Mirolor.XForms
{
    /// <summary>
    /// Pairs each view model type with the page that shows it. A page is made fresh on every call,
    /// bound to the view model the container gives (or a new one when the container has none). One
    /// page type may serve several view models, since the pairs are kept by view model type.
    /// </summary>
    public static class ViewFactory
    {
        static readonly Dictionary<Type, Type> pageTypes = new Dictionary<Type, Type>();

        public static void Register<TPage, TViewModel>()
            where TPage : BindableObject
            where TViewModel : class
        {
            lock (pageTypes)
            {
                pageTypes[typeof(TViewModel)] = typeof(TPage);
            }
        }

        public static BindableObject CreatePage<TViewModel>() where TViewModel : class
        {
            return CreatePage(typeof(TViewModel));
        }

        public static BindableObject CreatePage(Type viewModelType)
        {
            Type pageType;
            lock (pageTypes)
            {
                if (viewModelType == null || !pageTypes.TryGetValue(viewModelType, out pageType))
                {
                    throw new InvalidOperationException("No page is registered for " + viewModelType);
                }
            }
            var page = (BindableObject)Activator.CreateInstance(pageType);
            page.BindingContext = ObjectContainer.Resolve(viewModelType) ?? Activator.CreateInstance(viewModelType);
            return page;
        }
    }
}
