// Stand-in for Unity's RequireComponent: AddComponent also adds the components it names.
using System;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
	public class RequireComponent : Attribute
	{
		public readonly Type[] types;

		public RequireComponent(params Type[] types)
		{
			this.types = types;
		}
	}
}
