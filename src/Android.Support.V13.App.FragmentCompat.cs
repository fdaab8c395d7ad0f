/*
 * Exposes a Java helper class and its nested implementation classes to C# by calling their methods
 * through JNI. The static methods on FragmentCompat resolve a Java static method ID once, cache it
 * in a static field, and then pass a fragment and a bool to Java on every call. The nested classes
 * form a chain: BaseFragmentCompatImpl binds both instance methods, ICSFragmentCompatImpl rebinds
 * menu visibility, and ICSMR1FragmentCompatImpl rebinds the hint. Each binding pairs a C#-to-Java
 * call with a Java-to-C# callback (the n_ methods), reached through the handler names in the
 * Register attributes. IFragmentCompatImplInvoker wraps Java objects that implement the interface
 * but have no C# class of their own.
 */
using System;
using Android.Runtime;

namespace Android.Support.V13.App {
	[Register ("android/support/v13/app/FragmentCompat", DoNotGenerateAcw=true)]
	public class FragmentCompat : global::Java.Lang.Object {
		/// <summary>
		/// JNIEnv.FindClass fills this through its ref argument on the first lookup. It is declared
		/// with new so that this class keeps a Java class handle separate from the one in
		/// Java.Lang.Object.
		/// </summary>
		internal static new IntPtr java_class_handle;

		/// <summary>
		/// Cached JNI method IDs, where zero means the method has not been looked up yet. Each is
		/// filled on the first call of its method and reused by every later call.
		/// </summary>
		static IntPtr id_ctor;
		static IntPtr id_setMenuVisibility_Landroid_app_Fragment_Z;
		static IntPtr id_setUserVisibleHint_Landroid_app_Fragment_Z;

		// This constructor must be used by manual subclasses for initialization
		// as this type is designated as do-not-generate.
		protected FragmentCompat (IntPtr javaReference, JniHandleOwnership transfer) : 
				base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The base constructor gets a zero handle, so nothing is attached there and the Java peer
		/// is created below.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public FragmentCompat ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already set, a Java object is already bound, and creating another
			// would replace it.
			if (Handle != IntPtr.Zero)
				return;

			// For a C# subclass, the object is created from GetType() rather than the cached
			// constructor ID. This makes the Java object an instance of the subclass's registered
			// Java type, not of this base class.
			if (GetType () != typeof (FragmentCompat)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V", new JValue [0]),
						JniHandleOwnership.TransferLocalRef);
				// The Java constructor runs in this second step, after SetHandle has tied the new
				// reference to this C# object.
				JNIEnv.FinishCreateInstance (Handle, "()V", new JValue [0]);
				return;
			}

