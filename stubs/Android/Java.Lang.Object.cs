// Stand-in for the Android host: the C# peer of a Java object, with the peer table that GetObject uses.
using System;
using System.Collections.Generic;
using System.Reflection;
using Android.Runtime;

namespace Java.Lang {
	[Register ("java/lang/Object", DoNotGenerateAcw=true)]
	public class Object : IJavaObject, IDisposable {
		static readonly Dictionary<JavaObject, Object> peers = new Dictionary<JavaObject, Object> ();
		static IntPtr java_class_handle;
		IntPtr handle;

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			SetHandle (handle, transfer);
		}

		/// <summary>A global reference to this object's Java object, or zero.</summary>
		public IntPtr Handle {
			get { return handle; }
		}

		protected virtual IntPtr ThresholdClass {
			get { return JNIEnv.FindClass ("java/lang/Object", ref java_class_handle); }
		}

		protected virtual Type ThresholdType {
			get { return typeof (Object); }
		}

		/// <summary>
		/// Ties this C# object to the Java object: it keeps a global reference, frees a transferred
		/// local one, and becomes the Java object's peer.
		/// </summary>
		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			if (value == IntPtr.Zero)
				return;
			handle = JNIEnv.NewGlobalRef (value);
			if (transfer == JniHandleOwnership.TransferLocalRef)
				JNIEnv.DeleteLocalRef (value);
			peers [JNIEnv.Resolve (handle)] = this;
		}

		public void Dispose ()
		{
			Dispose (true);
		}

		protected virtual void Dispose (bool disposing)
		{
			if (handle == IntPtr.Zero)
				return;
			var target = JNIEnv.Resolve (handle);
			if (peers.TryGetValue (target, out var peer) && peer == this)
				peers.Remove (target);
			JNIEnv.DeleteGlobalRef (handle);
			handle = IntPtr.Zero;
		}

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer)
			where T : class, IJavaObject
		{
			return GetObject<T> (handle, transfer);
		}

		/// <summary>
		/// The Java object's peer when it is a T; else a new object of the C# class bound to its
		/// Java class, or, where that is no T and T is an interface, of the invoker that T's Register
		/// attribute names.
		/// </summary>
		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer)
			where T : class, IJavaObject
		{
			if (handle == IntPtr.Zero)
				return null;
			var target = JNIEnv.Resolve (handle);
			if (peers.TryGetValue (target, out var peer) && peer is T existing) {
				if (transfer == JniHandleOwnership.TransferLocalRef)
					JNIEnv.DeleteLocalRef (handle);
				return existing;
			}
			var type = JNIEnv.GetBoundType (target.Class);
			if (!typeof (T).IsAssignableFrom (type)) {
				if (!typeof (T).IsInterface)
					throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type '{typeof (T).FullName}'.");
				type = typeof (T).Assembly.GetType (typeof (T).GetCustomAttribute<RegisterAttribute> ().Connector.Replace ('/', '+'), true);
			}
			var constructor = type.GetConstructor (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
					new [] { typeof (IntPtr), typeof (JniHandleOwnership) }, null);
			return (T) constructor.Invoke (BindingFlags.DoNotWrapExceptions, null, new object [] { handle, transfer }, null);
		}
	}
}
