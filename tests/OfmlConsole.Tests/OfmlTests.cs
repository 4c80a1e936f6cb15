/*
 * Tests the typed OFML call wrappers and how OfmlResult text converts into C# values. The
 * constructor clears the static scene and builds an article art at (1, 2, 3) with a child art.leg
 * and a COLOR property, so every test starts from the same scene. The OfmlScene collection stops
 * tests that share this static state from running in parallel.
 */
using System.Linq;
using BRAMETRA.Data.Ofml;
using BRAMETRA.Ofml;
using BRAMETRA.Ofml.DataTypes;
using BRAMETRA.Ofml.Packages;
using BRAMETRA.Ofml.Packages.brametra.afml;
using X3g.Plugin;
using X3g.Plugin.Articles;
using Xunit;

namespace OfmlConsole.Tests
{
    [Collection("OfmlScene")]
    public class OfmlTests
    {
        public OfmlTests()
        {
            // The scene is static, so it is cleared first to drop objects left over by other
            // tests.
            OfmlEval.Objects.Clear();
            var article = new OfmlObject("art", "::ofml::oi::OiPlElement") { Position = new GeVec3f(1, 2, 3) };
            new OfmlObject("art.leg", "::brametra::afml::Block", article) { Position = new GeVec3f(0.5f, 0, 0) };
            // Property values are stored in OFML form, so a string keeps its quotes.
            article.Properties["COLOR"] = "\"red\"";
        }

        [Fact]
        public void TypedCallsReturnTheSceneValues()
        {
            var leg = new MObjectElement(new MObject("art.leg"));
            Assert.Equal("art.leg", leg.GetName());
            Assert.Equal("art", leg.GetFather().ObjRef);
            Assert.Equal(new[] { "art.leg" }, new MObjectElement(new MObject("art")).GetChildren().Select(x => x.ObjRef));
            Assert.Equal(new OfmlType("::brametra::afml::Block"), BRAMETRA.Ofml.Packages.cobra.lang.Funcs.typeOf(new MObject("art.leg")));

            var position = new BaseElement(new MObject("art")).GetPosition();
            Assert.Equal(new GeVec3f(1, 2, 3), position);
            var matrix = new Primitive(new MObject("art"))._GetMatrix();
            // The position appears in the matrix as its translation part, at elements 12 to 14 of
            // its values.
            Assert.Equal(new double[] { 1, 2, 3 }, matrix.Values.Skip(12).Take(3));
        }

        [Fact]
        public void CallsWithArgumentsPassThemInOfmlForm()
        {
            var article = new PropertyElement(new MObject("art"));
            // Setting an existing property succeeds; a property the object does not have, SIZE, is
            // refused.
            Assert.True(article.SetPropValue(new Symbol("COLOR"), "blue"));
            Assert.Equal("blue", article.GetPropValue(new Symbol("COLOR")).As<string>());
            Assert.False(article.SetPropValue(new Symbol("SIZE"), 3));
            Assert.True(new MObjectElement(new MObject("art")).IsA(new OfmlType("::ofml::oi::OiPlElement")));
            OfmlEval.Objects["art"].Members["ArticleFeatures"] = "\"F\"";
            // The method counts as available once the object has an ArticleFeatures member.
            Assert.True(ArticleElement.GetArticleFeaturesMethod.IsAvailable(new MObject("art")));
        }

        [Fact]
        public void ResultsConvertByTheirRules()
        {
            Assert.True(new OfmlResult(null).IsVoid);
            // NULL converts to null for a single object but to an empty array for an array type.
            Assert.Null(new OfmlResult("NULL").As<MObject>());
            Assert.Empty(new OfmlResult("NULL").As<MObject[]>());
            // Text that cannot be parsed gives the type default 0 instead of throwing, and a
            // vector with too few components gives the default GeVec3f.
            Assert.Equal(0, new OfmlResult("abc").As<int>());
            Assert.Null(new OfmlResult("NULL").As<BRAMETRA.Ofml.Packages.brametra.found.PropertyState?>());
            Assert.Equal(2.5, new OfmlResult("2.5").As<double>());
            Assert.False(new OfmlResult("0").As<bool>());
            Assert.Equal(new GeVec3f(), new OfmlResult("[1, 2]").As<GeVec3f>());
            Assert.Null(new OfmlResult("[1, 2, 3]").As<GeMatrix>());
            Assert.Equal(new[] { 1, 2 }, new OfmlResult("[1, 2]").As<OfmlVector<int>>());
            Assert.Equal(new[] { "a", "b" }, new OfmlResult("@(\"a\", \"b\")").As<OfmlList<string>>());
            // List parsing respects quoted strings, so a comma inside quotes does not split an
            // element.
            Assert.Equal(new[] { "a", "b, c" }, new OfmlResult("@(\"a\", \"b, c\")").As<OfmlList<string>>());
            Assert.Equal(2, new OfmlResult("@(@(1, 2), @(3, 4))").As<OfmlList<OfmlResult>>().Count);
            // A type with no conversion rule, such as long, throws NotSupportedException.
            Assert.Throws<System.NotSupportedException>(() => new OfmlResult("1").As<long>());
            Assert.Null(new MObjectElement(new MObject("gone")).GetFather());
        }
    }
}