			// Only an exact FragmentCompat gets here, so the no-argument constructor of this
			// class's own Java class is resolved and cached.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor, new JValue [0]),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, new JValue [0]);
		}


		/// <summary>
		/// Looks up the Java class by name on the first access and returns the stored handle
		/// afterwards. Each nested class declares its own with new, so each lookup uses its own
		/// Java name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("android/support/v13/app/FragmentCompat", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the Java class and C# type this wrapper binds. The
		/// Impl methods compare against them to tell an exact instance from a subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (FragmentCompat); }
		}

		/// <summary>
		/// Both arguments are wrapped in JValue in the order of the (Landroid/app/Fragment;Z)V
		/// signature. For example, SetMenuVisibility(fragment, false) resolves the ID on the first
		/// call only, and later calls go straight to CallStaticVoidMethod.
		/// </summary>
		[Register ("setMenuVisibility", "(Landroid/app/Fragment;Z)V", "")]
		public static void SetMenuVisibility (global::Android.App.Fragment f, bool visible)
		{
			if (id_setMenuVisibility_Landroid_app_Fragment_Z == IntPtr.Zero)
				id_setMenuVisibility_Landroid_app_Fragment_Z = JNIEnv.GetStaticMethodID (class_ref, "setMenuVisibility", "(Landroid/app/Fragment;Z)V");
			JNIEnv.CallStaticVoidMethod (class_ref, id_setMenuVisibility_Landroid_app_Fragment_Z, new JValue (f), new JValue (visible));
		}

		/// <summary>
		/// deferStart is passed as the signature's boolean argument, in the same position that
		/// visible takes in SetMenuVisibility.
		/// </summary>
		[Register ("setUserVisibleHint", "(Landroid/app/Fragment;Z)V", "")]
		public static void SetUserVisibleHint (global::Android.App.Fragment f, bool deferStart)
		{
			if (id_setUserVisibleHint_Landroid_app_Fragment_Z == IntPtr.Zero)
				id_setUserVisibleHint_Landroid_app_Fragment_Z = JNIEnv.GetStaticMethodID (class_ref, "setUserVisibleHint", "(Landroid/app/Fragment;Z)V");
			JNIEnv.CallStaticVoidMethod (class_ref, id_setUserVisibleHint_Landroid_app_Fragment_Z, new JValue (f), new JValue (deferStart));
		}

		/// <summary>
		/// Wraps the Java base implementation. Both methods are virtual, so C# subclasses can
		/// override them, and Java reaches those overrides through the n_ callbacks.
		/// </summary>
		[Register ("android/support/v13/app/FragmentCompat$BaseFragmentCompatImpl", DoNotGenerateAcw=true)]
		public class BaseFragmentCompatImpl : global::Java.Lang.Object, global::Android.Support.V13.App.FragmentCompat.IFragmentCompatImpl {
			internal static new IntPtr java_class_handle;

			// This constructor must be used by manual subclasses for initialization
			// as this type is designated as do-not-generate.
			protected BaseFragmentCompatImpl (IntPtr javaReference, JniHandleOwnership transfer) : 
					base (javaReference, transfer)
			{
			}


			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("android/support/v13/app/FragmentCompat$BaseFragmentCompatImpl", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (BaseFragmentCompatImpl); }
			}

			/// <summary>
			/// Holds the callback delegate so that the handler builds it only once.
			/// </summary>
			static Delegate cb_setMenuVisibility_Landroid_app_Fragment_Z;
#pragma warning disable 0169
			/// <summary>
			/// The Register attribute on SetMenuVisibility names this handler. It returns the
			/// delegate that lets Java call into n_SetMenuVisibility_Landroid_app_Fragment_Z.
			/// </summary>
			static Delegate GetSetMenuVisibility_Landroid_app_Fragment_ZHandler ()
			{
				if (cb_setMenuVisibility_Landroid_app_Fragment_Z == null)
					cb_setMenuVisibility_Landroid_app_Fragment_Z = JNINativeWrapper.CreateDelegate ((Action <IntPtr, IntPtr, IntPtr, bool>) n_SetMenuVisibility_Landroid_app_Fragment_Z);
				return cb_setMenuVisibility_Landroid_app_Fragment_Z;
			}

			/// <summary>
			/// Entry point when Java calls setMenuVisibility on an object with a C# peer. It finds
			/// the C# objects for the receiver and the fragment with DoNotTransfer, so neither
			/// takes ownership of the JNI references. It then calls the virtual method, so a C#
			/// override runs.
			/// </summary>
			static void n_SetMenuVisibility_Landroid_app_Fragment_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
			{
				global::Android.Support.V13.App.FragmentCompat.BaseFragmentCompatImpl __this = global::Java.Lang.Object.GetObject<global::Android.Support.V13.App.FragmentCompat.BaseFragmentCompatImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Android.App.Fragment p0 = global::Java.Lang.Object.GetObject<global::Android.App.Fragment> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.SetMenuVisibility (p0, p1);
			}
#pragma warning restore 0169

			/// <summary>
			/// Static and shared by all instances, and resolved against this class's own Java
			/// class.
			/// </summary>
			static IntPtr id_setMenuVisibility_Landroid_app_Fragment_Z;
			[Register ("setMenuVisibility", "(Landroid/app/Fragment;Z)V", "GetSetMenuVisibility_Landroid_app_Fragment_ZHandler")]
			public virtual void SetMenuVisibility (global::Android.App.Fragment p0, bool p1)
			{
				if (id_setMenuVisibility_Landroid_app_Fragment_Z == IntPtr.Zero)
					id_setMenuVisibility_Landroid_app_Fragment_Z = JNIEnv.GetMethodID (class_ref, "setMenuVisibility", "(Landroid/app/Fragment;Z)V");
				// For an exact instance, a virtual Java call is enough. For a C# subclass, the
				// Java subclass routes setMenuVisibility back to the C# override, so a virtual
				// call from base.SetMenuVisibility would loop forever; the nonvirtual call runs
				// the ThresholdClass version instead. On that path the method ID is looked up
				// again on every call.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setMenuVisibility_Landroid_app_Fragment_Z, new JValue (p0), new JValue (p1));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMenuVisibility", "(Landroid/app/Fragment;Z)V"), new JValue (p0), new JValue (p1));
			}

			/// <summary>
			/// Same callback setup as for menu visibility, but for setUserVisibleHint.
			/// </summary>
			static Delegate cb_setUserVisibleHint_Landroid_app_Fragment_Z;
