using System;

namespace Elrevia.Vcl
{
	/// <summary>Marks a parameter or return value that carries a variant (an object holding any field value).</summary>
	[AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
	public sealed class VariantAttribute : Attribute
	{
	}
}
