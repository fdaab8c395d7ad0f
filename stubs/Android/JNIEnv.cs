// Stand-in for the Android host: a small in-memory Java world behind the JNIEnv calls that src/ makes.
// It holds Java classes, objects, references and method IDs, dispatches virtual and nonvirtual
// calls, makes Java classes for C# subclasses and calls back into C# through their Register handlers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Android.Runtime {
	internal class JavaObject {
		public JavaClass Class;
		public readonly Dictionary<string, object> Fields = new Dictionary<string, object> ();
	}

	internal sealed class JavaClass : JavaObject {
		public string Name;
		public JavaClass Super;
		public JavaClass [] Interfaces;
		public Type Type;
		public readonly Dictionary<string, JavaMethod> Methods = new Dictionary<string, JavaMethod> ();

		public JavaMethod Find (string name, string signature, bool isStatic)
		{
			for (var c = this; c != null; c = c.Super)
				if (c.Methods.TryGetValue (name + signature, out var m) && m.IsStatic == isStatic)
					return m;
			return null;
		}

		public bool Is (JavaClass other)
		{
			return this == other || (Super != null && Super.Is (other)) || Interfaces.Any (i => i.Is (other));
		}
	}

	internal sealed class JavaMethod {
		public IntPtr Id;
		public string Name, Signature;
		public bool IsStatic;
		/// <summary>The method's code, given the receiver and the arguments; null for an abstract method.</summary>
		public Action<JavaObject, object []> Body;
	}

	public static class JNIEnv {
		const string FragmentSignature = "(Landroid/app/Fragment;Z)V";

		static long last_id;
		static readonly Dictionary<IntPtr, JavaObject> references = new Dictionary<IntPtr, JavaObject> ();
		static readonly Dictionary<IntPtr, JavaMethod> methods = new Dictionary<IntPtr, JavaMethod> ();
		static readonly Dictionary<string, JavaClass> classes = new Dictionary<string, JavaClass> ();
		static readonly Dictionary<Type, JavaClass> subclasses = new Dictionary<Type, JavaClass> ();
		static JavaObject fragment_compat_impl;

		static JNIEnv ()
		{
			var obj = Define ("java/lang/Object", null);
			Method (obj, "<init>", "()V", (self, a) => { });

			var fragment = Define ("android/app/Fragment", obj);
			Method (fragment, "<init>", "()V", (self, a) => {
				self.Fields ["menuVisible"] = true;
				self.Fields ["userVisibleHint"] = true;
			});
			Method (fragment, "setMenuVisibility", "(Z)V", (self, a) => self.Fields ["menuVisible"] = a [0]);
			Method (fragment, "setUserVisibleHint", "(Z)V", (self, a) => self.Fields ["userVisibleHint"] = a [0]);

			var impl = Define ("android/support/v13/app/FragmentCompat$FragmentCompatImpl", null);
			Method (impl, "setMenuVisibility", FragmentSignature, null);
			Method (impl, "setUserVisibleHint", FragmentSignature, null);

			// Older platforms lack both methods, so the base implementation does nothing.
			var baseImpl = Define ("android/support/v13/app/FragmentCompat$BaseFragmentCompatImpl", obj, impl);
			Method (baseImpl, "<init>", "()V", (self, a) => { });
			Method (baseImpl, "setMenuVisibility", FragmentSignature, (self, a) => { });
			Method (baseImpl, "setUserVisibleHint", FragmentSignature, (self, a) => { });
			var ics = Define ("android/support/v13/app/FragmentCompat$ICSFragmentCompatImpl", baseImpl);
			Method (ics, "setMenuVisibility", FragmentSignature, (self, a) => CallVirtual ((JavaObject) a [0], "setMenuVisibility", "(Z)V", a [1]));
			var icsmr1 = Define ("android/support/v13/app/FragmentCompat$ICSMR1FragmentCompatImpl", ics);
			Method (icsmr1, "setUserVisibleHint", FragmentSignature, (self, a) => CallVirtual ((JavaObject) a [0], "setUserVisibleHint", "(Z)V", a [1]));

			// The static methods delegate to the implementation for the running platform level.
			var compat = Define ("android/support/v13/app/FragmentCompat", obj);
			Method (compat, "<init>", "()V", (self, a) => { });
			foreach (var name in new [] { "setMenuVisibility", "setUserVisibleHint" }) {
				Method (compat, name, FragmentSignature, (self, a) => {
					// The support library's FragmentCompat picks its implementation in a static
					// initializer from the platform's SDK level; here the first static call always
					// makes an ICSMR1 one, and every later call reuses it.
					if (fragment_compat_impl == null)
						fragment_compat_impl = New (icsmr1);
					CallVirtual (fragment_compat_impl, name, FragmentSignature, a);
				}).IsStatic = true;
			}
		}

		static JavaClass Define (string name, JavaClass super, params JavaClass [] interfaces)
		{
			return classes [name] = new JavaClass { Name = name, Super = super, Interfaces = interfaces };
		}

		static JavaMethod Method (JavaClass c, string name, string signature, Action<JavaObject, object []> body)
		{
			var m = new JavaMethod { Id = (IntPtr) (++last_id), Name = name, Signature = signature, Body = body };
			methods [m.Id] = m;
			return c.Methods [name + signature] = m;
		}

		static JavaObject New (JavaClass c)
		{
			var o = new JavaObject { Class = c };
			Invoke (c.Find ("<init>", "()V", false), o, new object [0]);
			return o;
		}

		static IntPtr NewReference (JavaObject target)
		{
			var r = (IntPtr) (++last_id);
			references [r] = target;
			return r;
		}

		internal static JavaObject Resolve (IntPtr reference)
		{
			if (!references.TryGetValue (reference, out var target))
				throw new ArgumentException ($"0x{reference:x} is not a live JNI reference.", nameof (reference));
			return target;
		}

		static JavaClass ResolveClass (IntPtr reference)
		{
			return Resolve (reference) as JavaClass ?? throw new ArgumentException ($"0x{reference:x} is not a class reference.", nameof (reference));
		}

		static JavaMethod Find (JavaClass c, JavaMethod m)
		{
			return c.Find (m.Name, m.Signature, m.IsStatic) ?? throw new MissingMethodException (c.Name, m.Name + m.Signature);
		}

		static void Invoke (JavaMethod m, JavaObject self, object [] args)
		{
			if (m.Body == null)
				throw new MissingMethodException ($"java.lang.AbstractMethodError: {m.Name}{m.Signature}");
			m.Body (self, args);
		}

		static void CallVirtual (JavaObject self, string name, string signature, params object [] args)
		{
			if (self == null)
				throw new NullReferenceException ($"java.lang.NullPointerException: {name}{signature} on null");
			Invoke (Find (self.Class, new JavaMethod { Name = name, Signature = signature }), self, args);
		}

		static object [] Arguments (JValue [] values)
		{
			return values.Select (v => v.IsReference ? (v.Reference == IntPtr.Zero ? null : Resolve (v.Reference)) : (object) v.Boolean).ToArray ();
		}

		/// <summary>Reads a field of a Java object, for the C# classes of this stand-in.</summary>
		internal static object GetField (IntPtr instance, string name)
		{
			return Resolve (instance).Fields [name];
		}

		/// <summary>
		/// The C# class bound to a Java class: the one made for a C# subclass, else the class that
		/// a Register attribute names, for this class or its nearest superclass that has one.
		/// </summary>
		internal static Type GetBoundType (JavaClass c)
		{
			for (; c != null; c = c.Super) {
				c.Type ??= AppDomain.CurrentDomain.GetAssemblies ()
					.Where (a => a == typeof (JNIEnv).Assembly || a.GetReferencedAssemblies ().Any (n => n.Name == typeof (JNIEnv).Assembly.GetName ().Name))
					.SelectMany (a => a.GetTypes ())
					.FirstOrDefault (t => !t.IsInterface && t.GetCustomAttribute<RegisterAttribute> ()?.Name == c.Name);
				if (c.Type != null)
					return c.Type;
			}
			return null;
		}

		/// <summary>
		/// The Java class of a C# type: the one its own Register attribute names, or else one made
		/// for it under its base type's class, with the Java interfaces of its registered C#
		/// interfaces, and with each method that it overrides or implements bound to C#.
		/// </summary>
		static JavaClass GetClass (Type type)
		{
			var register = type.GetCustomAttribute<RegisterAttribute> ();
			if (register != null)
				return classes [register.Name];
			if (subclasses.TryGetValue (type, out var c))
				return c;
			var interfaces = type.GetInterfaces ().Select (i => i.GetCustomAttribute<RegisterAttribute> ()).Where (r => r != null);
			c = Define (type.FullName.Replace ('.', '/'), GetClass (type.BaseType), interfaces.Select (r => classes [r.Name]).ToArray ());
			c.Type = type;
			subclasses [type] = c;

			const BindingFlags Declared = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
			foreach (var m in type.GetMethods (Declared).Where (m => m.GetBaseDefinition () != m)) {
				var parameters = m.GetParameters ().Select (p => p.ParameterType).ToArray ();
				for (var b = type.BaseType; b != null; b = b.BaseType) {
					var overridden = b.GetMethod (m.Name, Declared, null, parameters, null);
					var r = overridden?.GetCustomAttribute<RegisterAttribute> ();
					if (r != null) {
						Bind (c, r, b);
						break;
					}
				}
			}
			foreach (var i in type.GetInterfaces ().Where (i => i.GetCustomAttribute<RegisterAttribute> () != null)) {
				var map = type.GetInterfaceMap (i);
				for (int k = 0; k < map.InterfaceMethods.Length; k++) {
					var r = map.InterfaceMethods [k].GetCustomAttribute<RegisterAttribute> ();
					if (map.TargetMethods [k].DeclaringType == type && r != null && !c.Methods.ContainsKey (r.Name + r.Signature))
						Bind (c, r, i);
				}
			}
			return c;
		}

		/// <summary>
		/// Binds a Java method to the delegate that the Register connector's handler returns:
		/// "GetXHandler" on the declaring type, or "GetXHandler:Type, Assembly".
		/// </summary>
		static void Bind (JavaClass c, RegisterAttribute r, Type declaring)
		{
			var connector = r.Connector.Split (':');
			var handlerType = connector.Length > 1 ? Type.GetType (connector [1].Replace ('/', '+'), true) : declaring;
			var handler = handlerType.GetMethod (connector [0], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
				?? throw new MissingMethodException (handlerType.FullName, connector [0]);
			var callback = (Delegate) handler.Invoke (null, null);
			Method (c, r.Name, r.Signature, (self, args) => {
				var locals = new List<IntPtr> { NewReference (self) };
				var values = new List<object> { IntPtr.Zero, locals [0] };
				foreach (var a in args) {
					if (a is JavaObject o)
						locals.Add (NewReference (o));
					values.Add (a is JavaObject ? locals [locals.Count - 1] : a ?? IntPtr.Zero);
				}
				try {
					callback.Method.Invoke (callback.Target, BindingFlags.DoNotWrapExceptions, null, values.ToArray (), null);
				} finally {
					foreach (var l in locals)
						references.Remove (l);
				}
			});
		}

		public static IntPtr FindClass (string classname)
		{
			if (!classes.TryGetValue (classname, out var c))
				throw new TypeLoadException ($"java.lang.ClassNotFoundException: {classname}");
			return NewReference (c);
		}

		public static IntPtr FindClass (string className, ref IntPtr cachedJniClassHandle)
		{
			if (cachedJniClassHandle == IntPtr.Zero)
				cachedJniClassHandle = FindClass (className);
			return cachedJniClassHandle;
		}

		public static IntPtr GetMethodID (IntPtr kls, string name, string signature)
		{
			// A name and signature that no class up the chain declares throws
			// MissingMethodException here, where JNI's GetMethodID raises NoSuchMethodError.
			return Find (ResolveClass (kls), new JavaMethod { Name = name, Signature = signature }).Id;
		}

		public static IntPtr GetStaticMethodID (IntPtr jclass, string name, string signature)
		{
			return Find (ResolveClass (jclass), new JavaMethod { Name = name, Signature = signature, IsStatic = true }).Id;
		}

		/// <summary>Runs the method that the receiver's own class has for the ID's name and signature.</summary>
		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, params JValue [] parms)
		{
			var self = Resolve (jobject);
			Invoke (Find (self.Class, methods [jmethod]), self, Arguments (parms));
		}

		/// <summary>Runs the method that the given class has for the ID's name and signature.</summary>
		public static void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue [] parms)
		{
			Invoke (Find (ResolveClass (jclass), methods [jmethod]), Resolve (jobject), Arguments (parms));
		}

		public static void CallStaticVoidMethod (IntPtr jclass, IntPtr jmethod, params JValue [] parms)
		{
			Invoke (methods [jmethod], null, Arguments (parms));
		}

		public static IntPtr StartCreateInstance (Type type, string jniCtorSignature, params JValue [] constructorParameters)
		{
			return NewReference (new JavaObject { Class = GetClass (type) });
		}

		public static IntPtr StartCreateInstance (IntPtr jclass, IntPtr constructorId, params JValue [] constructorParameters)
		{
			return NewReference (new JavaObject { Class = ResolveClass (jclass) });
		}

		public static void FinishCreateInstance (IntPtr instance, string jniCtorSignature, params JValue [] constructorParameters)
		{
			var self = Resolve (instance);
			Invoke (Find (self.Class, new JavaMethod { Name = "<init>", Signature = jniCtorSignature }), self, Arguments (constructorParameters));
		}

		public static void FinishCreateInstance (IntPtr instance, IntPtr jclass, IntPtr constructorId, params JValue [] constructorParameters)
		{
			CallNonvirtualVoidMethod (instance, jclass, constructorId, constructorParameters);
		}

		public static bool IsInstanceOf (IntPtr obj, IntPtr clazz)
		{
			// JNI answers true for a null object; here a zero handle is never a live reference, so
			// Resolve throws ArgumentException.
			return Resolve (obj).Class.Is (ResolveClass (clazz));
		}

		/// <summary>The object's class name, dotted as Java's Class.getName gives it.</summary>
		public static string GetClassNameFromInstance (IntPtr jobject)
		{
			return Resolve (jobject).Class.Name.Replace ('/', '.');
		}

		public static IntPtr GetObjectClass (IntPtr jobject)
		{
			return NewReference (Resolve (jobject).Class);
		}

		public static IntPtr NewGlobalRef (IntPtr jobject)
		{
			return jobject == IntPtr.Zero ? IntPtr.Zero : NewReference (Resolve (jobject));
		}

		public static void DeleteGlobalRef (IntPtr jobject)
		{
			// JNI keeps local and global references apart; here both delete calls just drop the
			// entry from the one reference table, so either call frees either kind.
			references.Remove (jobject);
		}

		public static void DeleteLocalRef (IntPtr jobject)
		{
			references.Remove (jobject);
		}
	}
}
