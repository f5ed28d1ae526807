/*
 * Resolves a named element from XAML: ElementName, the content property, is looked up with
 * FindByName on the root object, and null is returned if no root object provider or no Element
 * root is available.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Mirolor.XForms.Controls
{
	[ContentProperty("ElementName")]
	public class ElementSource : IMarkupExtension
	{
		public string ElementName { get; set; }

		public ElementSource()
		{
		}

		public object ProvideValue(IServiceProvider serviceProvider)
		{
			var rootObjectProvider = serviceProvider.GetService(typeof(IRootObjectProvider)) as IRootObjectProvider;
			if (rootObjectProvider == null) return null;
			var rootObject = rootObjectProvider.RootObject as Element;
			if (rootObject == null) return null;
			return rootObject.FindByName<Element>(this.ElementName);
		}
	}
}
