// Stand-in for the Android host: the Android.Runtime attribute, enum, interface and value types that src/ uses.
using System;

namespace Android.Runtime {
	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor, Inherited = false)]
	public sealed class RegisterAttribute : Attribute {
		public RegisterAttribute (string name)
		{
			Name = name;
		}

		public RegisterAttribute (string name, string signature, string connector) : this (name)
		{
			Signature = signature;
			Connector = connector;
		}

		public string Name { get; }
		public string Signature { get; }
		public string Connector { get; }
		public bool DoNotGenerateAcw { get; set; }
	}

	public enum JniHandleOwnership {
		DoNotTransfer,
		TransferLocalRef,
	}

	public interface IJavaObject {
		IntPtr Handle { get; }
	}

	/// <summary>
	/// One argument of a Java call: an object reference or a boolean.
	/// </summary>
	public struct JValue {
		internal readonly bool IsReference;
		internal readonly IntPtr Reference;
		internal readonly bool Boolean;

		public JValue (IJavaObject value)
		{
			IsReference = true;
			Reference = value == null ? IntPtr.Zero : value.Handle;
			Boolean = false;
		}

		public JValue (bool value)
		{
			IsReference = false;
			Reference = IntPtr.Zero;
			Boolean = value;
		}
	}

	public static class JNINativeWrapper {
		/// <summary>
		/// The host wraps the delegate to carry exceptions across the Java boundary; here both
		/// sides run in one process, so the delegate is used as it is.
		/// </summary>
		public static Delegate CreateDelegate (Delegate dlg)
		{
			return dlg;
		}
	}
}
