/*
 * Declares the same fifteen component methods that IVclComponent declares, under the Provider unit
 * name and in a different order. Providers and resolvers implement them explicitly, so each method
 * is reached only through a reference of this interface type.
 */
using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	/// <summary>The component methods (Classes.TComponent) that providers and resolvers carry explicitly.</summary>
	[TUnitName("Elrevia.Vcl.Provider")]
	public interface IProviderComponent
	{
		void SetName(string NewName);
		void GetChildren(TGetChildProc Proc, Component Root);
		Component GetChildOwner();
		Component GetChildParent();
		void Loaded();
		void Notification(Component AComponent, TOperation Operation);
		void PaletteCreated();
		void ReadState(TReader Reader);
		void SetChildOrder(Component Child, int Order);
		void Updating();
		void Updated();
		void ValidateRename(Component AComponent, string CurName, string NewName);
		void ValidateContainer(Component AComponent);
		void ValidateInsert(Component AComponent);
		void WriteState(TWriter Writer);
	}
}
