using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	/// <summary>The persistent methods (Classes.TPersistent) that providers and resolvers carry explicitly.</summary>
	[TUnitName("Elrevia.Vcl.Provider")]
	public interface IProviderPersistent
	{
		void DefineProperties(TFiler Filer);
		MarshalByRefObject GetOwner();
		void AssignTo(MarshalByRefObject Dest);
	}
}
