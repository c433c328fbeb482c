using System;

namespace Elrevia.Vcl
{
	/// <summary>Marks a string as a component name (the Classes unit's TComponentName), as Elrevia.Delphi.TComponentNameAttribute does.</summary>
	[AttributeUsage(AttributeTargets.All)]
	public sealed class TComponentNameAttribute : Attribute
	{
	}
}
