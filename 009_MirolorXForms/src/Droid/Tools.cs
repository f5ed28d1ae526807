/*
 * Static Android helpers: reading the delegates subscribed to an event through reflection on its
 * backing field, and collecting every view of a given type from a view tree.
 */
using System;
using System.Reflection;
using System.Collections.Generic;

using Android.Views;
using Android.Content;
using Android.Widget;
using Android.Views.InputMethods;
using Android.Graphics.Drawables;


namespace Mirolor.XForms.Droid
{
	public class Tools
	{
		public Tools()
		{
		  
		}


	    /// <summary>
	    /// Looks up a field named p_EventName on the object's runtime type, public or not, instance
	    /// or static; returns null when no such field exists or it holds no delegate, otherwise the
	    /// subscribers in invocation order.
	    /// </summary>
	    public static Delegate[] GetObjectEventList(object p_Object, string p_EventName)  
	    {  
	        FieldInfo _Field = p_Object.GetType().GetField(p_EventName,  
	            BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public);  
	  
	        if (_Field == null)  
	        {  
	            return null;  
	        }  
	  
	        Object _FieldValue = _Field.GetValue(p_Object);  
	  
	        if (_FieldValue != null && _FieldValue is Delegate)  
	        {  
	            Delegate _Delegate = (Delegate)_FieldValue;  
	            return _Delegate.GetInvocationList();  
	        }  
	  
	        return null;  
	    }   



		public static void InitImageLoader(Drawable defalutImage)
		{
		}

		/// <summary>
		/// Depth-first walk: a child matching T is added and not descended into, so T views nested
		/// inside another T are skipped; other ViewGroups are searched recursively. Results are
		/// appended to the caller's list, which must not be null.
		/// </summary>
		public static void FindViewByType<T>(List<T> views, ViewGroup group) where T : View
		{
			for (int i = 0;i < group.ChildCount;i++) {
				var info = group.GetChildAt(i).GetType().Name;
				if (group.GetChildAt (i) is T) {
					views.Add ((T)group.GetChildAt (i));
				} else if (group.GetChildAt (i) is ViewGroup) {
					ViewGroup n = (ViewGroup)group.GetChildAt (i);
					if (n != null) {
						FindViewByType (views, n);
					}
				}
			}
		}

    }

}
