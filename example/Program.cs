/*
 * Hides a new fragment's menu and user-visible hint through FragmentCompat's static methods, then
 * prints a FragmentCompat object's Java class and both values.
 */
using System;
using Android.App;
using Android.Runtime;
using Android.Support.V13.App;

var fragment = new Fragment ();
FragmentCompat.SetMenuVisibility (fragment, false);
FragmentCompat.SetUserVisibleHint (fragment, false);
using var compat = new FragmentCompat ();

Console.WriteLine ($"FragmentCompat peer: {JNIEnv.GetClassNameFromInstance (compat.Handle)}");
Console.WriteLine ($"menu visible: {fragment.IsMenuVisible}");
Console.WriteLine ($"user-visible hint: {fragment.UserVisibleHint}");
