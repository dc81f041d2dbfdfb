/*
 * Resolves integer metadata tokens to runtime type and field handles within the first module of
 * the assembly that declares this class.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Reflection
{
	internal class MetadataResolver
	{
		public MetadataResolver()
		{
		}

		internal static RuntimeTypeHandle ResolveTypeHandle(int token)
		{
			return MetadataResolver.CurrentModuleHandle.GetRuntimeTypeHandleFromMetadataToken(token);
		}

		internal static RuntimeFieldHandle ResolveFieldHandle(int token)
		{
			return MetadataResolver.CurrentModuleHandle.GetRuntimeFieldHandleFromMetadataToken(token);
		}

		/// <summary>
		/// Cached once at type initialization and shared by both resolve methods.
		/// </summary>
		internal static ModuleHandle CurrentModuleHandle = typeof(MetadataResolver).Assembly.GetModules()[0].ModuleHandle;
	}
}
