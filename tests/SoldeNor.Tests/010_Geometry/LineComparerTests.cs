/*
 * Checks that LineComparer treats two Revit lines as equal, with equal hash codes, when their end
 * points match in the same order.
 */
using Autodesk.Revit.DB;
using SoldeNor.Geometry;
using Xunit;

namespace SoldeNor.Tests.Geometry
{
    public class LineComparerTests
    {
        /// <summary>
        /// Builds a line from (x1, 0, 0) to (x2, 1, 0), so lines that differ only in x stay
        /// distinct.
        /// </summary>
        private static Line Line(double x1, double x2) => Autodesk.Revit.DB.Line.CreateBound(new XYZ(x1, 0, 0), new XYZ(x2, 1, 0));

        [Fact]
        public void SameEndPoints_AreEqualAndHashAlike_OtherLinesAreNot()
        {
            var comparer = new LineComparer();

            Assert.True(comparer.Equals(Line(0, 1), Line(0, 1)));
            Assert.Equal(comparer.GetHashCode(Line(0, 1)), comparer.GetHashCode(Line(0, 1)));
            Assert.False(comparer.Equals(Line(0, 1), Line(0, 2)));
            // This is Line(0, 1) with its ends swapped, and it is not equal, so direction counts.
            Assert.False(comparer.Equals(Line(0, 1), Autodesk.Revit.DB.Line.CreateBound(new XYZ(1, 1, 0), new XYZ(0, 0, 0))));
        }
    }
}
