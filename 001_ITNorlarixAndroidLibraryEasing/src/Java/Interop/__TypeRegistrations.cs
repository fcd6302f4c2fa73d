/*
 * Registers no Java package mappings with TypeManager, passing empty arrays; Lookup maps a Java
 * type name to a managed Type, or null.
 */
using System;
using Android.Runtime;

namespace Java.Interop {

	class __TypeRegistrations {

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
					new string[] { },
					new Converter<string, Type>[] { });
		}

		private static Type Lookup (string[] mappings, string javaType)
		{
			string typeName = TypeManager.LookupTypeMapping (mappings, javaType);
			return typeName != null ? Type.GetType (typeName) : null;
		}
	}
}
