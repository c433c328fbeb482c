/*
 * Tests class references: ClassType of an object yields a reference that creates new objects of
 * that class and reports its name. A class may carry a nested ClassRef subclass whose override
 * does the creating, here passing an owner on to a constructor that takes one. GetMetaClass
 * returns that subclass's static Instance, and InheritsFrom compares two references.
 */
using Elrevia.Delphi;
using Xunit;

namespace Tests.Delphi
{
    public class ClassReferenceTests
    {
        public class TSample
        {
            public readonly string Made;

            public TSample()
            {
                Made = "parameterless";
            }
        }

        public class TOwned : TSample
        {
            /// <summary>
            /// TSample's parameterless constructor still runs first, so Made is set for TOwned as
            /// well.
            /// </summary>
            public TOwned(System.ComponentModel.Component AOwner)
            {
            }

            public class MetaTOwned : ClassRef
            {
                public static MetaTOwned Instance = new MetaTOwned();

                public MetaTOwned()
                {
                    // This handle ties the metaclass to TOwned, and GetMetaClass returns Instance
                    // for a TOwned object.
                    FInstanceTypeHandle = typeof(TOwned).TypeHandle;
                }

                public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
                {
                    return new TOwned(AOwner);
                }
            }
        }

        [Fact]
        public void ClassReferenceCreatesAnInstanceOfItsClass()
        {
            // TSample declares no metaclass of its own, yet its reference still creates a TSample
            // through its only constructor.
            __na21253d601aa31a4612b438b meta = TObjectHelper.ClassType(new TSample());
            object made = meta.__n44d8890f883820620ec58307();
            Assert.IsType<TSample>(made);
            Assert.Equal("TSample", TObjectHelper.ClassName(meta));
        }

        [Fact]
        public void ClassReferenceOfAClassWithItsOwnMetaclassCreatesThroughIt()
        {
            TClass meta = TObjectHelper.ClassType(new TOwned(null));
            Assert.IsType<TOwned>(meta.__n44d8890f883820620ec58307(null));
            Assert.Same(TOwned.MetaTOwned.Instance, Elrevia.Delphi.Units.System.GetMetaClass(new TOwned(null)));
            Assert.True(TObjectHelper.InheritsFrom(meta, (TClass)typeof(TSample)));
            // Inheritance runs one way: the parent's reference does not inherit from TOwned's.
            Assert.False(TObjectHelper.InheritsFrom(TObjectHelper.ClassParent(meta), meta));
        }
    }
}
