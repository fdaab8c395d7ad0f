/*
 * xUnit tests of the FragmentCompat binding, run against the in-memory Java classes of JNIEnv,
 * whose Fragment starts with both values true. The static-method tests flip those values and check
 * the cached method ID. The others build C# peers, wrap Java-made implementation objects with
 * GetObject, and call C# subclasses and interface implementors back from Java. The implementation
 * object behind the static methods is made on first use and kept in JNIEnv's static state, so all
 * tests share it.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Android.App;
using Android.Runtime;
using Android.Support.V13.App;
using Xunit;

namespace FragmentCompat.Tests {
	using FragmentCompat = global::Android.Support.V13.App.FragmentCompat;

	public class FragmentCompatTests {
		const string Signature = "(Landroid/app/Fragment;Z)V";

		/// <summary>
		/// With no Register attribute, its first instance gets a Java class of its own under
		/// FragmentCompat's, which the constructor test checks.
		/// </summary>
		class MyCompat : FragmentCompat {
		}

		/// <summary>Overrides both methods and calls the base once, as a caller's subclass does.</summary>
		class RecordingImpl : FragmentCompat.ICSMR1FragmentCompatImpl {
			public readonly List<(string, Fragment, bool)> Calls = new List<(string, Fragment, bool)> ();

			/// <summary>
			/// The zero handle binds nothing; StartCreateInstance then makes an object of this
			/// type's own Java class, with both overrides bound to C#, and FinishCreateInstance
			/// runs the nearest inherited ()V constructor.
			/// </summary>
			public RecordingImpl () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V", new JValue [0]), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V", new JValue [0]);
			}

			public override void SetMenuVisibility (Fragment p0, bool p1)
			{
				Record ("setMenuVisibility", p0, p1);
				base.SetMenuVisibility (p0, p1);
			}

			public override void SetUserVisibleHint (Fragment p0, bool p1)
			{
				Record ("setUserVisibleHint", p0, p1);
				base.SetUserVisibleHint (p0, p1);
			}

			void Record (string name, Fragment f, bool value)
			{
				Calls.Add ((name, f, value));
				// Each test calls each method once from Java, two entries in all; a third means a
				// base call came back through the bound override, so the test fails instead of
				// recursing.
				if (Calls.Count > 2)
					throw new InvalidOperationException ("The base call looped back into C#.");
			}
		}

		/// <summary>
		/// Implements the registered interface on a plain Java.Lang.Object, so its Java class gets
		/// both methods bound through the interface map; it never changes the fragment.
		/// </summary>
		class DirectImpl : global::Java.Lang.Object, FragmentCompat.IFragmentCompatImpl {
			public readonly List<(string, Fragment, bool)> Calls = new List<(string, Fragment, bool)> ();

			public DirectImpl () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V", new JValue [0]), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V", new JValue [0]);
			}

			public void SetMenuVisibility (Fragment p0, bool p1) => Calls.Add (("setMenuVisibility", p0, p1));

			public void SetUserVisibleHint (Fragment p0, bool p1) => Calls.Add (("setUserVisibleHint", p0, p1));
		}

		/// <summary>Creates a Java object that has no C# peer, as Java code would, and returns a local reference.</summary>
		static IntPtr NewJavaObject (string javaClass)
		{
			// StartCreateInstance only allocates; FinishCreateInstance runs the ()V constructor
			// through the given class, so no C# peer exists and the caller owns the returned local
			// reference.
			var c = JNIEnv.FindClass (javaClass);
			var ctor = JNIEnv.GetMethodID (c, "<init>", "()V");
			var instance = JNIEnv.StartCreateInstance (c, ctor);
			JNIEnv.FinishCreateInstance (instance, c, ctor);
			return instance;
		}

		/// <summary>Calls a method on the object from Java, with an ID from the object's own class.</summary>
		static void CallFromJava (IJavaObject target, string name, Fragment f, bool value)
		{
			// For RecordingImpl and DirectImpl this is their made subclass, which holds the
			// C#-bound methods; the ID stays valid after the class reference is deleted.
			var c = JNIEnv.GetObjectClass (target.Handle);
			var id = JNIEnv.GetMethodID (c, name, Signature);
			JNIEnv.DeleteLocalRef (c);
			JNIEnv.CallVoidMethod (target.Handle, id, new JValue (f), new JValue (value));
		}

		[Fact]
		public void SetMenuVisibility_FollowsEachCall_WithTheStaticMethodIdLookedUpOnce ()
		{
			var fragment = new Fragment ();
			Assert.True (fragment.IsMenuVisible);
			FragmentCompat.SetMenuVisibility (fragment, false);
			Assert.False (fragment.IsMenuVisible);
			FragmentCompat.SetMenuVisibility (fragment, true);
			Assert.True (fragment.IsMenuVisible);
			Assert.True (fragment.UserVisibleHint);

			// JNIEnv gives one fixed ID per method, so equality with a fresh GetStaticMethodID
			// shows that this private field holds that ID after the two calls.
			var cached = typeof (FragmentCompat).GetField ("id_setMenuVisibility_Landroid_app_Fragment_Z", BindingFlags.Static | BindingFlags.NonPublic).GetValue (null);
			Assert.Equal (JNIEnv.GetStaticMethodID (FragmentCompat.class_ref, "setMenuVisibility", Signature), cached);
		}

		[Fact]
		public void SetUserVisibleHint_FollowsEachCall ()
		{
			var fragment = new Fragment ();
			Assert.True (fragment.UserVisibleHint);
			FragmentCompat.SetUserVisibleHint (fragment, false);
			Assert.False (fragment.UserVisibleHint);
			Assert.True (fragment.IsMenuVisible);
			FragmentCompat.SetUserVisibleHint (fragment, true);
			Assert.True (fragment.UserVisibleHint);
		}

		[Fact]
		public void Constructor_AttachesAPeerOfTheExactOrTheSubclassJavaClass ()
		{
			using var exact = new FragmentCompat ();
			Assert.Equal ("android.support.v13.app.FragmentCompat", JNIEnv.GetClassNameFromInstance (exact.Handle));

			// The subclass's own Java class still passes IsInstanceOf against FragmentCompat's
			// class, and GetObject returns this same peer, since SetHandle recorded it.
			using var subclass = new MyCompat ();
			Assert.NotEqual ("android.support.v13.app.FragmentCompat", JNIEnv.GetClassNameFromInstance (subclass.Handle));
			Assert.True (JNIEnv.IsInstanceOf (subclass.Handle, FragmentCompat.class_ref));
			Assert.Same (subclass, global::Java.Lang.Object.GetObject<FragmentCompat> (subclass.Handle, JniHandleOwnership.DoNotTransfer));
		}

		/// <summary>
		/// Each row sets both values to false and gives what remains: the base class does nothing,
		/// so both stay true; ICS forwards only setMenuVisibility; ICSMR1 forwards both, so both
		/// turn false.
		/// </summary>
		[Theory]
		[InlineData ("BaseFragmentCompatImpl", typeof (FragmentCompat.BaseFragmentCompatImpl), true, true)]
		[InlineData ("ICSFragmentCompatImpl", typeof (FragmentCompat.ICSFragmentCompatImpl), false, true)]
		[InlineData ("ICSMR1FragmentCompatImpl", typeof (FragmentCompat.ICSMR1FragmentCompatImpl), false, false)]
		public void JavaImplementation_WrappedWithGetObject_AppliesItsOwnBehaviour (string javaClass, Type bound, bool menuVisible, bool hint)
		{
			var handle = NewJavaObject ("android/support/v13/app/FragmentCompat$" + javaClass);
			using var impl = global::Java.Lang.Object.GetObject<FragmentCompat.BaseFragmentCompatImpl> (handle, JniHandleOwnership.TransferLocalRef);
			Assert.IsType (bound, impl);

			var fragment = new Fragment ();
			impl.SetMenuVisibility (fragment, false);
			impl.SetUserVisibleHint (fragment, false);
			Assert.Equal (menuVisible, fragment.IsMenuVisible);
			Assert.Equal (hint, fragment.UserVisibleHint);
		}

		[Fact]
		public void SubclassOverride_CalledFromJava_ReachesCSharpAndItsBaseCallRunsJavaOnce ()
		{
			using var impl = new RecordingImpl ();
			var fragment = new Fragment ();
			CallFromJava (impl, "setMenuVisibility", fragment, false);
			CallFromJava (impl, "setUserVisibleHint", fragment, false);

			// Each method reached C# once; the fragment ending false shows that the base calls ran
			// the Java code, and Assert.Same that the callback got the original Fragment.
			Assert.Equal (new [] { ("setMenuVisibility", fragment, false), ("setUserVisibleHint", fragment, false) }, impl.Calls);
			Assert.Same (fragment, impl.Calls [0].Item2);
			Assert.False (fragment.IsMenuVisible);
			Assert.False (fragment.UserVisibleHint);
		}

		[Fact]
		public void InterfaceImplementor_CalledFromJava_ReachesCSharpWithTheCallersFragment ()
		{
			using var impl = new DirectImpl ();
			var fragment = new Fragment ();
			CallFromJava (impl, "setMenuVisibility", fragment, false);
			CallFromJava (impl, "setUserVisibleHint", fragment, true);

			Assert.Equal (new [] { ("setMenuVisibility", fragment, false), ("setUserVisibleHint", fragment, true) }, impl.Calls);
			Assert.Same (fragment, impl.Calls [1].Item2);
		}

		[Fact]
		public void Invoker_CallsTheJavaObjectsOwnMethods_AndDisposeReleasesItsClassReference ()
		{
			var invoker = new FragmentCompat.IFragmentCompatImplInvoker (NewJavaObject ("android/support/v13/app/FragmentCompat$ICSMR1FragmentCompatImpl"), JniHandleOwnership.TransferLocalRef);
			var fragment = new Fragment ();
			invoker.SetMenuVisibility (fragment, false);
			invoker.SetUserVisibleHint (fragment, false);
			Assert.False (fragment.IsMenuVisible);
			Assert.False (fragment.UserVisibleHint);

			// Dispose removes the invoker's class reference from the table, so GetMethodID on it
			// fails in Resolve; the second Dispose shows that disposing again does not throw.
			var classRef = (IntPtr) typeof (FragmentCompat.IFragmentCompatImplInvoker).GetField ("class_ref", BindingFlags.Instance | BindingFlags.NonPublic).GetValue (invoker);
			invoker.Dispose ();
			Assert.Throws<ArgumentException> (() => JNIEnv.GetMethodID (classRef, "setMenuVisibility", Signature));
			invoker.Dispose ();
		}

		[Fact]
		public void GetObjectAsTheInterface_RefusesANonImplementorNamingItsJavaClass ()
		{
			var fragment = new Fragment ();
			// Fragment's bound type is no implementor, so GetObject turns to the invoker that the
			// interface's Register attribute names, and the cast failure arises there, with both
			// Java names dotted.
			var e = Assert.Throws<InvalidCastException> (() => global::Java.Lang.Object.GetObject<FragmentCompat.IFragmentCompatImpl> (fragment.Handle, JniHandleOwnership.DoNotTransfer));
			Assert.Equal ("Unable to convert instance of type 'android.app.Fragment' to type 'android.support.v13.app.FragmentCompat.FragmentCompatImpl'.", e.Message);
		}
	}
}
