// Stand-in for MonoMac (the Cocoa binding): MonoMac.Foundation, with only the members the Mac program calls,
// plus the namespaces MonoMac.ObjCRuntime and MonoMac.Security, which the Mac files only import.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using MonoMac.AppKit;

namespace MonoMac.ObjCRuntime
{
    class Placeholder { }
}

namespace MonoMac.Security
{
    class Placeholder { }
}

namespace MonoMac.Foundation
{
    [AttributeUsage(AttributeTargets.Class)]
    public class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) { Name = name; }
        public string Name { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property)]
    public class ExportAttribute : Attribute
    {
        /// <summary>
        /// The selector is dropped, whereas MonoMac keeps it for registering the member with the
        /// Objective-C runtime.
        /// </summary>
        public ExportAttribute(string selector) { }
    }

    public class OutletAttribute : ExportAttribute
    {
        public OutletAttribute() : base(null) { }
    }

    public class ActionAttribute : ExportAttribute
    {
        public ActionAttribute(string selector) : base(selector) { }
    }

    public delegate void NSAction();

    public class NSObject : IDisposable
    {
        /// <summary>
        /// This releases nothing, whereas in MonoMac Dispose releases the native object.
        /// </summary>
        public void Dispose() { }

        // Runs the work on the main-thread loop of NSApplication.Main and waits for it.
        public void InvokeOnMainThread(NSAction action)
        {
            NSApplication.Post(action, true);
        }

        public virtual void AwakeFromNib() { }

        public static NSObject FromObject(object obj)
        {
            if (obj == null || obj is NSObject)
                return (NSObject)obj;
            // Only null, NSObject and string are handled and anything else throws, whereas MonoMac
            // also wraps numbers and other values.
            if (obj is string)
                return new NSString((string)obj);
            throw new ArgumentException("Unsupported type: " + obj.GetType());
        }
    }

    public class NSCoder : NSObject { }

    public class NSData : NSObject { }

    public class NSString : NSObject
    {
        readonly string value;
        public NSString(string value) { this.value = value; }
        public override string ToString() { return value; }
    }

    public class NSNumber : NSObject
    {
        /// <summary>
        /// The value is not kept, unlike MonoMac's NSNumber, which holds it.
        /// </summary>
        public NSNumber(int value) { }
    }

    public struct NSRange
    {
        /// <summary>
        /// Location and length are dropped, so the range carries no values, unlike MonoMac's
        /// NSRange.
        /// </summary>
        public NSRange(int location, int length) { }
    }

    public class NSAttributedString : NSObject
    {
        public static readonly NSString FontAttributeName = new NSString("NSFont");
        public static readonly NSString ForegroundColorAttributeName = new NSString("NSColor");
        public static readonly NSString LinkAttributeName = new NSString("NSLink");
        public static readonly NSString ParagraphStyleAttributeName = new NSString("NSParagraphStyle");
        public static readonly NSString UnderlineStyleAttributeName = new NSString("NSUnderline");

        public NSAttributedString(string str) { Value = str; }
        public string Value { get; private set; }
        public int Length { get { return Value.Length; } }
    }

    // Attributes only style the text when it is drawn; the stand-in draws nothing, so they are not kept.
    public class NSMutableAttributedString : NSAttributedString
    {
        public NSMutableAttributedString(string str) : base(str) { }
        public virtual void AddAttribute(NSString attributeName, NSObject value, NSRange range) { }
        public virtual void BeginEditing() { }
        public virtual void EndEditing() { }
    }

    public class NSBundle : NSObject
    {
        public static readonly NSBundle MainBundle = new NSBundle();
        // The bundle's Resources folder is the "Resources" folder beside the running program.
        public string ResourcePath { get { return System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources"); } }
    }

    public class NSDate : NSObject
    {
        public static readonly NSDate DistantFuture = new NSDate { Date = DateTime.MaxValue };
        internal DateTime Date;
    }

    public class NSDictionary : NSObject, IEnumerable<KeyValuePair<NSObject, NSObject>>
    {
        readonly Dictionary<NSObject, NSObject> items = new Dictionary<NSObject, NSObject>();

        public static NSDictionary FromObjectAndKey(NSObject obj, NSObject key)
        {
            var d = new NSDictionary();
            d.items[key] = obj;
            return d;
        }

        public IEnumerator<KeyValuePair<NSObject, NSObject>> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class NSError : NSObject
    {
        public static readonly NSString OsStatusErrorDomain = new NSString("NSOSStatusErrorDomain");
        /// <summary>
        /// The domain and code are not kept in the returned error.
        /// </summary>
        public static NSError FromDomain(NSString domain, int code) { return new NSError(); }
    }

    public class NSHttpCookie : NSObject { }

    // The stand-in pages set no cookies, so none is ever stored.
    public class NSHttpCookieStorage : NSObject
    {
        public static readonly NSHttpCookieStorage SharedStorage = new NSHttpCookieStorage();
        readonly List<NSHttpCookie> cookies = new List<NSHttpCookie>();
        public NSHttpCookie[] Cookies { get { return cookies.ToArray(); } }
        public virtual void DeleteCookie(NSHttpCookie cookie) { cookies.Remove(cookie); }
    }

    public class NSNotification : NSObject
    {
        /// <summary>
        /// Nothing sets this, so it is always null.
        /// </summary>
        public NSObject Object { get; private set; }
    }

    public class NSProcessInfo : NSObject
    {
        /// <summary>
        /// This returns .NET's OS version string, not the macOS version text that Cocoa gives.
        /// </summary>
        public string OperatingSystemVersionString { get { return Environment.OSVersion.VersionString; } }
    }

    public enum NSRunLoopMode { Default = 0 }

    public class NSRunLoop : NSObject
    {
        public static readonly NSRunLoop Current = new NSRunLoop();

        // On the main-thread loop: waits until main-thread work arrives (or the date passes) and runs it.
        // Elsewhere no input source is attached, so it returns false at once, as Cocoa does.
        public bool RunUntil(NSRunLoopMode mode, NSDate limitDate)
        {
            if (NSApplication.loopThread != Thread.CurrentThread)
                return false;
            double ms = (limitDate.Date - DateTime.Now).TotalMilliseconds;
            Action work;
            if (!NSApplication.queue.TryTake(out work, ms > int.MaxValue ? Timeout.Infinite : (int)Math.Max(0, ms)))
                return false;
            work();
            return true;
        }
    }

    public class NSUrl : NSObject
    {
        readonly string url;
        public NSUrl(string urlString) { url = urlString; }
        public string AbsoluteString { get { return url; } }
        public NSUrl AbsoluteUrl { get { return this; } }
        public string Scheme { get { int i = url.IndexOf(':'); return i > 0 ? url.Substring(0, i) : null; } }
        public override string ToString() { return url; }
    }

    public class NSUrlRequest : NSObject
    {
        public NSUrlRequest(NSUrl url) { Url = url; }
        public NSUrl Url { get; private set; }
    }

    // No preference domains exist on this machine; Cocoa answers null for a missing one.
    public class NSUserDefaults : NSObject
    {
        public static readonly NSUserDefaults StandardUserDefaults = new NSUserDefaults();
        public virtual NSDictionary PersistentDomainForName(string domainName) { return null; }
    }
}
