/*
 * Binds the Java interface com/umeng/socialize/location/SocializeLocationProvider, which has a
 * single member that exposes an Android location. Instances that come from Java are wrapped
 * through ISocializeLocationProviderInvoker.
 */
using System;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;

namespace Com.Umeng.Socialize.Location {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.umeng.socialize.location']/interface[@name='SocializeLocationProvider']"
	[Register ("com/umeng/socialize/location/SocializeLocationProvider", "", "Com.Umeng.Socialize.Location.ISocializeLocationProviderInvoker")]
	public interface ISocializeLocationProvider : IJavaObject, IDisposable {
		
		/// <summary>
		/// Read-only property over getLocation, with signature ()Landroid/location/Location;,
		/// meaning no arguments and a return of Android.Locations.Location. No setter is
		/// registered.
		/// </summary>
		Android.Locations.Location Location {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.location']/interface[@name='SocializeLocationProvider']/method[@name='getLocation' and count(parameter)=0]"
			[Register ("getLocation", "()Landroid/location/Location;", "GetGetLocationHandler:Com.Umeng.Socialize.Location.ISocializeLocationProviderInvoker, Umeng.Social.Droid")] get;
		}
		
	}
}