#pragma warning disable 0169
			static Delegate GetSetUserVisibleHint_Landroid_app_Fragment_ZHandler ()
			{
				if (cb_setUserVisibleHint_Landroid_app_Fragment_Z == null)
					cb_setUserVisibleHint_Landroid_app_Fragment_Z = JNINativeWrapper.CreateDelegate ((Action <IntPtr, IntPtr, IntPtr, bool>) n_SetUserVisibleHint_Landroid_app_Fragment_Z);
				return cb_setUserVisibleHint_Landroid_app_Fragment_Z;
			}

			static void n_SetUserVisibleHint_Landroid_app_Fragment_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
			{
				global::Android.Support.V13.App.FragmentCompat.BaseFragmentCompatImpl __this = global::Java.Lang.Object.GetObject<global::Android.Support.V13.App.FragmentCompat.BaseFragmentCompatImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Android.App.Fragment p0 = global::Java.Lang.Object.GetObject<global::Android.App.Fragment> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.SetUserVisibleHint (p0, p1);
			}
#pragma warning restore 0169

			static IntPtr id_setUserVisibleHint_Landroid_app_Fragment_Z;
			[Register ("setUserVisibleHint", "(Landroid/app/Fragment;Z)V", "GetSetUserVisibleHint_Landroid_app_Fragment_ZHandler")]
			public virtual void SetUserVisibleHint (global::Android.App.Fragment p0, bool p1)
			{
				if (id_setUserVisibleHint_Landroid_app_Fragment_Z == IntPtr.Zero)
					id_setUserVisibleHint_Landroid_app_Fragment_Z = JNIEnv.GetMethodID (class_ref, "setUserVisibleHint", "(Landroid/app/Fragment;Z)V");
				// Same exact-type or nonvirtual choice as in SetMenuVisibility, for the same
				// reason.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setUserVisibleHint_Landroid_app_Fragment_Z, new JValue (p0), new JValue (p1));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setUserVisibleHint", "(Landroid/app/Fragment;Z)V"), new JValue (p0), new JValue (p1));
			}

		}

		/// <summary>
		/// Wraps a Java object that implements the interface when no C# class is registered for its
		/// Java type; the interface's Register attribute names this type.
		/// </summary>
		[Register ("android/support/v13/app/FragmentCompat$FragmentCompatImpl", DoNotGenerateAcw=true)]
		internal class IFragmentCompatImplInvoker : global::Java.Lang.Object, global::Android.Support.V13.App.FragmentCompat.IFragmentCompatImpl {

			/// <summary>
			/// Resolved once during type initialization, and used only by Validate.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("android/support/v13/app/FragmentCompat$FragmentCompatImpl");

			/// <summary>
			/// This instance's own Java runtime class, held as a global reference and released in
			/// Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Returns the wrapper Java.Lang.Object.GetObject produces for the handle, typed as the
			/// interface.
			/// </summary>
			public static global::Android.Support.V13.App.FragmentCompat.IFragmentCompatImpl GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Android.Support.V13.App.FragmentCompat.IFragmentCompatImpl> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor takes the handle. An object that does not implement
			/// the Java interface is rejected with an InvalidCastException naming its actual class.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", 
							JNIEnv.GetClassNameFromInstance (handle), "android.support.v13.app.FragmentCompat.FragmentCompatImpl"));
				return handle;
			}

			/// <summary>
			/// Deletes the global class reference before the base dispose. Setting it to zero
			/// afterwards keeps a second Dispose from deleting it again.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// GetObjectClass returns a local reference, which is promoted to a global one so it
			/// outlives the current JNI frame; the local reference is then freed.
			/// </summary>
			public IFragmentCompatImplInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				var c = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (c);
				JNIEnv.DeleteLocalRef (c);
			}

			protected override IntPtr ThresholdClass {
				get { return this.class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IFragmentCompatImplInvoker); }
			}

			/// <summary>
			/// The method ID is an instance field, not static, because it is resolved against this
			/// object's own class_ref, and different implementing classes may give different IDs.
			/// </summary>
			static Delegate cb_setMenuVisibility_Landroid_app_Fragment_Z;
			IntPtr id_setMenuVisibility_Landroid_app_Fragment_Z;
			static Delegate GetSetMenuVisibility_Landroid_app_Fragment_ZHandler ()
			{
				if (cb_setMenuVisibility_Landroid_app_Fragment_Z == null)
					cb_setMenuVisibility_Landroid_app_Fragment_Z = JNINativeWrapper.CreateDelegate ((Action <IntPtr, IntPtr, IntPtr, bool>) n_SetMenuVisibility_Landroid_app_Fragment_Z);
				return cb_setMenuVisibility_Landroid_app_Fragment_Z;
			}

			/// <summary>
			/// The receiver is resolved as the interface, so the call reaches whatever C# type
			/// implements it.
			/// </summary>
			static void n_SetMenuVisibility_Landroid_app_Fragment_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
			{
				global::Android.Support.V13.App.FragmentCompat.IFragmentCompatImpl __this = global::Java.Lang.Object.GetObject<global::Android.Support.V13.App.FragmentCompat.IFragmentCompatImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Android.App.Fragment p0 = global::Java.Lang.Object.GetObject<global::Android.App.Fragment> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.SetMenuVisibility (p0, p1);
			}

			/// <summary>
			/// Always a plain virtual call, so the Java object's own implementation runs.
			/// </summary>
			public void SetMenuVisibility (global::Android.App.Fragment p0, bool p1)
			{
				if (id_setMenuVisibility_Landroid_app_Fragment_Z == IntPtr.Zero)
					id_setMenuVisibility_Landroid_app_Fragment_Z = JNIEnv.GetMethodID (class_ref, "setMenuVisibility", "(Landroid/app/Fragment;Z)V");
				JNIEnv.CallVoidMethod (Handle, id_setMenuVisibility_Landroid_app_Fragment_Z, new JValue (p0), new JValue (p1));
			}

			static Delegate cb_setUserVisibleHint_Landroid_app_Fragment_Z;
			IntPtr id_setUserVisibleHint_Landroid_app_Fragment_Z;
			static Delegate GetSetUserVisibleHint_Landroid_app_Fragment_ZHandler ()
			{
				if (cb_setUserVisibleHint_Landroid_app_Fragment_Z == null)
					cb_setUserVisibleHint_Landroid_app_Fragment_Z = JNINativeWrapper.CreateDelegate ((Action <IntPtr, IntPtr, IntPtr, bool>) n_SetUserVisibleHint_Landroid_app_Fragment_Z);
				return cb_setUserVisibleHint_Landroid_app_Fragment_Z;
			}

			static void n_SetUserVisibleHint_Landroid_app_Fragment_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
			{
				global::Android.Support.V13.App.FragmentCompat.IFragmentCompatImpl __this = global::Java.Lang.Object.GetObject<global::Android.Support.V13.App.FragmentCompat.IFragmentCompatImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Android.App.Fragment p0 = global::Java.Lang.Object.GetObject<global::Android.App.Fragment> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.SetUserVisibleHint (p0, p1);
			}

			/// <summary>
			/// Resolved and called the same way as SetMenuVisibility above.
			/// </summary>
			public void SetUserVisibleHint (global::Android.App.Fragment p0, bool p1)
			{
				if (id_setUserVisibleHint_Landroid_app_Fragment_Z == IntPtr.Zero)
					id_setUserVisibleHint_Landroid_app_Fragment_Z = JNIEnv.GetMethodID (class_ref, "setUserVisibleHint", "(Landroid/app/Fragment;Z)V");
				JNIEnv.CallVoidMethod (Handle, id_setUserVisibleHint_Landroid_app_Fragment_Z, new JValue (p0), new JValue (p1));
			}

		}

		/// <summary>
		/// Rebinds only SetMenuVisibility. An inherited SetUserVisibleHint call on a C# subclass of
		/// this type fails the GetType() == ThresholdType test in the base class, so it makes a
		/// nonvirtual call on this class's ThresholdClass.
		/// </summary>
		[Register ("android/support/v13/app/FragmentCompat$ICSFragmentCompatImpl", DoNotGenerateAcw=true)]
		public class ICSFragmentCompatImpl : global::Android.Support.V13.App.FragmentCompat.BaseFragmentCompatImpl {
			/// <summary>
			/// Separate from the base class's handle, so this class's Java class is cached on its
			/// own.
			/// </summary>
			internal static new IntPtr java_class_handle;

			// This constructor must be used by manual subclasses for initialization
			// as this type is designated as do-not-generate.
			protected ICSFragmentCompatImpl (IntPtr javaReference, JniHandleOwnership transfer) : 
					base (javaReference, transfer)
			{
			}


			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("android/support/v13/app/FragmentCompat$ICSFragmentCompatImpl", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (ICSFragmentCompatImpl); }
			}

			static Delegate cb_setMenuVisibility_Landroid_app_Fragment_Z;
