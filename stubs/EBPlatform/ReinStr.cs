// Stand-in for the maker's CAD platform host (GuiDB): the beam reinforcement labels of a beam
// drawing, each linked to the beam or beams it annotates.
using System.Collections.Generic;

namespace GuiDB
{
    /// <summary>Focus label (集中标注) of a beam: Bl0-Bl5 and Dou0-Dou3 are its layout settings.</summary>
    public class FocusReinStr_B : DbElement
    {
        public List<GuiBeam> ReleBeams { get; } = new List<GuiBeam>();
        public bool Bl0 { get; set; }
        public bool Bl1 { get; set; }
        public bool Bl2 { get; set; }
        public bool Bl3 { get; set; }
        public bool Bl4 { get; set; }
        public bool Bl5 { get; set; }
        public double Dou0 { get; set; }
        public double Dou1 { get; set; }
        public double Dou2 { get; set; }
        public double Dou3 { get; set; }
    }

    /// <summary>Bottom bar label of a span, below its beam; ShowLead draws a leader to LeadPt.</summary>
    public class BotReinStr_B : DbElement
    {
        public GuiBeam ReleBeam { get; set; }
        public HorAlignType TextAlign { get; set; }
        public bool ShowLead { get; set; }
        public DbPt LeadPt { get; set; }
    }

    /// <summary>
    /// Top bar label, above its beams: at mid span, or at a support (the spans on both sides of
    /// it). ShowLead draws a leader to LeadPt.
    /// </summary>
    public class TopReinStr_B : DbElement
    {
        public List<GuiBeam> ReleBeams { get; } = new List<GuiBeam>();
        public bool ShowLead { get; set; }
        public DbPt LeadPt { get; set; }
    }

    /// <summary>Web bar label of a span; DoubleParams are its left length, right length and height.</summary>
    public class SubReinStr_B : DbElement
    {
        public GuiBeam ReleBeam { get; set; }
        public List<DbDoubleParam> DoubleParams { get; } = new List<DbDoubleParam>
        {
            new DbDoubleParam(), new DbDoubleParam(), new DbDoubleParam(),
        };
    }

    /// <summary>Added stirrups on a beam; Dou2-Dou5 are the extents X1, Y1, X2, Y2.</summary>
    public class AddReinStr_B : DbElement
    {
        public GuiBeam ReleBeam { get; set; }
        public double Dou2 { get; set; }
        public double Dou3 { get; set; }
        public double Dou4 { get; set; }
        public double Dou5 { get; set; }
    }
}
