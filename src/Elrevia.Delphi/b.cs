using System;
using System.ComponentModel;

namespace Elrevia.Delphi
{
    /// <summary>The class reference the runtime hands out (GetMetaType, ClassType): it derives from every other name, so it goes wherever any of them is expected.</summary>
    public class b : Elrevia.Delphi.System._Class
    {
        public b()
        {
        }

        public b(RuntimeTypeHandle ATypeHandle)
            : base(ATypeHandle)
        {
        }

        /// <summary>A class reference stands for its class where a System.Type is expected.</summary>
        public static implicit operator Type(b AClass)
        {
            return AClass == null ? null : AClass.InstanceType;
        }

        /// <summary>The metaclass the class itself nests, when it has one of another type than this.</summary>
        private __na21253d601aa31a4612b438b OwnMetaClass()
        {
            __na21253d601aa31a4612b438b meta = Elrevia.Delphi.Units.System.FindClassMeta(InstanceType);
            return meta != null && meta.GetType() != GetType() ? meta : null;
        }

        /// <summary>Creates the instance through the class's own metaclass, so its constructor choice holds.</summary>
        public override object __n44d8890f883820620ec58307()
        {
            __na21253d601aa31a4612b438b meta = OwnMetaClass();
            return meta != null ? meta.__n44d8890f883820620ec58307() : base.__n44d8890f883820620ec58307();
        }

        public override object __n44d8890f883820620ec58307(Component AOwner)
        {
            __na21253d601aa31a4612b438b meta = OwnMetaClass();
            return meta != null ? meta.__n44d8890f883820620ec58307(AOwner) : base.__n44d8890f883820620ec58307(AOwner);
        }
    }
}
