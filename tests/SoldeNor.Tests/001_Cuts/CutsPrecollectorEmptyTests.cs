/*
 * Checks that CutsPrecollectorEmpty, used through ICutsPrecollector, returns the list set in its
 * Cuts property whatever it is given.
 */
using System.Collections.Generic;
using SoldeNor.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using SoldeNor.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts;
using SoldeNor.GeometryAnalyzer.Models;
using Xunit;

namespace SoldeNor.Tests.Cuts
{
    public class CutsPrecollectorEmptyTests
    {
        [Fact]
        public void CollectPossibleCuts_GivesItsPresetCuts()
        {
            var cuts = new List<CutInfo> { new CutInfo() };
            ICutsPrecollector precollector = new CutsPrecollectorEmpty { Cuts = cuts };

            // Assert.Same demands the very same list instance, not an equal copy; the first
            // argument passed is null.
            Assert.Same(cuts, precollector.CollectPossibleCuts(null, new List<FaceInfo> { new FaceInfo() }));
        }
    }
}
