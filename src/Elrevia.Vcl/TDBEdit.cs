using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>
    /// A one-line edit bound to a field: it shows the field of the current record, typing puts the dataset
    /// into edit mode, and the text goes back into the field when the record is written or the edit is left.
    /// </summary>
    [TUnitName("Elrevia.Vcl.DBCtrls")]
    public class TDBEdit : TCustomEdit, IDataControl {
        TFieldDataLink FDataLink;
        bool FFocused;

        static TDBEdit() {
            RuntimeHelpers.RunClassConstructor(typeof(Units.DBCtrls).TypeHandle);
        }

        public TDBEdit(Component AOwner) : base(AOwner) {
            ControlStyle |= TControlStyle.csReplicatable;
            FDataLink = new TFieldDataLink();
            FDataLink.Control = this;
            FDataLink.OnDataChange = DataChange;
            FDataLink.OnEditingChange = EditingChange;
            FDataLink.OnUpdateData = UpdateData;
            base.ReadOnly = true;
        }

        public TDataSource DataSource {
            get { return FDataLink.DataSource; }
            set {
                if (!FDataLink.DataSourceFixed || (ComponentState & TComponentState.csLoading) == 0) {
                    FDataLink.DataSource = value;
                }
                if (value != null) {
                    TComponentHelper.FreeNotification(value, this);
                }
            }
        }

        public string DataField { get { return FDataLink.FieldName; } set { FDataLink.FieldName = value; } }

        [Browsable(false)]
        public TField Field { get { return FDataLink.Field; } }

        /// <summary>A read-only edit never puts the dataset into edit mode.</summary>
        public new bool ReadOnly {
            get { return FDataLink.ReadOnly; }
            set { FDataLink.ReadOnly = value; }
        }

        TDataLink IDataControl.GetDataLink() {
            return FDataLink;
        }

        /// <summary>Shows the field: its editing text while focused, else its display text.</summary>
        void DataChange(object Sender) {
            TField field = FDataLink.Field;
            if (field != null) {
                if (field.DataType == TFieldType.ftString || field.DataType == TFieldType.ftWideString) {
                    MaxLength = field.Size;
                }
                Text = FFocused && FDataLink.CanModify ? field.Text : field.DisplayText;
            } else {
                Text = (ComponentState & TComponentState.csDesigning) != 0 ? Name : "";
            }
            Modified = false;
        }

        /// <summary>A paint copy (a control grid's other records) shows the display text of the link's active record.</summary>
        protected internal override void PaintCopy(System.Drawing.Graphics Graphics) {
            PaintEditCopy(Graphics, FDataLink.Field != null ? FDataLink.Field.DisplayText : "", false);
        }

        void EditingChange(object Sender) {
            base.ReadOnly = !FDataLink.Editing;
        }

        void UpdateData(object Sender) {
            FDataLink.Field.Text = Text;
        }

        protected internal override void Change() {
            FDataLink.Modified();
            base.Change();
        }

        protected internal override void KeyDown(ref ushort Key, TShiftState Shift) {
            base.KeyDown(ref Key, Shift);
            if (Key == Units.Windows.VK_DELETE || (Key == Units.Windows.VK_INSERT && (Shift & TShiftState.ssShift) != 0)) {
                FDataLink.Edit();
            }
        }

        /// <summary>A character the field takes starts editing; Escape puts the field's value back.</summary>
        protected internal override void KeyPress(ref char Key) {
            base.KeyPress(ref Key);
            if (Key >= ' ' && FDataLink.Field != null && !FDataLink.Field.IsValidChar(Key)) {
                Key = '\0';
            }
            if (Key == '\b' || Key >= ' ') {
                if (!FDataLink.Edit()) {
                    Key = '\0';
                }
            } else if (Key == '\u001b') {
                FDataLink.Reset();
                SelectAll();
                Key = '\0';
            }
        }

        protected internal override void DoEnter() {
            FFocused = true;
            if (FDataLink.Field != null && FDataLink.CanModify) {
                FDataLink.Reset();
            }
            base.DoEnter();
        }

        /// <summary>Leaving writes the text into the field; if the field refuses it, the focus stays.</summary>
        protected internal override void DoExit() {
            try {
                FDataLink.UpdateRecord();
            } catch {
                SelectAll();
                SetFocus();
                throw;
            }
            FFocused = false;
            FDataLink.Reset();
            base.DoExit();
        }

        protected internal override void Notification(Component AComponent, TOperation Operation) {
            base.Notification(AComponent, Operation);
            if (Operation == TOperation.opRemove && FDataLink != null && AComponent == DataSource) {
                DataSource = null;
            }
        }

        public override bool ExecuteAction(TBasicAction Action) {
            return base.ExecuteAction(Action) || (FDataLink != null && FDataLink.ExecuteAction(Action));
        }

        public override bool UpdateAction(TBasicAction Action) {
            return base.UpdateAction(Action) || (FDataLink != null && FDataLink.UpdateAction(Action));
        }

        public override void Destroy() {
            if (FDataLink != null) {
                FDataLink.Control = null;
                FDataLink.DataSource = null;
                FDataLink = null;
            }
            base.Destroy();
        }
    }
}
