/*
 * Checks how the variant helpers convert values: text to numbers under the current decimal
 * separator, booleans to integers, Null to text, VarType codes, and variant arrays that keep their
 * bounds and element type. It changes DecimalSeparator, so it sits in the "FormatGlobals"
 * collection and sets "." back at the end.
 */
using System;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using Xunit;

namespace Tests.Vcl {
    /// <summary>The variant rules the field classes and the Lookup program read values by.</summary>
    [Collection("FormatGlobals")]
    public class VariantTests {
        [Fact]
        public void Variants_convert_by_the_variant_rules() {
            SysUtils.DecimalSeparator = ",";
            // With "," as the decimal separator, "1,5" reads as 1.5, and 2.5 is written as "2,5".
            double d = VariantHelper.op_Implicit((object)"1,5");
            string s = VariantHelper.op_Implicit((object)2.5);
            // true converts to -1.
            int t = VariantHelper.op_Implicit((object)true);
            long n = VariantHelper.op_Implicit((object)"12");
            Assert.Equal(1.5, d);
            Assert.Equal("2,5", s);
            Assert.Equal(-1, t);
            Assert.Equal(12L, n);
            // VarToStr turns Null into "", while the direct cast to string below throws
            // EVariantError.
            Assert.Equal("", Variants.VarToStr(Variants.Null()));
            // Unassigned gives 0, Null 1, a string 8 and a byte array 0x2000 | 17.
            Assert.Equal(new[] { 0, 1, 8, 0x2000 | 17 }, new[] { Variants.VarType(Variants.Unassigned()), Variants.VarType(Variants.Null()), Variants.VarType("x"), Variants.VarType(new byte[1]) });
            Assert.Throws<EVariantError>(() => { string x = VariantHelper.op_Implicit(Variants.Null()); });
            SysUtils.DecimalSeparator = ".";
        }

        [Fact]
        public void Variant_arrays_keep_their_bounds_and_element_type() {
            // Bounds 0 to 2 with element type 2; storing "7" gives back the short 7, so values are
            // converted to the element type.
            object a = Variants.VarArrayCreate(new[] { 0, 2 }, 2);
            VariantHelper.set_Items(a, new[] { 1 }, "7");
            Assert.Equal((short)7, VariantHelper.get_Items(a, new[] { 1 }));
            Assert.Equal(2, Variants.VarArrayHighBound(a, 1));
            Assert.True(Variants.VarArrayElementsIsType(a, 2));
            object v = Variants.VarArrayOf(new object[] { "name", 3.5 });
            Assert.True(Variants.VarIsArray(v));
            // VarArrayOf keeps each value's type, so element 1 stays the double 3.5.
            Assert.Equal(3.5, OleVariantHelper.get_Items(v, new[] { 1 }));
        }
    }
}
