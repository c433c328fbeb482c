// Stand-in for the IDE's design-time interfaces (DesignIntf/DesignEditors) that 017's RaveRegNET
// implements: there is no form designer here, so editors are only recorded by RegisterPropertyEditor /
// RegisterComponentEditor, and TFormDesigner, standing in for the designer of one form, hands a recorded
// property editor the component it works on.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl.Design {
    /// <summary>The property-editor attribute set (paValueList, paDialog ...).</summary>
    [Flags]
    public enum TPropertyAttributes {
        paValueList = 1, paSubProperties = 2, paDialog = 4, paMultiSelect = 8, paAutoUpdate = 16,
        paSortList = 32, paReadOnly = 64, paRevertable = 128
    }


    /// <summary>The form designer a property or component editor belongs to.</summary>
    public interface IDesigner {
        void Modified();
    }

    public interface IDesigner60 : IDesigner {
        Component GetRoot();
    }

    /// <summary>The designer of one form (Root): counts Modified calls and hands recorded editors their component.</summary>
    public class TFormDesigner : IDesigner60 {
        public TFormDesigner(Component ARoot) { Root = ARoot; }
        public Component Root { get; }
        public int ModifiedCount { get; private set; }
        public Component GetRoot() { return Root; }
        public void Modified() { ModifiedCount++; }

        /// <summary>A new editor of the last registration for AComponent's class and APropName, working on AComponent; null when none.</summary>
        public TPropertyEditor GetPropertyEditor(Component AComponent, string APropName) {
            var list = Units.DesignIntf.PropertyEditors;
            for (int i = list.Count - 1; i >= 0; i--) {
                if (list[i].PropertyName != APropName || !list[i].ComponentClass.IsInstanceOfType(AComponent)) continue;
                var editor = (TPropertyEditor)Activator.CreateInstance(list[i].EditorClass, this, 1);
                editor.SetComponents(APropName, AComponent);
                return editor;
            }
            return null;
        }
    }

    /// <summary>Edits one property (PropName) of the selected components.</summary>
    public class TPropertyEditor {
        readonly List<Component> FComponents = new List<Component>();

        public TPropertyEditor(IDesigner ADesigner, int APropCount) { Designer = ADesigner; }

        public IDesigner Designer { get; }
        public string PropName { get; set; } = "";

        /// <summary>Selects the components this editor works on.</summary>
        public void SetComponents(string APropName, params Component[] AComponents) {
            PropName = APropName;
            FComponents.Clear();
            FComponents.AddRange(AComponents);
        }

        public Component GetComponent(int Index) { return FComponents[Index]; }
        public virtual TPropertyAttributes GetAttributes() { return TPropertyAttributes.paRevertable; }
        public virtual void GetValues(TGetStrProc Proc) { }
        public virtual void Edit() { }

        public virtual string GetValue() {
            var p = FComponents.Count == 0 ? null : (System.Reflection.PropertyInfo)TypInfo.GetPropInfo(FComponents[0].GetType(), PropName);
            object v = p?.GetValue(FComponents[0]);
            return v == null ? "" : v.ToString();
        }

        public virtual void SetValue(string Value) {
            foreach (Component c in FComponents)
                ((System.Reflection.PropertyInfo)TypInfo.GetPropInfo(c.GetType(), PropName))?.SetValue(c, Value);
            Modified();
        }

        public void Modified() { Designer?.Modified(); }
    }

    public class TComponentProperty : TPropertyEditor {
        public TComponentProperty(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount) { }
    }

    public class TStringProperty : TPropertyEditor {
        public TStringProperty(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount) { }
    }

    /// <summary>Adds verbs to a component's context menu in the designer.</summary>
    public class TComponentEditor {
        public TComponentEditor(Component AComponent, IDesigner ADesigner) { Component = AComponent; Designer = ADesigner; }
        public Component Component { get; }
        public IDesigner Designer { get; }
        public virtual int GetVerbCount() { return 0; }
        public virtual string GetVerb(int Index) { return ""; }
        public virtual void ExecuteVerb(int Index) { }
    }
}

namespace Elrevia.Vcl.Design.Units {
    /// <summary>The DesignIntf unit: the registry of property and component editors.</summary>
    public sealed class DesignIntf {
        public static readonly List<(Type PropertyType, Type ComponentClass, string PropertyName, Type EditorClass)> PropertyEditors =
            new List<(Type, Type, string, Type)>();
        public static readonly Dictionary<Type, Type> ComponentEditors = new Dictionary<Type, Type>();

        public static void RegisterPropertyEditor(Type PropertyType, Type ComponentClass, string PropertyName, Type EditorClass) {
            PropertyEditors.Add((PropertyType, ComponentClass, PropertyName, EditorClass));
        }

        public static void RegisterComponentEditor(Type ComponentClass, Type ComponentEditor) {
            ComponentEditors[ComponentClass] = ComponentEditor;
        }
    }
}
