using System;

namespace Elrevia.Vcl
{
	/// <summary>Marks an integer that holds a DSIntf change-log save point.</summary>
	[AttributeUsage(AttributeTargets.All)]
	public sealed class SAVEPOINTAttribute : Attribute
	{
	}
}
