/*
 * Entry point: initialises AppKit, installs AppDelegate and runs the event loop; any exception
 * that escapes is shown in a modal alert.
 */
using System;

namespace MelreLio
{
	class MainClass
	{
		public MainClass ()
		{
		}
		
		static void Main (string[] args)
		{
			try {
				MonoMac.AppKit.NSApplication.Init ();
				MonoMac.AppKit.NSApplication.SharedApplication.Delegate = new DravoTia.AppDelegate ();
				MonoMac.AppKit.NSApplication.Main (args);
			} catch (Exception ex) {
				MonoMac.AppKit.NSAlert.WithMessage (ex.ToString (), "OK", string.Empty, string.Empty, string.Empty).RunModal ();
			}
		}
	}
}
