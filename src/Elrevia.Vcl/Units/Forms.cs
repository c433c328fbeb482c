/*
 * Holds the global Application and Screen objects and the helpers that find the form a control
 * sits on. The static constructor creates both globals after the System and Controls units have
 * initialized. RegisterFieldClasses walks a form class's inheritance chain and registers the
 * component types of its fields, so a form file that names them can be read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl.Units {
    /// <summary>The Forms unit: the Application and Screen objects.</summary>
    public sealed partial class Forms {
        public static TApplication Application;
        public static TScreen Screen;

        /// <summary>
        /// Order matters here. Both dependency units initialize before Application and Screen are
        /// created, and other units such as Dialogs read Application.Title once this constructor
        /// has run.
        /// </summary>
        static Forms() {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
            Application = new TApplication(null);
            Screen = new TScreen(null);
        }

        /// <summary>The form Control sits on, or null.</summary>
        public static TCustomForm GetParentForm(TControl Control) {
            // The control itself counts if it is already a form. A null Control, or a Parent chain
            // that reaches no form, returns null.
            while (Control != null && !(Control is TCustomForm)) {
                Control = Control.Parent;
            }
            return Control as TCustomForm;
        }

        public static TCustomForm ValidParentForm(TControl Control) {
            TCustomForm form = GetParentForm(Control);
            if (form == null) {
                throw new EInvalidOperation("Control has no parent window");
            }
            return form;
        }

        /// <summary>
        /// Registers the classes of a form's component fields, so its form file can name them (the
        /// field class table of a form).
        /// </summary>
        internal static void RegisterFieldClasses(Type FormClass) {
            // The walk stops at TCustomForm or TDataModule, so only the fields declared by user
            // classes are scanned. DeclaredOnly makes each level report just its own fields.
            for (Type type = FormClass; type != null && type != typeof(TCustomForm) && type != typeof(TDataModule); type = type.BaseType) {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
                    // Lookup is by the short type Name, so if two types share that name, only the
                    // one found first is registered. Abstract field types are skipped.
                    if (typeof(Component).IsAssignableFrom(field.FieldType) && !field.FieldType.IsAbstract && Classes.GetClass(field.FieldType.Name) == null) {
                        Classes.RegisterClass(field.FieldType);
                    }
                }
            }
        }

        /// <summary>
        /// KeyData is treated as a WinForms Keys value with no mouse buttons pressed.
        /// </summary>
        public static TShiftState KeyDataToShiftState(int KeyData) {
            return Controls.ShiftState((System.Windows.Forms.Keys)KeyData, System.Windows.Forms.MouseButtons.None);
        }
    }
}
