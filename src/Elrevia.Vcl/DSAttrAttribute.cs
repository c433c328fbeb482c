using System;

namespace Elrevia.Vcl
{
	/// <summary>Marks a byte that holds DSIntf record attributes (dsRecNew, dsRecModified ...).</summary>
	[AttributeUsage(AttributeTargets.All)]
	public sealed class DSAttrAttribute : Attribute
	{
	}
}
