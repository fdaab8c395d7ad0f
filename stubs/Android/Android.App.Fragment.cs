// Stand-in for the Android host: a fragment whose two values, set from Java, can be read back.
using System;
using Android.Runtime;

namespace Android.App {
	[Register ("android/app/Fragment", DoNotGenerateAcw=true)]
	public class Fragment : global::Java.Lang.Object {
		public Fragment ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, "()V");
		}

		protected Fragment (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		/// <summary>What the Java fragment's setMenuVisibility last stored.</summary>
		public bool IsMenuVisible {
			get { return (bool) JNIEnv.GetField (Handle, "menuVisible"); }
		}

		/// <summary>What the Java fragment's setUserVisibleHint last stored.</summary>
		public bool UserVisibleHint {
			get { return (bool) JNIEnv.GetField (Handle, "userVisibleHint"); }
		}
	}
}