#pragma warning disable 0169
			static Delegate GetSetMenuVisibility_Landroid_app_Fragment_ZHandler ()
			{
				if (cb_setMenuVisibility_Landroid_app_Fragment_Z == null)
					cb_setMenuVisibility_Landroid_app_Fragment_Z = JNINativeWrapper.CreateDelegate ((Action <IntPtr, IntPtr, IntPtr, bool>) n_SetMenuVisibility_Landroid_app_Fragment_Z);
				return cb_setMenuVisibility_Landroid_app_Fragment_Z;
			}

			static void n_SetMenuVisibility_Landroid_app_Fragment_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
			{
				global::Android.Support.V13.App.FragmentCompat.ICSFragmentCompatImpl __this = global::Java.Lang.Object.GetObject<global::Android.Support.V13.App.FragmentCompat.ICSFragmentCompatImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Android.App.Fragment p0 = global::Java.Lang.Object.GetObject<global::Android.App.Fragment> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.SetMenuVisibility (p0, p1);
			}
#pragma warning restore 0169

			/// <summary>
			/// Hides the base class's ID cache, because this ID belongs to this class's Java class.
			/// </summary>
			static IntPtr id_setMenuVisibility_Landroid_app_Fragment_Z;
			[Register ("setMenuVisibility", "(Landroid/app/Fragment;Z)V", "GetSetMenuVisibility_Landroid_app_Fragment_ZHandler")]
			public override void SetMenuVisibility (global::Android.App.Fragment p0, bool p1)
			{
				if (id_setMenuVisibility_Landroid_app_Fragment_Z == IntPtr.Zero)
					id_setMenuVisibility_Landroid_app_Fragment_Z = JNIEnv.GetMethodID (class_ref, "setMenuVisibility", "(Landroid/app/Fragment;Z)V");
				// For example, on an instance of a C# subclass of ICSMR1FragmentCompatImpl,
				// GetType() is not its ThresholdType, so the nonvirtual path runs. It uses
				// ICSMR1FragmentCompatImpl's ThresholdClass, and GetMethodID finds the
				// setMenuVisibility that class inherits.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setMenuVisibility_Landroid_app_Fragment_Z, new JValue (p0), new JValue (p1));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMenuVisibility", "(Landroid/app/Fragment;Z)V"), new JValue (p0), new JValue (p1));
			}

		}

		/// <summary>
		/// Rebinds only SetUserVisibleHint. SetMenuVisibility comes from ICSFragmentCompatImpl and
		/// resolves against this class through the override of ThresholdClass.
		/// </summary>
		[Register ("android/support/v13/app/FragmentCompat$ICSMR1FragmentCompatImpl", DoNotGenerateAcw=true)]
		public class ICSMR1FragmentCompatImpl : global::Android.Support.V13.App.FragmentCompat.ICSFragmentCompatImpl {
			internal static new IntPtr java_class_handle;

			// This constructor must be used by manual subclasses for initialization
			// as this type is designated as do-not-generate.
			protected ICSMR1FragmentCompatImpl (IntPtr javaReference, JniHandleOwnership transfer) : 
					base (javaReference, transfer)
			{
			}


			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("android/support/v13/app/FragmentCompat$ICSMR1FragmentCompatImpl", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (ICSMR1FragmentCompatImpl); }
			}

			/// <summary>
			/// Callback cache for this class's own setUserVisibleHint binding.
			/// </summary>
			static Delegate cb_setUserVisibleHint_Landroid_app_Fragment_Z;
