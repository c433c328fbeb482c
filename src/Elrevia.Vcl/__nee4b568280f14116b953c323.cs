/*
 * Declares the overridable component callbacks as one interface. Code holding a component calls
 * the component's own naming, child enumeration and ordering, loading, notification, state reading
 * and writing, and validation through it, without knowing its class.
 */
using System;
using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>The overridable TComponent methods; TComponentHelper and TReader call a component's own versions through it.</summary>
    [TUnitName("Elrevia.Vcl.Classes")]
    public interface __nee4b568280f14116b953c323 {
        void SetName(string NewName);
        void GetChildren(TGetChildProc Proc, Component Root);
        Component GetChildOwner();
        Component GetChildParent();
        void Loaded();
        void Notification(Component AComponent, TOperation Operation);
        void PaletteCreated();
        void ReadState(TReader Reader);
        void SetChildOrder(Component Child, int Order);
        void Updated();
        void Updating();
        void ValidateContainer(Component AComponent);
        void ValidateInsert(Component AComponent);
        void ValidateRename(Component AComponent, string CurName, string NewName);
        void WriteState(TWriter Writer);
    }
}
