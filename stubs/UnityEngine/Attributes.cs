// Stand-in for Unity's inspector attributes (Space, Header) and RequireComponent, which makes
// AddComponent add the required component too.
using System;

namespace UnityEngine
{
	public class SpaceAttribute : Attribute
	{
		public SpaceAttribute(float height) { }
	}

	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute(string header) { }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public readonly Type type;

		public RequireComponent(Type requiredComponent) { type = requiredComponent; }
	}
}
