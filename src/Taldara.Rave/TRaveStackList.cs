using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Taldara.Rave
{
    /// <summary>A last-in first-out list: the report's page goto stack and a region's saved band searches.</summary>
    [TUnitName("Taldara.Rave.RvUtil")]
    public class TRaveStackList : TList
    {
        public bool Empty
        {
            get { return Count == 0; }
        }

        public void Push(object Item)
        {
            Add(Item);
        }

        public object Pop()
        {
            object Result = this[Count - 1];
            Delete(Count - 1);
            return Result;
        }

        public void Free()
        {
            TObjectHelper.Free(this);
        }
    }
}
