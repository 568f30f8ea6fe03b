// Stand-in for the maker's CAD platform host (GuiDB): the platform's drawing functions.
namespace GuiDB
{
    public class GuiFunction
    {
        public static GuiFunction GFunc { get; } = new GuiFunction();

        /// <summary>
        /// Ends the leader of a support label at the end of its beams nearest the label, on the
        /// beam's upper edge read at stanAng; sets LeadPt and returns it (null with no beam).
        /// </summary>
        public DbPt GetBeamEnd(TopReinStr_B str, double stanAng)
        {
            DbPt at = str.ConPts[0];
            GuiBeam nearBeam = null;
            DbPt nearEnd = null;
            double nearDist = double.MaxValue;
            foreach (GuiBeam beam in str.ReleBeams)
            {
                foreach (DbPt end in new[] { beam.StPt, beam.EndPt })
                {
                    double dist = (end.X - at.X) * (end.X - at.X) + (end.Y - at.Y) * (end.Y - at.Y);
                    if (dist < nearDist)
                    {
                        nearDist = dist;
                        nearBeam = beam;
                        nearEnd = end;
                    }
                }
            }
            if (nearBeam == null)
                return null;
            str.LeadPt = nearBeam.EdgePoint(nearEnd, stanAng, true);
            return str.LeadPt;
        }
    }
}
