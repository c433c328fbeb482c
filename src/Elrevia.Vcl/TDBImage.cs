/*
 * A picture control bound to a blob field through a field data link. DataChange clears the picture
 * on each record change and, with AutoDisplay, reads the new one through LoadPicture; otherwise a
 * double-click reads it. FLoading separates those reads from outside assignments: only an outside
 * change makes PictureChanged put the dataset into edit mode and mark the field modified.
 * UpdateData later writes the graphic back into the field or clears it. FPictureLoaded keeps
 * LoadPicture from reading twice and tells Paint whether to show the field's label as a
 * placeholder.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>
    /// Shows the picture held in a blob field of the current record (centred, or stretched to the control);
    /// a picture assigned while the dataset is edited is written back into the field when the record is.
    /// </summary>
    [TUnitName("Elrevia.Vcl.DBCtrls")]
    public class TDBImage : TCustomControl, IDataControl {
        TFieldDataLink FDataLink;
        readonly TPicture FPicture = new TPicture();
        /// <summary>
        /// FLoading is true only while LoadPicture assigns the graphic, so PictureChanged can tell
        /// its own load from a user's assignment.
        /// </summary>
        bool FPictureLoaded, FLoading;
        public bool AutoDisplay = true;
        public bool Stretch;
        public bool Center = true;

        static TDBImage() {
            RuntimeHelpers.RunClassConstructor(typeof(Units.DBCtrls).TypeHandle);
        }

        public TDBImage(Component AOwner) : base(AOwner) {
            ControlStyle |= TControlStyle.csOpaque | TControlStyle.csReplicatable;
            SetBounds(Left, Top, 105, 105);
            TabStop = true;
            // Every change of FPicture lands in PictureChanged, including the Picture setter's
            // Assign and the loads in LoadPicture.
            FPicture.OnChange = PictureChanged;
            FDataLink = new TFieldDataLink();
            FDataLink.Control = this;
            FDataLink.OnDataChange = DataChange;
            FDataLink.OnUpdateData = UpdateData;
        }

        public TDataSource DataSource {
            get { return FDataLink.DataSource; }
            set {
                FDataLink.DataSource = value;
                if (value != null) {
                    // With the free notification, Notification clears DataSource when the source
                    // component is removed.
                    TComponentHelper.FreeNotification(value, this);
                }
            }
        }

        public string DataField { get { return FDataLink.FieldName; } set { FDataLink.FieldName = value; } }

        [Browsable(false)]
        public TField Field { get { return FDataLink.Field; } }

        public bool ReadOnly { get { return FDataLink.ReadOnly; } set { FDataLink.ReadOnly = value; } }

        /// <summary>
        /// The setter copies into the owned FPicture, so the change goes through PictureChanged and
        /// starts editing.
        /// </summary>
        public TPicture Picture { get { return FPicture; } set { FPicture.Assign(value); } }

        TDataLink IDataControl.GetDataLink() {
            return FDataLink;
        }

        /// <summary>Reads the picture from the blob field (a bitmap), or clears it when the field is empty.</summary>
        public void LoadPicture() {
            TBlobField field = FDataLink.Field as TBlobField;
            // A field that is not a TBlobField gives null from the "as" cast, so the method does
            // nothing.
            if (FPictureLoaded || field == null) {
                return;
            }
            FLoading = true;
            try {
                TMemoryStream stream = new TMemoryStream();
                field.SaveToStream(stream);
                if (stream.Size == 0) {
                    FPicture.Graphic = null;
                } else {
                    // Writing the blob leaves the stream at its end; it is rewound before the
                    // bitmap reads it.
                    stream.Position = 0;
                    TBitmap bitmap = new TBitmap();
                    bitmap.LoadFromStream(TStreamToCLRStream.GetStream(stream));
                    FPicture.Graphic = bitmap;
                }
                // Set only after a read that did not throw; the finally clears FLoading either
                // way.
                FPictureLoaded = true;
            } finally {
                FLoading = false;
            }
        }

        void DataChange(object Sender) {
            FPicture.Graphic = null;
            // Clearing the graphic above goes through PictureChanged, which can set this flag;
            // resetting it afterwards lets LoadPicture read the new record.
            FPictureLoaded = false;
            if (AutoDisplay) {
                LoadPicture();
            }
        }

        void UpdateData(object Sender) {
            TBlobField field = (TBlobField)FDataLink.Field;
            TMemoryStream stream = new TMemoryStream();
            // A graphic with content is saved into a memory stream, rewound and loaded into the
            // field; a null or empty graphic clears the field instead.
            if (FPicture.Graphic != null && !FPicture.Graphic.Empty) {
                FPicture.Graphic.SaveToStream(TStreamToCLRStream.GetStream(stream));
                stream.Position = 0;
                field.LoadFromStream(stream);
            } else {
                field.Clear();
            }
        }

        /// <summary>A picture set from outside puts the dataset into edit mode and marks the field changed.</summary>
        void PictureChanged(object Sender) {
            // Loads made by LoadPicture only repaint; anything else edits the record and marks the
            // field so UpdateData runs when it is written.
            if (!FLoading) {
                FDataLink.Edit();
                FDataLink.Modified();
                FPictureLoaded = true;
            }
            Invalidate();
        }

        protected internal override void Paint() {
            Canvas.Brush.Color = Color;
            Canvas.FillRect(ClientRect);
            TGraphic graphic = FPicture.Graphic;
            if (graphic == null || graphic.Empty) {
                // The label in parentheses shows only while a field is bound and nothing has been
                // loaded, as with AutoDisplay off before a double-click.
                if (!FPictureLoaded && FDataLink.Field != null) {
                    Canvas.TextOut(2, 2, "(" + FDataLink.Field.DisplayLabel + ")");
                }
                return;
            }
            // Stretch wins over Center. Example: a 105-wide client and a 45-wide graphic give a
            // left offset of (105 - 45) / 2 = 30.
            if (Stretch) {
                Canvas.StretchDraw(ClientRect, graphic);
            } else if (Center) {
                Canvas.Draw((ClientWidth - graphic.Width) / 2, (ClientHeight - graphic.Height) / 2, graphic);
            } else {
                Canvas.Draw(0, 0, graphic);
            }
        }

        protected internal override void DblClick() {
            // Reads the picture when AutoDisplay left it unloaded; once loaded the call returns at
            // once.
            LoadPicture();
            base.DblClick();
        }

        protected internal override void Notification(Component AComponent, TOperation Operation) {
            base.Notification(AComponent, Operation);
            if (Operation == TOperation.opRemove && FDataLink != null && AComponent == DataSource) {
                DataSource = null;
            }
        }

        public override void Destroy() {
            if (FDataLink != null) {
                // The link drops its control and source before the base destroys the control; the
                // null field then makes Notification skip its check.
                FDataLink.Control = null;
                FDataLink.DataSource = null;
                FDataLink = null;
            }
            base.Destroy();
        }
    }
}
