using System;

namespace Elrevia.Vcl
{
	/// <summary>Marks an integer that holds a DSIntf aggregate handle.</summary>
	[AttributeUsage(AttributeTargets.All)]
	public sealed class hDSAggregateAttribute : Attribute
	{
	}
}
