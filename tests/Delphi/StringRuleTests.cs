/*
 * Pins the 1-based, clamping string rules of the Delphi System routines: positions count
 * characters from 1, starts and counts beyond either end are cut to the string instead of failing,
 * and a null string reads as empty. Integer parsing returns the value and sets its ref code to 0
 * on success or to the position of the first character it could not take.
 */
using DelphiSystem = Elrevia.Delphi.Units.System;
using Xunit;

namespace Tests.Delphi
{
    public class StringRuleTests
    {
        [Fact]
        public void PosIsOneBasedAndZeroWhenAbsent()
        {
            Assert.Equal(1, DelphiSystem.Pos("ab", "abcab"));
            // Positions count characters: the Cyrillic letter in third place gives 3.
            Assert.Equal(3, DelphiSystem.Pos("р", "12р"));
            Assert.Equal(0, DelphiSystem.Pos("x", "abc"));
            Assert.Equal(0, DelphiSystem.Pos("", "abc"));
        }

        [Fact]
        public void CopyClampsAtTheEdges()
        {
            Assert.Equal("cdef", DelphiSystem.Copy("abcdef", 3, 10));
            // A start of 0 is taken as 1, so the first two characters come back.
            Assert.Equal("ab", DelphiSystem.Copy("abcdef", 0, 2));
            Assert.Equal("", DelphiSystem.Copy("abcdef", 7, 1));
            Assert.Equal("", DelphiSystem.Copy(null, 1, 1));
        }

        [Fact]
        public void InsertAndDeleteClampAtTheEdges()
        {
            string s = "abc";
            // Trace: at 0 the text goes to the front ("Xabc"), at 99 it is appended ("XabcY"), at
            // 3 it lands before the third character ("Xa-bcY").
            DelphiSystem.Insert("X", ref s, 0);
            DelphiSystem.Insert("Y", ref s, 99);
            DelphiSystem.Insert("-", ref s, 3);
            Assert.Equal("Xa-bcY", s);

            // Index 0, and index 7 on six characters, both delete nothing.
            DelphiSystem.Delete(ref s, 0, 2);
            DelphiSystem.Delete(ref s, 7, 1);
            Assert.Equal("Xa-bcY", s);
            // From 5 a count of 10 is cut to the two characters left, giving "Xa-b"; deleting
            // position 1 then gives "a-b".
            DelphiSystem.Delete(ref s, 5, 10);
            DelphiSystem.Delete(ref s, 1, 1);
            Assert.Equal("a-b", s);
        }

        [Fact]
        public void IntegerParsingReportsTheErrorPosition()
        {
            int code = -1;
            // The leading blank and the minus sign are accepted.
            Assert.Equal(-42, DelphiSystem.ValInt32Cvt(" -42", ref code));
            Assert.Equal(0, code);
            DelphiSystem.ValInt32Cvt("12a4", ref code);
            // In "12a4" the 'a' at position 3 stops the parse; an empty string reports 1.
            Assert.Equal(3, code);
            DelphiSystem.ValInt32Cvt("", ref code);
            Assert.Equal(1, code);
        }
    }
}
