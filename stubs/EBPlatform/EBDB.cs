// Stand-in for the maker's CAD platform host (EBCore): the running platform as the add-in sees it,
// its project, its active 2D view and its redraw and command-line calls, which are recorded.
using System.Collections.Generic;
using GuiDB;

namespace EBCore
{
    public class EBDB
    {
        public GuiProject GProject { get; set; }
        /// <summary>The 2D drawing window in front; null when none is open.</summary>
        public View2D ActivView2D { get; set; }

        /// <summary>Arguments of every UIReDrawAll call, in order.</summary>
        public List<bool> ReDraws { get; } = new List<bool>();
        /// <summary>Every line written to the command line, in order.</summary>
        public List<string> CmdLines { get; } = new List<string>();

        public void UIReDrawAll(bool regen) { ReDraws.Add(regen); }
        public void UICmdLine(string str) { CmdLines.Add(str); }
    }

    /// <summary>A 2D drawing window of the platform, showing one view of the project.</summary>
    public class View2D
    {
        public View2D(GuiView gView) { GView = gView; }
        public GuiView GView { get; }
    }
}