#pragma warning disable 0169
			static Delegate GetSetUserVisibleHint_Landroid_app_Fragment_ZHandler ()
			{
				if (cb_setUserVisibleHint_Landroid_app_Fragment_Z == null)
					cb_setUserVisibleHint_Landroid_app_Fragment_Z = JNINativeWrapper.CreateDelegate ((Action <IntPtr, IntPtr, IntPtr, bool>) n_SetUserVisibleHint_Landroid_app_Fragment_Z);
				return cb_setUserVisibleHint_Landroid_app_Fragment_Z;
			}

			/// <summary>
			/// The receiver is resolved as ICSMR1FragmentCompatImpl, and the virtual call reaches
			/// any C# override below it.
			/// </summary>
			static void n_SetUserVisibleHint_Landroid_app_Fragment_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
			{
				global::Android.Support.V13.App.FragmentCompat.ICSMR1FragmentCompatImpl __this = global::Java.Lang.Object.GetObject<global::Android.Support.V13.App.FragmentCompat.ICSMR1FragmentCompatImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Android.App.Fragment p0 = global::Java.Lang.Object.GetObject<global::Android.App.Fragment> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.SetUserVisibleHint (p0, p1);
			}
#pragma warning restore 0169

			static IntPtr id_setUserVisibleHint_Landroid_app_Fragment_Z;
			[Register ("setUserVisibleHint", "(Landroid/app/Fragment;Z)V", "GetSetUserVisibleHint_Landroid_app_Fragment_ZHandler")]
			public override void SetUserVisibleHint (global::Android.App.Fragment p0, bool p1)
			{
				if (id_setUserVisibleHint_Landroid_app_Fragment_Z == IntPtr.Zero)
					id_setUserVisibleHint_Landroid_app_Fragment_Z = JNIEnv.GetMethodID (class_ref, "setUserVisibleHint", "(Landroid/app/Fragment;Z)V");
				// Same dispatch rule as the other Impl methods: virtual for an exact instance,
				// nonvirtual for a subclass, so that calls to the base do not loop.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setUserVisibleHint_Landroid_app_Fragment_Z, new JValue (p0), new JValue (p1));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setUserVisibleHint", "(Landroid/app/Fragment;Z)V"), new JValue (p0), new JValue (p1));
			}

		}

		/// <summary>
		/// The third Register argument names the invoker that wraps Java objects lacking a C#
		/// class. The handler strings on each method point to the invoker's handler methods, in the
		/// named assembly.
		/// </summary>
		[global::Android.Runtime.Register ("android/support/v13/app/FragmentCompat$FragmentCompatImpl", "", "Android.Support.V13.App.FragmentCompat/IFragmentCompatImplInvoker")]
		public interface IFragmentCompatImpl : IJavaObject, IDisposable
		{
			[global::Android.Runtime.Register ("setMenuVisibility", "(Landroid/app/Fragment;Z)V", "GetSetMenuVisibility_Landroid_app_Fragment_ZHandler:Android.Support.V13.App.FragmentCompat/IFragmentCompatImplInvoker, Xamarin.Android.Support.v13")]
			void SetMenuVisibility (global::Android.App.Fragment p0, bool p1);

			[global::Android.Runtime.Register ("setUserVisibleHint", "(Landroid/app/Fragment;Z)V", "GetSetUserVisibleHint_Landroid_app_Fragment_ZHandler:Android.Support.V13.App.FragmentCompat/IFragmentCompatImplInvoker, Xamarin.Android.Support.v13")]
			void SetUserVisibleHint (global::Android.App.Fragment p0, bool p1);
		}

	}

}
