/*
 * Checks that the beam-span pick filter accepts an instance of the span-marker symbol and rejects
 * an ordinary concrete beam, both when asked about the element itself and when asked about a
 * reference to it.
 */
using BeamDe_EB;
using RevitAPI_Pub;
using Xunit;

namespace BeamDe_EB.Tests
{
    public class MyBeamSpanFilterTests
    {
        [Fact]
        public void OnlySpanMarkersCanBePicked()
        {
            Document doc = new Document();
            FamilySymbol marker = new FamilySymbol { Name = "简洁显示_框架梁" };
            FamilySymbol beamType = new FamilySymbol { Name = "混凝土-矩形梁" };
            doc.Add(marker);
            doc.Add(beamType);
            Level level = Level.Create(doc, 0);
            Element span = doc.Create.NewFamilyInstance(Line.CreateBound(new XYZ(0, 0, 0), new XYZ(10, 0, 0)), marker, level, StructuralType.Beam);
            Element beam = doc.Create.NewFamilyInstance(Line.CreateBound(new XYZ(0, 5, 0), new XYZ(10, 5, 0)), beamType, level, StructuralType.Beam);

            MyBeamSpanFilter filter = new MyBeamSpanFilter(doc);

            Assert.True(filter.AllowElement(span));
            Assert.True(filter.AllowReference(new Reference(span), null));
            Assert.False(filter.AllowElement(beam));
            Assert.False(filter.AllowReference(new Reference(beam), null));
        }
    }
}
