using System.ComponentModel;

namespace Taldara.Rave
{
    public partial class TRaveControl
    {
        /// <summary>The height the control takes when printed; controls that grow with their contents (memo, band) compute it.</summary>
        public virtual double HeightToPrint()
        {
            return Height;
        }

        public partial class cs
        {
            /// <summary>Creates an instance of the class with AOwner, under the name some class references override.</summary>
            public virtual object NewInstance(Component AOwner)
            {
                return __n44d8890f883820620ec58307(AOwner);
            }
        }
    }

    public partial class TRaveContainerControl
    {
        public partial class TRaveContainerControlClassInfo
        {
            public override object __n44d8890f883820620ec58307(Component AOwner)
            {
                return NewInstance(AOwner);
            }
        }
    }
}
