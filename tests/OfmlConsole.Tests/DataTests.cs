/*
 * Unit tests for the data helpers: article and property paths, OFML list text, symbols, ranges,
 * copying properties, flag enums and renaming dictionary keys. Each test builds its own values,
 * and no state is shared between them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRAMETRA.Data;
using BRAMETRA.Data.Extensions;
using BRAMETRA.Data.Ofml;
using Xunit;

namespace OfmlConsole.Tests
{
    public class DataTests
    {
        [Fact]
        public void ArticlePathsCompareByText()
        {
            // A blank fourth part compares equal to none; the comparison is case-sensitive.
            Assert.Equal(new ArticlePath("M", "S", "100", "  "), new ArticlePath("M", "S", "100"));
            Assert.NotEqual(new ArticlePath("m", "S", "100"), new ArticlePath("M", "S", "100"));
            Assert.Equal("M::S::100::V1", new ArticlePath("M", "S", "100", "V1").ToString());
            // A blank series part is refused with ArgumentNullException.
            Assert.Throws<ArgumentNullException>(() => new ArticlePath("M", " ", "100"));
        }

        [Fact]
        public void PropertyNamesConvertBetweenFormings()
        {
            var path = new ArticlePropertyPath("M", "S", "COLOR");
            // This forming puts "G" before the key: "COLOR" becomes "M::S::GCOLOR". NativeOCD
            // strips it again and keeps the "@".
            Assert.Equal("M::S::GCOLOR", path.ToString(PropertyNameForming.MetaTypeNaProperty));
            Assert.Equal("@COLOR", ArticlePropertyPath.ConvertPropertyNameTo("@GCOLOR", PropertyNameForming.NativeOCD));
            Assert.True(ArticlePropertyPath.IsPossibleNaProperty("@GCOLOR"));
            Assert.False(ArticlePropertyPath.IsPossibleNaProperty("COLOR"));
        }

        [Fact]
        public void OfmlListsParseAndWrite()
        {
            Assert.Equal(new List<int> { 1, 2, 3 }, OfmlList.ToList<int>("@(1, 2, 3)"));
            Assert.Equal("@(a, b)", OfmlList.ToOfmlList(new[] { "a", "b" }));
            // Text without the leading "@(" is refused with ArgumentException; an element that is
            // not an int is refused with FormatException.
            Assert.Throws<ArgumentException>(() => OfmlList.ToList<int>("(1, 2)"));
            Assert.Throws<FormatException>(() => OfmlList.ToList<int>("@(1, x)"));
        }

        [Fact]
        public void SymbolsKeepOneLeadingAt()
        {
            var symbol = new Symbol("X");
            Assert.Equal("@X", symbol.ToString());
            Assert.Equal("X", symbol.StringValue);
            // A leading "@" is kept once, so "X" and "@X" give equal symbols.
            Assert.Equal(symbol, new Symbol("@X"));
            Assert.Throws<ArgumentNullException>(() => new Symbol(" "));
        }

        [Fact]
        public void RangesContainAndClamp()
        {
            var range = new Range<int>(0, 10);
            // Both bounds are inclusive: 10 is inside [0, 10] and 11 is not.
            Assert.True(range.ContainsValue(10));
            Assert.False(range.ContainsValue(11));
            Assert.True(new Range<int>(2, 3).IsInsideRange(range));
            // The reversed range (5, 1) is not counted as inside [0, 10].
            Assert.False(range.ContainsRange(new Range<int>(5, 1)));
            // Clamping -3 to [0, 10] gives the lower bound 0.
            Assert.Equal(0, range.PutValueIntoRange(-3));
            Assert.Equal(new[] { 1, 2, 3 }, new Range<int>(1, 3).GetSequenz().ToArray());
        }

        private class Item
        {
            public string Name { get; set; }
            /// <summary>
            /// The attribute makes CopyProperties skip Hidden, so the target keeps 0.
            /// </summary>
            [ExcludePropertyForCopy]
            public int Hidden { get; set; }
        }

        [Fact]
        public void CopyPropertiesSkipsExcludedOnes()
        {
            var target = new Item();
            CopyFrom.CopyProperties<Item>(new Item { Name = "a", Hidden = 5 }, target);
            Assert.Equal("a", target.Name);
            Assert.Equal(0, target.Hidden);
        }

        [Flags]
        private enum Sides { None = 0, [System.ComponentModel.Description("Left side")] Left = 1, Right = 2 }

        [Fact]
        public void EnumExtensionsSplitFlagsAndStep()
        {
            Assert.Equal(new[] { Sides.Left, Sides.Right }, (Sides.Left | Sides.Right).GetFlags().ToArray());
            // None has no set bits and still yields itself.
            Assert.Equal(new[] { Sides.None }, Sides.None.GetFlags().ToArray());
            Assert.Equal("Left side", Sides.Left.GetValueDescription());
            // Stepping wraps around: past the last value Right comes None, and before None comes
            // Right.
            Assert.Equal(Sides.None, Sides.Right.NextValue());
            Assert.Equal(Sides.Right, Sides.None.PreviousValue());
        }

        [Fact]
        public void RenameKeyMovesTheValueAndRefusesClashes()
        {
            var dictionary = new Dictionary<string, int> { ["a"] = 1, ["b"] = 2 };
            dictionary.RenameKey("a", "c");
            Assert.Equal(1, dictionary["c"]);
            Assert.False(dictionary.ContainsKey("a"));
            // Renaming onto an existing key throws ArgumentException; renaming a missing key
            // throws KeyNotFoundException.
            Assert.Throws<ArgumentException>(() => dictionary.RenameKey("c", "b"));
            Assert.Throws<KeyNotFoundException>(() => dictionary.RenameKey("x", "y"));
        }
    }
}
