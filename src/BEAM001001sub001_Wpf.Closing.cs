/*
 * Checks the reinforcement text typed into this window's tables when the user tries to close it,
 * and keeps the window open while any entry fails. The closing handler uses the ifSec field to
 * pick a group of row lists from userTable. It walks each row and each of the thirteen beam-width
 * columns from 150 to 700, handing every filled cell to a BeamSingleText4 whose AnalyText call
 * sets ifOk and Area. Cells holding the no-reinforcement marker "!!!!!" are skipped, and in the
 * third mode empty or null cells are skipped as well. Every failure appends a line to one growing
 * report string; if that string is non-null at the end, closing is cancelled and the report is
 * shown.
 */
using System.Windows;
using System.Windows.Controls;
using MyClass;
using System.Windows.Forms;
namespace BeamDe_EB
{
    /// <summary>
    /// Interaction logic for BEAM001001sub001_Wpf.xaml
    /// </summary>
    public partial class BEAM001001sub001_Wpf : System.Windows.Window
    {
        /// <summary>
        /// Runs when the window is asked to close. Setting e.Cancel to true is the only way this
        /// handler keeps the window open; if it is left untouched, the close goes ahead. An ifSec
        /// value other than 0, 1 or 2 matches no branch, so nothing is checked and the window
        /// closes. Each branch follows the same plan: build a report in a local string that starts
        /// as null, then cancel and show the report only if something was appended. Every later
        /// attempt to close runs all the checks again from scratch.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Mode 0 checks six lists: three upper-bar lists, beamUpStr1 to beamUpStr3, and three
            // lower-bar lists, beamDownStr1 to beamDownStr3. Each list has its own message prefix,
            // whose avoidance wording (neither side, one side, both sides) goes with the list's
            // number suffix, so the user can tell which table a message refers to.
            if (ifSec == 0)
            {
                // The report starts as null and stays null until the first problem is found. C#
                // string concatenation treats a null operand as empty, so the first append yields
                // just the new message with no leading text. The null test at the end of the
                // branch therefore tells whether anything failed. Example: one bad cell leaves
                // theText equal to that single line ending in CRLF.
                string theText = null;
                // Prefix for every message from the first upper list. In English it reads roughly
                // "upper beam bars, no avoidance on either side, reinforcement:". The row index
                // follows it directly, so a message starts with this text and then, for example,
                // "3".
                string warning = "梁上部钢筋,两侧均不考虑避让，配筋：";
                // foreach gives no index, so i counts the rows of the current list by hand. It is
                // used twice: as the row number printed in messages and as the input to the
                // required area.
                int i = 0;
                // Each item is one table row. Its BeamW_ fields hold the text typed for each beam
                // width, matching the "梁宽" (beam width) label in the messages. The handler only
                // reads these rows and never changes them.
                foreach (var item in userTable.beamUpStr1)
                {
                    // Required area for upper-bar rows is one hundred per row position, offset by
                    // one: (i - 1) * 100. Row 0 gives -100, row 1 gives 0, row 4 gives 300. The
                    // product is computed in int and then cast to double, so it is exact. For row
                    // 0 the shortage test can only fire if Area is below -100.
                    double needArea = (double)((i - 1) * 100);
                    // One parser object per row, reused for all thirteen widths. Each width block
                    // overwrites theText and calls AnalyText again before ifOk and Area are read,
                    // so the two results always come from the current cell's text.
                    BeamSingleText4 beamSingleText = new BeamSingleText4();

                    // The 150 column. theText is loaded with the cell before the marker test, so
                    // the test, the parse and any echoed message all work on the same string.
                    beamSingleText.theText = item.BeamW_150;
                    // The five-exclamation marker means "no reinforcement here", as the final
                    // message tells the user, and such cells skip both checks. In this mode only
                    // the exact marker is skipped. An empty or null cell is still handed to
                    // AnalyText and is judged by whatever ifOk and Area that call leaves.
                    if (beamSingleText.theText != "!!!!!")
                    {
                        // AnalyText must run before ifOk and Area are read, because they describe
                        // the last text analysed. Both checks sit inside this block, so a skipped
                        // cell never reports values left over from an earlier column.
                        beamSingleText.AnalyText();
                        // Any ifOk other than 1 counts as unparseable. The message echoes theText
                        // as it stands after AnalyText, so the user sees what was entered for this
                        // row and width. Example for row 2: prefix, "2", two spaces, "梁宽：150
                        // 您填写的是：", the cell text, then CRLF.
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：150  您填写的是：" + beamSingleText.theText + "\r\n";
                        // This test is separate from the parse check, so one cell can add both
                        // messages. At row 3 needArea is 200: an Area of 150 appends the "area
                        // insufficient" line, while 200 passes because the test is strictly
                        // less-than.
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：150  您填写的数据配筋面积不足\r\n";
                    }

                    // The 180 column reuses the same parser object. Assigning theText here
                    // replaces the 150 text, so the marker test and AnalyText below see only this
                    // cell.
                    beamSingleText.theText = item.BeamW_180;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        // A parse failure here and one in the 150 column of the same row produce
                        // two separate lines. They differ only in the width text, so the user can
                        // locate each bad cell.
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：180  您填写的是：" + beamSingleText.theText + "\r\n";
                        // The threshold is shared by every column in a row: needArea depends on
                        // the row position, not on the width. At row 1 it is 0, so only a negative
                        // Area is reported.
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：180  您填写的数据配筋面积不足\r\n";
                    }

                    // The 200 column. The marker comparison is exact string equality, so a cell
                    // holding the marker plus a trailing space is not treated as empty and goes to
                    // the parser.
                    beamSingleText.theText = item.BeamW_200;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        // Every message ends in CRLF, so the final report lists one problem per
                        // line. At row 5 this line starts with the prefix, then "5", then "
                        // 梁宽：200".
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：200  您填写的是：" + beamSingleText.theText + "\r\n";
                        // Row 6 example: needArea is (6 - 1) * 100 = 500, so an Area of 499.9 in
                        // this column appends the shortage line and 500 does not.
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：200  您填写的数据配筋面积不足\r\n";
                    }

                    // The 250 column, with the same two checks. The blocks run in fixed width
                    // order, so a row's messages appear in the report in ascending width.
                    beamSingleText.theText = item.BeamW_250;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        // Runs only for a cell that is not the marker. Whatever AnalyText sets in
                        // ifOk and Area for the 200 column is replaced by this call before it is
                        // read again.
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：250  您填写的是：" + beamSingleText.theText + "\r\n";
                        // At row 0 the threshold is -100, so this line is added only if AnalyText
                        // yields an Area below -100. In practice the first row is checked for
                        // parse errors only.
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：250  您填写的数据配筋面积不足\r\n";
                    }

                    // The 300 column. Apart from the width text in the messages, nothing in this
                    // block differs from the other twelve.
                    beamSingleText.theText = item.BeamW_300;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：300  您填写的是：" + beamSingleText.theText + "\r\n";
                        // Row 10 example: needArea is 900, so every non-marker cell in that row
                        // needs an Area of at least 900, whatever its width.
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：300  您填写的数据配筋面积不足\r\n";
                    }

                    // The 350 column. Because the assignment comes before the marker test, theText
                    // holds "!!!!!" after a skipped cell until the next column overwrites it.
                    // Nothing reads it in that state.
                    beamSingleText.theText = item.BeamW_350;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        // Unparseable text is reported even when the area test below passes. The
                        // two conditions are evaluated one after the other, not as alternatives.
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：350  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：350  您填写的数据配筋面积不足\r\n";
                    }

                    // The 400 column, same flow: load the text, skip the marker, analyse, then
                    // report a bad parse and a low area independently.
                    beamSingleText.theText = item.BeamW_400;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：400  您填写的是：" + beamSingleText.theText + "\r\n";
                        // Row 2 example: needArea is 100, so an Area of 99 appends the shortage
                        // line.
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：400  您填写的数据配筋面积不足\r\n";
                    }

                    // The 450 column.
                    beamSingleText.theText = item.BeamW_450;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：450  您填写的是：" + beamSingleText.theText + "\r\n";
                        // The comparison is on doubles, so a fractional Area such as 299.5 at row
                        // 4 (needArea 300) is still reported as short.
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：450  您填写的数据配筋面积不足\r\n";
                    }

                    // The 500 column.
                    beamSingleText.theText = item.BeamW_500;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        // Called once per non-marker cell, so a row with all thirteen cells filled
                        // calls AnalyText thirteen times on the same parser object.
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：500  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：500  您填写的数据配筋面积不足\r\n";
                    }

                    // The 550 column.
                    beamSingleText.theText = item.BeamW_550;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：550  您填写的是：" + beamSingleText.theText + "\r\n";
                        // Row 8 example: needArea is 700, so an Area of 650 appends the shortage
                        // line for width 550.
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：550  您填写的数据配筋面积不足\r\n";
                    }

                    // The 600 column.
                    beamSingleText.theText = item.BeamW_600;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        // The echoed value is read after AnalyText, so the report shows theText as
                        // AnalyText left it for this cell.
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：600  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：600  您填写的数据配筋面积不足\r\n";
                    }

                    // The 650 column.
                    beamSingleText.theText = item.BeamW_650;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：650  您填写的是：" + beamSingleText.theText + "\r\n";
                        // Row 1 example: needArea is 0, so any Area from 0 upward passes; only a
                        // negative result is reported.
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：650  您填写的数据配筋面积不足\r\n";
                    }

                    // The 700 column, the last width checked for each row in this list.
                    beamSingleText.theText = item.BeamW_700;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：700  您填写的是：" + beamSingleText.theText + "\r\n";
                        // Last check for the row; control then falls to the row counter below and
                        // on to the next item.
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：700  您填写的数据配筋面积不足\r\n";
                    }
                    // Moves the row number on after all thirteen columns. Without it every row
                    // would be checked as row 0 with a threshold of -100, and every message would
                    // name row 0.
                    i++;
                }
                // Second upper list. The prefix changes to "one side needs avoidance", so later
                // messages name this list. Lines already in theText keep their own prefix.
                warning = "梁上部钢筋,一侧需要考虑避让，配筋：";
                // This reset is needed because i still holds the row count of beamUpStr1. If that
                // list had 8 rows and the reset were dropped, the first row here would be numbered
                // 8 and would need (8 - 1) * 100 = 700.
                i = 0;
                // Rows of the one-side upper list, checked with the same thirteen columns and
                // rules as beamUpStr1.
                foreach (var item in userTable.beamUpStr2)
                {
                    // Same upper-bar rule, (i - 1) * 100: row 2 needs 100 and row 9 needs 800.
                    double needArea = (double)((i - 1) * 100);
                    // A new parser for this row; it lives only for this iteration of the loop.
                    BeamSingleText4 beamSingleText = new BeamSingleText4();

                    // The 150 column of the one-side list. The order of steps is the same as in
                    // the first list: assign, test the marker, analyse, then the two checks.
                    beamSingleText.theText = item.BeamW_150;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        // Must come after the assignment above; reading ifOk or Area before this
                        // call would give the previous cell's results.
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：150  您填写的是：" + beamSingleText.theText + "\r\n";
                        // Row 3 example: needArea is 200, so an Area of 180 here appends a
                        // shortage line whose prefix names the one-side list.
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：150  您填写的数据配筋面积不足\r\n";
                    }

                    // The 180 column.
                    beamSingleText.theText = item.BeamW_180;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：180  您填写的是：" + beamSingleText.theText + "\r\n";
                        // At row 0 the threshold is -100, so the first row of this list, too, is
                        // effectively checked for parse errors only.
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：180  您填写的数据配筋面积不足\r\n";
                    }

                    // The 200 column.
                    beamSingleText.theText = item.BeamW_200;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        // A cell that cannot be parsed is echoed back with its row, width and this
                        // list's prefix, so the user can find it in the one-side table.
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：200  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：200  您填写的数据配筋面积不足\r\n";
                    }

                    // The 250 column.
                    beamSingleText.theText = item.BeamW_250;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：250  您填写的是：" + beamSingleText.theText + "\r\n";
                        // Row 5 example: needArea is 400, so an Area of 400 passes and 399 fails.
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：250  您填写的数据配筋面积不足\r\n";
                    }

                    // The 300 column.
                    beamSingleText.theText = item.BeamW_300;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：300  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：300  您填写的数据配筋面积不足\r\n";
                    }

                    // The 350 column.
                    beamSingleText.theText = item.BeamW_350;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：350  您填写的是：" + beamSingleText.theText + "\r\n";
                        // Row 7 example: needArea is 600.
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：350  您填写的数据配筋面积不足\r\n";
                    }

                    // The 400 column.
                    beamSingleText.theText = item.BeamW_400;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        // Each call works on the text just assigned; earlier results stored on the
                        // parser are not combined with this one.
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：400  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：400  您填写的数据配筋面积不足\r\n";
                    }

                    // The 450 column.
                    beamSingleText.theText = item.BeamW_450;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：450  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：450  您填写的数据配筋面积不足\r\n";
                    }

                    // The 500 column.
                    beamSingleText.theText = item.BeamW_500;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：500  您填写的是：" + beamSingleText.theText + "\r\n";
                        // Row 11 example: needArea is (11 - 1) * 100 = 1000.
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：500  您填写的数据配筋面积不足\r\n";
                    }

                    // The 550 column.
                    beamSingleText.theText = item.BeamW_550;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：550  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：550  您填写的数据配筋面积不足\r\n";
                    }

                    // The 600 column.
                    beamSingleText.theText = item.BeamW_600;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        // ifOk is compared with 1 only, so any other value, whether 0, negative or
                        // larger, is treated as a failure to parse.
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：600  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：600  您填写的数据配筋面积不足\r\n";
                    }

                    // The 650 column.
                    beamSingleText.theText = item.BeamW_650;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：650  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：650  您填写的数据配筋面积不足\r\n";
                    }

                    // The 700 column, the last width for this list's rows.
                    beamSingleText.theText = item.BeamW_700;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：700  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：700  您填写的数据配筋面积不足\r\n";
                    }
                    // Row counter for the one-side list; its final value is the row count, and the
                    // reset before the next list clears it.
                    i++;
                }
                // Third upper list; the prefix now says "both sides need avoidance".
                warning = "梁上部钢筋,两侧均需考虑避让，配筋：";
                // Clears the row count left by beamUpStr2 so that row numbering and thresholds
                // restart at row 0 for this list.
                i = 0;
                // Rows of the both-sides upper list.
                foreach (var item in userTable.beamUpStr3)
                {
                    // Upper-bar threshold again: row 0 needs -100, row 1 needs 0, row 6 needs 500.
                    double needArea = (double)((i - 1) * 100);
                    // A new parser per row, reused across the thirteen columns below.
                    BeamSingleText4 beamSingleText = new BeamSingleText4();

                    // The 150 column of the both-sides list.
                    beamSingleText.theText = item.BeamW_150;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        // Analyses the text just assigned; ifOk and Area are read only after this
                        // call.
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：150  您填写的是：" + beamSingleText.theText + "\r\n";
                        // Row 4 example: needArea is 300, so an Area of 250 appends a shortage
                        // line tagged with the both-sides prefix.
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：150  您填写的数据配筋面积不足\r\n";
                    }

                    // The 180 column.
                    beamSingleText.theText = item.BeamW_180;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：180  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：180  您填写的数据配筋面积不足\r\n";
                    }

                    // The 200 column.
                    beamSingleText.theText = item.BeamW_200;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        // The message carries "200" as literal text; the width is written into
                        // each block's strings rather than derived from the field name.
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：200  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：200  您填写的数据配筋面积不足\r\n";
                    }

                    // The 250 column.
                    beamSingleText.theText = item.BeamW_250;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：250  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：250  您填写的数据配筋面积不足\r\n";
                    }

                    // The 300 column.
                    beamSingleText.theText = item.BeamW_300;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：300  您填写的是：" + beamSingleText.theText + "\r\n";
                        // Row 2 example: needArea is 100.
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：300  您填写的数据配筋面积不足\r\n";
                    }

                    // The 350 column.
                    beamSingleText.theText = item.BeamW_350;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：350  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：350  您填写的数据配筋面积不足\r\n";
                    }

                    // The 400 column.
                    beamSingleText.theText = item.BeamW_400;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：400  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：400  您填写的数据配筋面积不足\r\n";
                    }

                    // The 450 column.
                    beamSingleText.theText = item.BeamW_450;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：450  您填写的是：" + beamSingleText.theText + "\r\n";
                        // Row 9 example: needArea is 800, so an Area of 799.99 is reported.
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：450  您填写的数据配筋面积不足\r\n";
                    }

                    // The 500 column.
                    beamSingleText.theText = item.BeamW_500;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：500  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：500  您填写的数据配筋面积不足\r\n";
                    }

                    // The 550 column.
                    beamSingleText.theText = item.BeamW_550;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：550  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：550  您填写的数据配筋面积不足\r\n";
                    }

                    // The 600 column.
                    beamSingleText.theText = item.BeamW_600;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：600  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：600  您填写的数据配筋面积不足\r\n";
                    }

                    // The 650 column.
                    beamSingleText.theText = item.BeamW_650;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：650  您填写的是：" + beamSingleText.theText + "\r\n";
                        // A cell that fails both checks adds two lines in a row, the parse line
                        // first and the area line second.
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：650  您填写的数据配筋面积不足\r\n";
                    }

                    // The 700 column.
                    beamSingleText.theText = item.BeamW_700;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：700  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：700  您填写的数据配筋面积不足\r\n";
                    }
                    // Row counter for the both-sides upper list.
                    i++;
                }
                // First lower-bar list; the prefix changes to "lower beam bars, no avoidance on
                // either side".
                warning = "梁下部钢筋,两侧均不考虑避让，配筋：";
                // Resets the row number before the lower-bar lists, which use a different
                // threshold formula.
                i = 0;
                // Rows of the first lower-bar list.
                foreach (var item in userTable.beamDownStr1)
                {
                    // Lower-bar rows use i * 100 with no offset, so each row needs 100 more than
                    // an upper row at the same index. Row 0 needs 0, row 1 needs 100, row 4 needs
                    // 400.
                    double needArea = (double)(i * 100);
                    // A new parser for this lower-bar row.
                    BeamSingleText4 beamSingleText = new BeamSingleText4();

                    // The 150 column of the lower list; the marker and parse rules are the same as
                    // for the upper lists.
                    beamSingleText.theText = item.BeamW_150;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：150  您填写的是：" + beamSingleText.theText + "\r\n";
                        // Row 0 example: needArea is 0, so a zero Area passes and only a negative
                        // one is reported. Row 2 needs 200.
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：150  您填写的数据配筋面积不足\r\n";
                    }

                    // The 180 column.
                    beamSingleText.theText = item.BeamW_180;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：180  您填写的是：" + beamSingleText.theText + "\r\n";
                        // Row 3 example: needArea is 300 here, against 200 for the same row of an
                        // upper list.
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：180  您填写的数据配筋面积不足\r\n";
                    }

                    // The 200 column.
                    beamSingleText.theText = item.BeamW_200;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：200  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：200  您填写的数据配筋面积不足\r\n";
                    }

                    // The 250 column.
                    beamSingleText.theText = item.BeamW_250;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：250  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：250  您填写的数据配筋面积不足\r\n";
                    }

                    // The 300 column.
                    beamSingleText.theText = item.BeamW_300;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：300  您填写的是：" + beamSingleText.theText + "\r\n";
                        // Row 6 example: needArea is 600.
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：300  您填写的数据配筋面积不足\r\n";
                    }

                    // The 350 column.
                    beamSingleText.theText = item.BeamW_350;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：350  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：350  您填写的数据配筋面积不足\r\n";
                    }

                    // The 400 column.
                    beamSingleText.theText = item.BeamW_400;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：400  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：400  您填写的数据配筋面积不足\r\n";
                    }

                    // The 450 column.
                    beamSingleText.theText = item.BeamW_450;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：450  您填写的是：" + beamSingleText.theText + "\r\n";
                        // Row 1 example: needArea is 100, so an Area of 99 appends the shortage
                        // line.
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：450  您填写的数据配筋面积不足\r\n";
                    }

                    // The 500 column.
                    beamSingleText.theText = item.BeamW_500;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：500  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：500  您填写的数据配筋面积不足\r\n";
                    }

                    // The 550 column.
                    beamSingleText.theText = item.BeamW_550;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：550  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：550  您填写的数据配筋面积不足\r\n";
                    }

                    // The 600 column.
                    beamSingleText.theText = item.BeamW_600;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：600  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：600  您填写的数据配筋面积不足\r\n";
                    }

                    // The 650 column.
                    beamSingleText.theText = item.BeamW_650;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：650  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：650  您填写的数据配筋面积不足\r\n";
                    }

                    // The 700 column.
                    beamSingleText.theText = item.BeamW_700;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：700  您填写的是：" + beamSingleText.theText + "\r\n";
                        // Row 8 example: needArea is 800.
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：700  您填写的数据配筋面积不足\r\n";
                    }
                    // Row counter for the first lower list.
                    i++;
                }
                // Second lower list; the prefix says "lower beam bars, one side needs avoidance".
                warning = "梁下部钢筋,一侧需要考虑避让，配筋：";
                // Resets the row number so this list's thresholds start at 0 again.
                i = 0;
                // Rows of the one-side lower list.
                foreach (var item in userTable.beamDownStr2)
                {
                    // i * 100 again; the extra parentheses around i do not change the value. Row 5
                    // needs 500.
                    double needArea = (double)((i) * 100);
                    // A new parser per row.
                    BeamSingleText4 beamSingleText = new BeamSingleText4();

                    // The 150 column.
                    beamSingleText.theText = item.BeamW_150;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：150  您填写的是：" + beamSingleText.theText + "\r\n";
                        // Row 2 example: needArea is 200, so an Area of 150 fails.
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：150  您填写的数据配筋面积不足\r\n";
                    }

                    // The 180 column.
                    beamSingleText.theText = item.BeamW_180;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：180  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：180  您填写的数据配筋面积不足\r\n";
                    }

                    // The 200 column.
                    beamSingleText.theText = item.BeamW_200;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：200  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：200  您填写的数据配筋面积不足\r\n";
                    }

                    // The 250 column.
                    beamSingleText.theText = item.BeamW_250;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：250  您填写的是：" + beamSingleText.theText + "\r\n";
                        // Row 4 example: needArea is 400.
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：250  您填写的数据配筋面积不足\r\n";
                    }

                    // The 300 column.
                    beamSingleText.theText = item.BeamW_300;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：300  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：300  您填写的数据配筋面积不足\r\n";
                    }

                    // The 350 column.
                    beamSingleText.theText = item.BeamW_350;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：350  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：350  您填写的数据配筋面积不足\r\n";
                    }

                    // The 400 column.
                    beamSingleText.theText = item.BeamW_400;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：400  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：400  您填写的数据配筋面积不足\r\n";
                    }

                    // The 450 column.
                    beamSingleText.theText = item.BeamW_450;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：450  您填写的是：" + beamSingleText.theText + "\r\n";
                        // Row 7 example: needArea is 700.
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：450  您填写的数据配筋面积不足\r\n";
                    }

                    // The 500 column.
                    beamSingleText.theText = item.BeamW_500;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：500  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：500  您填写的数据配筋面积不足\r\n";
                    }

                    // The 550 column.
                    beamSingleText.theText = item.BeamW_550;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：550  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：550  您填写的数据配筋面积不足\r\n";
                    }

                    // The 600 column.
                    beamSingleText.theText = item.BeamW_600;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：600  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：600  您填写的数据配筋面积不足\r\n";
                    }

                    // The 650 column.
                    beamSingleText.theText = item.BeamW_650;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：650  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：650  您填写的数据配筋面积不足\r\n";
                    }

                    // The 700 column.
                    beamSingleText.theText = item.BeamW_700;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：700  您填写的是：" + beamSingleText.theText + "\r\n";
                        // Row 10 example: needArea is 1000.
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：700  您填写的数据配筋面积不足\r\n";
                    }
                    // Row counter for the one-side lower list.
                    i++;
                }
                // Third lower list; the prefix says "lower beam bars, both sides need avoidance".
                warning = "梁下部钢筋,两侧均需考虑避让，配筋：";
                // Resets the row number for the last list of mode 0.
                i = 0;
                // Rows of the both-sides lower list.
                foreach (var item in userTable.beamDownStr3)
                {
                    // Same lower-bar formula: row 0 needs 0 and row 3 needs 300.
                    double needArea = (double)((i) * 100);
                    // A new parser per row.
                    BeamSingleText4 beamSingleText = new BeamSingleText4();

                    // The 150 column.
                    beamSingleText.theText = item.BeamW_150;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：150  您填写的是：" + beamSingleText.theText + "\r\n";
                        // Row 1 example: needArea is 100.
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：150  您填写的数据配筋面积不足\r\n";
                    }

                    // The 180 column.
                    beamSingleText.theText = item.BeamW_180;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：180  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：180  您填写的数据配筋面积不足\r\n";
                    }

                    // The 200 column.
                    beamSingleText.theText = item.BeamW_200;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：200  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：200  您填写的数据配筋面积不足\r\n";
                    }

                    // The 250 column.
                    beamSingleText.theText = item.BeamW_250;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：250  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：250  您填写的数据配筋面积不足\r\n";
                    }

                    // The 300 column.
                    beamSingleText.theText = item.BeamW_300;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：300  您填写的是：" + beamSingleText.theText + "\r\n";
                        // Row 5 example: needArea is 500, so an Area of exactly 500 passes.
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：300  您填写的数据配筋面积不足\r\n";
                    }

                    // The 350 column.
                    beamSingleText.theText = item.BeamW_350;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：350  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：350  您填写的数据配筋面积不足\r\n";
                    }

                    // The 400 column.
                    beamSingleText.theText = item.BeamW_400;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：400  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：400  您填写的数据配筋面积不足\r\n";
                    }

                    // The 450 column.
                    beamSingleText.theText = item.BeamW_450;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：450  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：450  您填写的数据配筋面积不足\r\n";
                    }

                    // The 500 column.
                    beamSingleText.theText = item.BeamW_500;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：500  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：500  您填写的数据配筋面积不足\r\n";
                    }

                    // The 550 column.
                    beamSingleText.theText = item.BeamW_550;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：550  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：550  您填写的数据配筋面积不足\r\n";
                    }

                    // The 600 column.
                    beamSingleText.theText = item.BeamW_600;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：600  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：600  您填写的数据配筋面积不足\r\n";
                    }

                    // The 650 column.
                    beamSingleText.theText = item.BeamW_650;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：650  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：650  您填写的数据配筋面积不足\r\n";
                    }

                    // The 700 column.
                    beamSingleText.theText = item.BeamW_700;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：700  您填写的是：" + beamSingleText.theText + "\r\n";
                        // Row 9 example: needArea is 900.
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：700  您填写的数据配筋面积不足\r\n";
                    }
                    // Last row counter of mode 0; after this loop all six lists have been walked.
                    i++;
                }

                // theText is non-null only if at least one message was appended in any of the six
                // lists. An empty list adds nothing, so a table with no rows never blocks closing.
                if (theText != null)
                {
                    // Cancels the close so the user can correct the table. The window stays open
                    // after the message box is dismissed.
                    e.Cancel = true;
                    // Shows the whole report in one box. The header says parse failures or
                    // reinforcement not meeting requirements were found. The footer asks the user
                    // to fill the table by the flat-method rules, keep the areas sufficient, write
                    // the steel grade as "d" and enter "!!!!!" for no reinforcement. Show blocks
                    // until the box is dismissed.
                    System.Windows.MessageBox.Show("数据检查存在无法解析或配筋不满要求的字符：\r\n\r\n" + theText + "\r\n请按平法规则填写倾向表,并确保配筋面积满足要求\r\n钢筋等级用“d”表示，不配筋填“!!!!!”");
                }
            }
            else if (ifSec == 1)
            {
                // Mode 1 has its own report string, which also starts as null so that the final
                // test works the same way as in mode 0.
                string theText = null;
                // Mode 1 prefixes carry no avoidance wording, only "upper beam bars,
                // reinforcement:" and then "lower beam bars, reinforcement:".
                string warning = "梁上部钢筋，配筋：";
                // Declared without a value because each for loop below sets i to 0 itself, so no
                // separate reset is needed between the two lists.
                int i;
                // An indexed loop over secbeamUpStr1. It visits the same rows in the same order as
                // a foreach would, and i is the list index directly.
                for (i = 0; i < userTable.secbeamUpStr1.Count; i++)
                {
                    // Upper-bar rule as in mode 0: row 0 needs -100, row 2 needs 100.
                    double needArea = (double)((i - 1) * 100);
                    // Reads the row at index i; i is always below Count here, so the index stays
                    // within range.
                    var item = userTable.secbeamUpStr1[i];
                    // A new parser for this row, reused for the thirteen widths.
                    BeamSingleText4 beamSingleText = new BeamSingleText4();

                    // The 150 column. Only the exact marker is skipped, as in mode 0.
                    beamSingleText.theText = item.BeamW_150;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        // Analyses the current cell before either result is read.
                        beamSingleText.AnalyText();
                        // The message is split over three lines but builds the same text as in
                        // mode 0: prefix, index, width label, the echoed cell and CRLF.
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning
                                + i.ToString()
                                + "  梁宽：150  您填写的是：" + beamSingleText.theText + "\r\n";
                        // Row 3 example: needArea is 200.
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning
                                + i.ToString()
                                + "  梁宽：150  您填写的数据配筋面积不足\r\n";
                    }

                    // The 180 column.
                    beamSingleText.theText = item.BeamW_180;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning
                                + i.ToString()
                                + "  梁宽：180  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning
                                + i.ToString()
                                + "  梁宽：180  您填写的数据配筋面积不足\r\n";
                    }

                    // The 200 column.
                    beamSingleText.theText = item.BeamW_200;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning
                                + i.ToString()
                                + "  梁宽：200  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning
                                + i.ToString()
                                + "  梁宽：200  您填写的数据配筋面积不足\r\n";
                    }

                    // The 250 column.
                    beamSingleText.theText = item.BeamW_250;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning
                                + i.ToString()
                                + "  梁宽：250  您填写的是：" + beamSingleText.theText + "\r\n";
                        // Row 5 example: needArea is 400.
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning
                                + i.ToString()
                                + "  梁宽：250  您填写的数据配筋面积不足\r\n";
                    }

                    // The 300 column.
                    beamSingleText.theText = item.BeamW_300;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning
                                + i.ToString()
                                + "  梁宽：300  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning
                                + i.ToString()
                                + "  梁宽：300  您填写的数据配筋面积不足\r\n";
                    }

                    // The 350 column.
                    beamSingleText.theText = item.BeamW_350;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning
                                + i.ToString()
                                + "  梁宽：350  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning
                                + i.ToString()
                                + "  梁宽：350  您填写的数据配筋面积不足\r\n";
                    }

                    // The 400 column.
                    beamSingleText.theText = item.BeamW_400;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning
                                + i.ToString()
                                + "  梁宽：400  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning
                                + i.ToString()
                                + "  梁宽：400  您填写的数据配筋面积不足\r\n";
                    }

                    // The 450 column.
                    beamSingleText.theText = item.BeamW_450;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning
                                + i.ToString()
                                + "  梁宽：450  您填写的是：" + beamSingleText.theText + "\r\n";
                        // Row 1 example: needArea is 0, so only a negative Area fails.
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning
                                + i.ToString()
                                + "  梁宽：450  您填写的数据配筋面积不足\r\n";
                    }

                    // The 500 column.
                    beamSingleText.theText = item.BeamW_500;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning
                                + i.ToString()
                                + "  梁宽：500  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning
                                + i.ToString()
                                + "  梁宽：500  您填写的数据配筋面积不足\r\n";
                    }

                    // The 550 column.
                    beamSingleText.theText = item.BeamW_550;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning
                                + i.ToString()
                                + "  梁宽：550  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning
                                + i.ToString()
                                + "  梁宽：550  您填写的数据配筋面积不足\r\n";
                    }

                    // The 600 column.
                    beamSingleText.theText = item.BeamW_600;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning
                                + i.ToString()
                                + "  梁宽：600  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning
                                + i.ToString()
                                + "  梁宽：600  您填写的数据配筋面积不足\r\n";
                    }

                    // The 650 column.
                    beamSingleText.theText = item.BeamW_650;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning
                                + i.ToString()
                                + "  梁宽：650  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning
                                + i.ToString()
                                + "  梁宽：650  您填写的数据配筋面积不足\r\n";
                    }

                    // The 700 column. There is no i++ at the end of this loop because the for
                    // statement advances i.
                    beamSingleText.theText = item.BeamW_700;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning
                                + i.ToString()
                                + "  梁宽：700  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning
                                + i.ToString()
                                + "  梁宽：700  您填写的数据配筋面积不足\r\n";
                    }
                }

                // Switches the prefix to the lower-bar wording for secbeamDownStr1; earlier lines
                // keep the upper prefix.
                warning = "梁下部钢筋，配筋：";
                // Reassigning i to 0 here restarts numbering from the first row of the lower list,
                // whatever the upper list's length.
                for (i = 0; i < userTable.secbeamDownStr1.Count; i++)
                {
                    // Lower-bar rule: row 0 needs 0 and row 4 needs 400.
                    double needArea = (double)((i) * 100);
                    // Reads the current lower row by index.
                    var item = userTable.secbeamDownStr1[i];
                    // A new parser per lower row.
                    BeamSingleText4 beamSingleText = new BeamSingleText4();

                    // The 150 column of the lower list.
                    beamSingleText.theText = item.BeamW_150;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning
                                + i.ToString()
                                + "  梁宽：150  您填写的是：" + beamSingleText.theText + "\r\n";
                        // Row 2 example: needArea is 200.
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning
                                + i.ToString()
                                + "  梁宽：150  您填写的数据配筋面积不足\r\n";
                    }

                    // The 180 column.
                    beamSingleText.theText = item.BeamW_180;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning
                                + i.ToString()
                                + "  梁宽：180  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning
                                + i.ToString()
                                + "  梁宽：180  您填写的数据配筋面积不足\r\n";
                    }

                    // The 200 column.
                    beamSingleText.theText = item.BeamW_200;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning
                                + i.ToString()
                                + "  梁宽：200  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning
                                + i.ToString()
                                + "  梁宽：200  您填写的数据配筋面积不足\r\n";
                    }

                    // The 250 column.
                    beamSingleText.theText = item.BeamW_250;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning
                                + i.ToString()
                                + "  梁宽：250  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning
                                + i.ToString()
                                + "  梁宽：250  您填写的数据配筋面积不足\r\n";
                    }

                    // The 300 column.
                    beamSingleText.theText = item.BeamW_300;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning
                                + i.ToString()
                                + "  梁宽：300  您填写的是：" + beamSingleText.theText + "\r\n";
                        // Row 6 example: needArea is 600.
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning
                                + i.ToString()
                                + "  梁宽：300  您填写的数据配筋面积不足\r\n";
                    }

                    // The 350 column.
                    beamSingleText.theText = item.BeamW_350;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning
                                + i.ToString()
                                + "  梁宽：350  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning
                                + i.ToString()
                                + "  梁宽：350  您填写的数据配筋面积不足\r\n";
                    }

                    // The 400 column.
                    beamSingleText.theText = item.BeamW_400;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning
                                + i.ToString()
                                + "  梁宽：400  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning
                                + i.ToString()
                                + "  梁宽：400  您填写的数据配筋面积不足\r\n";
                    }

                    // The 450 column.
                    beamSingleText.theText = item.BeamW_450;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning
                                + i.ToString()
                                + "  梁宽：450  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning
                                + i.ToString()
                                + "  梁宽：450  您填写的数据配筋面积不足\r\n";
                    }

                    // The 500 column.
                    beamSingleText.theText = item.BeamW_500;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning
                                + i.ToString()
                                + "  梁宽：500  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning
                                + i.ToString()
                                + "  梁宽：500  您填写的数据配筋面积不足\r\n";
                    }

                    // The 550 column.
                    beamSingleText.theText = item.BeamW_550;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning
                                + i.ToString()
                                + "  梁宽：550  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning
                                + i.ToString()
                                + "  梁宽：550  您填写的数据配筋面积不足\r\n";
                    }

                    // The 600 column.
                    beamSingleText.theText = item.BeamW_600;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning
                                + i.ToString()
                                + "  梁宽：600  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning
                                + i.ToString()
                                + "  梁宽：600  您填写的数据配筋面积不足\r\n";
                    }

                    // The 650 column.
                    beamSingleText.theText = item.BeamW_650;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning
                                + i.ToString()
                                + "  梁宽：650  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning
                                + i.ToString()
                                + "  梁宽：650  您填写的数据配筋面积不足\r\n";
                    }

                    // The 700 column, the last check of mode 1.
                    beamSingleText.theText = item.BeamW_700;
                    if (beamSingleText.theText != "!!!!!")
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning
                                + i.ToString()
                                + "  梁宽：700  您填写的是：" + beamSingleText.theText + "\r\n";
                        // Row 0 example: needArea is 0, so a zero Area passes.
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning
                                + i.ToString()
                                + "  梁宽：700  您填写的数据配筋面积不足\r\n";
                    }
                }

                // Non-null means at least one of the two mode 1 lists produced a message.
                if (theText != null)
                {
                    // Keeps the window open for correction.
                    e.Cancel = true;
                    // Same message layout as mode 0, with this mode's report in the middle.
                    System.Windows.MessageBox.Show("数据检查存在无法解析或配筋不满要求的字符：\r\n\r\n" + theText + "\r\n请按平法规则填写倾向表,并确保配筋面积满足要求\r\n钢筋等级用“d”表示，不配筋填“!!!!!”");
                }
            }
            else if (ifSec == 2)
            {
                // Mode 2 report string, again null until the first failure.
                string theText = null;
                // Mode 2 walks eighteen upper-bar lists: suffixes 1 to 3 (the avoidance cases) for
                // each of the groups 14, 16, 18, 20, 22 and 25. The group number appears in both
                // the list name and the prefix text.
                string warning = "通长筋 14, 两侧均不考虑避让，配筋：";
                // Row counter for the first list of mode 2.
                int i = 0;
                // Rows of beamUpStr1_14.
                foreach (var item in userTable.beamUpStr1_14)
                {
                    // Every mode 2 list uses the upper-bar rule (i - 1) * 100. Row 0 needs -100
                    // and row 3 needs 200.
                    double needArea = (double)((i - 1) * 100);
                    // A new parser per row.
                    BeamSingleText4 beamSingleText = new BeamSingleText4();

                    // The 150 column.
                    beamSingleText.theText = item.BeamW_150;
                    // Unlike modes 0 and 1, empty and null cells are skipped here as well as the
                    // marker, so blank cells never reach AnalyText. The string != operator
                    // compares values and handles null without throwing, so the order of the three
                    // tests does not matter.
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        // Reached only for non-empty, non-marker text.
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：150  您填写的是：" + beamSingleText.theText + "\r\n";
                        // Row 2 example: needArea is 100.
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：150  您填写的数据配筋面积不足\r\n";
                    }

                    // The 180 column.
                    beamSingleText.theText = item.BeamW_180;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：180  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：180  您填写的数据配筋面积不足\r\n";
                    }

                    // The 200 column.
                    beamSingleText.theText = item.BeamW_200;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：200  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：200  您填写的数据配筋面积不足\r\n";
                    }

                    // The 250 column.
                    beamSingleText.theText = item.BeamW_250;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：250  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：250  您填写的数据配筋面积不足\r\n";
                    }

                    // The 300 column.
                    beamSingleText.theText = item.BeamW_300;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：300  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：300  您填写的数据配筋面积不足\r\n";
                    }

                    // The 350 column.
                    beamSingleText.theText = item.BeamW_350;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：350  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：350  您填写的数据配筋面积不足\r\n";
                    }

                    // The 400 column.
                    beamSingleText.theText = item.BeamW_400;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：400  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：400  您填写的数据配筋面积不足\r\n";
                    }

                    // The 450 column.
                    beamSingleText.theText = item.BeamW_450;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：450  您填写的是：" + beamSingleText.theText + "\r\n";
                        // Row 7 example: needArea is 600.
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：450  您填写的数据配筋面积不足\r\n";
                    }

                    // The 500 column.
                    beamSingleText.theText = item.BeamW_500;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：500  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：500  您填写的数据配筋面积不足\r\n";
                    }

                    // The 550 column.
                    beamSingleText.theText = item.BeamW_550;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：550  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：550  您填写的数据配筋面积不足\r\n";
                    }

                    // The 600 column.
                    beamSingleText.theText = item.BeamW_600;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：600  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：600  您填写的数据配筋面积不足\r\n";
                    }

                    // The 650 column.
                    beamSingleText.theText = item.BeamW_650;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：650  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：650  您填写的数据配筋面积不足\r\n";
                    }

                    // The 700 column.
                    beamSingleText.theText = item.BeamW_700;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：700  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：700  您填写的数据配筋面积不足\r\n";
                    }
                    // Row counter for beamUpStr1_14.
                    i++;
                }
                // Prefix for the one-side list of group 14.
                warning = "通长筋 14, 一侧需要考虑避让，配筋：";
                // Restarts numbering so the thresholds of this list start at -100.
                i = 0;
                // Rows of beamUpStr2_14.
                foreach (var item in userTable.beamUpStr2_14)
                {
                    // Row 4 example: (4 - 1) * 100 = 300.
                    double needArea = (double)((i - 1) * 100);
                    // A new parser per row.
                    BeamSingleText4 beamSingleText = new BeamSingleText4();

                    // The 150 column.
                    beamSingleText.theText = item.BeamW_150;
                    // A blank cell is passed over without any message, so leaving a cell empty is
                    // accepted in this mode just as the marker is.
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：150  您填写的是：" + beamSingleText.theText + "\r\n";
                        // Row 1 example: needArea is 0.
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：150  您填写的数据配筋面积不足\r\n";
                    }

                    // The 180 column.
                    beamSingleText.theText = item.BeamW_180;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：180  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：180  您填写的数据配筋面积不足\r\n";
                    }

                    // The 200 column.
                    beamSingleText.theText = item.BeamW_200;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：200  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：200  您填写的数据配筋面积不足\r\n";
                    }

                    // The 250 column.
                    beamSingleText.theText = item.BeamW_250;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：250  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：250  您填写的数据配筋面积不足\r\n";
                    }

                    // The 300 column.
                    beamSingleText.theText = item.BeamW_300;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：300  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：300  您填写的数据配筋面积不足\r\n";
                    }

                    // The 350 column.
                    beamSingleText.theText = item.BeamW_350;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：350  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：350  您填写的数据配筋面积不足\r\n";
                    }

                    // The 400 column.
                    beamSingleText.theText = item.BeamW_400;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：400  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：400  您填写的数据配筋面积不足\r\n";
                    }

                    // The 450 column.
                    beamSingleText.theText = item.BeamW_450;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：450  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：450  您填写的数据配筋面积不足\r\n";
                    }

                    // The 500 column.
                    beamSingleText.theText = item.BeamW_500;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：500  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：500  您填写的数据配筋面积不足\r\n";
                    }

                    // The 550 column.
                    beamSingleText.theText = item.BeamW_550;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：550  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：550  您填写的数据配筋面积不足\r\n";
                    }

                    // The 600 column.
                    beamSingleText.theText = item.BeamW_600;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：600  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：600  您填写的数据配筋面积不足\r\n";
                    }

                    // The 650 column.
                    beamSingleText.theText = item.BeamW_650;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：650  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：650  您填写的数据配筋面积不足\r\n";
                    }

                    // The 700 column.
                    beamSingleText.theText = item.BeamW_700;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：700  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：700  您填写的数据配筋面积不足\r\n";
                    }
                    // Row counter for beamUpStr2_14.
                    i++;
                }
                // Prefix for the both-sides list of group 14.
                warning = "通长筋 14, 两侧均需考虑避让，配筋：";
                // Resets the row number for beamUpStr3_14.
                i = 0;
                // Rows of beamUpStr3_14.
                foreach (var item in userTable.beamUpStr3_14)
                {
                    // Row 6 example: needArea is 500.
                    double needArea = (double)((i - 1) * 100);
                    // A new parser per row.
                    BeamSingleText4 beamSingleText = new BeamSingleText4();

                    // The 150 column.
                    beamSingleText.theText = item.BeamW_150;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：150  您填写的是：" + beamSingleText.theText + "\r\n";
                        // Row 0 example: needArea is -100, so only an Area below -100 is reported.
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：150  您填写的数据配筋面积不足\r\n";
                    }

                    // The 180 column.
                    beamSingleText.theText = item.BeamW_180;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：180  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：180  您填写的数据配筋面积不足\r\n";
                    }

                    // The 200 column.
                    beamSingleText.theText = item.BeamW_200;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：200  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：200  您填写的数据配筋面积不足\r\n";
                    }

                    // The 250 column.
                    beamSingleText.theText = item.BeamW_250;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：250  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：250  您填写的数据配筋面积不足\r\n";
                    }

                    // The 300 column.
                    beamSingleText.theText = item.BeamW_300;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：300  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：300  您填写的数据配筋面积不足\r\n";
                    }

                    // The 350 column.
                    beamSingleText.theText = item.BeamW_350;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：350  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：350  您填写的数据配筋面积不足\r\n";
                    }

                    // The 400 column.
                    beamSingleText.theText = item.BeamW_400;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：400  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：400  您填写的数据配筋面积不足\r\n";
                    }

                    // The 450 column.
                    beamSingleText.theText = item.BeamW_450;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：450  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：450  您填写的数据配筋面积不足\r\n";
                    }

                    // The 500 column.
                    beamSingleText.theText = item.BeamW_500;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：500  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：500  您填写的数据配筋面积不足\r\n";
                    }

                    // The 550 column.
                    beamSingleText.theText = item.BeamW_550;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：550  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：550  您填写的数据配筋面积不足\r\n";
                    }

                    // The 600 column.
                    beamSingleText.theText = item.BeamW_600;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：600  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：600  您填写的数据配筋面积不足\r\n";
                    }

                    // The 650 column.
                    beamSingleText.theText = item.BeamW_650;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：650  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：650  您填写的数据配筋面积不足\r\n";
                    }

                    // The 700 column.
                    beamSingleText.theText = item.BeamW_700;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：700  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：700  您填写的数据配筋面积不足\r\n";
                    }
                    // Row counter for beamUpStr3_14.
                    i++;
                }
                // Group 16 begins with its no-avoidance list; messages now carry "通长筋 16".
                warning = "通长筋 16, 两侧均不考虑避让，配筋：";
                // Resets numbering for beamUpStr1_16.
                i = 0;
                // Rows of beamUpStr1_16.
                foreach (var item in userTable.beamUpStr1_16)
                {
                    // Row 3 example: needArea is 200.
                    double needArea = (double)((i - 1) * 100);
                    // A new parser per row.
                    BeamSingleText4 beamSingleText = new BeamSingleText4();

                    // The 150 column.
                    beamSingleText.theText = item.BeamW_150;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：150  您填写的是：" + beamSingleText.theText + "\r\n";
                        // Row 8 example: needArea is 700.
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：150  您填写的数据配筋面积不足\r\n";
                    }

                    // The 180 column.
                    beamSingleText.theText = item.BeamW_180;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：180  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：180  您填写的数据配筋面积不足\r\n";
                    }

                    // The 200 column.
                    beamSingleText.theText = item.BeamW_200;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：200  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：200  您填写的数据配筋面积不足\r\n";
                    }

                    // The 250 column.
                    beamSingleText.theText = item.BeamW_250;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：250  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：250  您填写的数据配筋面积不足\r\n";
                    }

                    // The 300 column.
                    beamSingleText.theText = item.BeamW_300;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：300  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：300  您填写的数据配筋面积不足\r\n";
                    }

                    // The 350 column.
                    beamSingleText.theText = item.BeamW_350;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：350  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：350  您填写的数据配筋面积不足\r\n";
                    }

                    // The 400 column.
                    beamSingleText.theText = item.BeamW_400;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：400  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：400  您填写的数据配筋面积不足\r\n";
                    }

                    // The 450 column.
                    beamSingleText.theText = item.BeamW_450;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：450  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：450  您填写的数据配筋面积不足\r\n";
                    }

                    // The 500 column.
                    beamSingleText.theText = item.BeamW_500;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：500  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：500  您填写的数据配筋面积不足\r\n";
                    }

                    // The 550 column.
                    beamSingleText.theText = item.BeamW_550;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：550  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：550  您填写的数据配筋面积不足\r\n";
                    }

                    // The 600 column.
                    beamSingleText.theText = item.BeamW_600;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：600  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：600  您填写的数据配筋面积不足\r\n";
                    }

                    // The 650 column.
                    beamSingleText.theText = item.BeamW_650;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：650  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：650  您填写的数据配筋面积不足\r\n";
                    }

                    // The 700 column.
                    beamSingleText.theText = item.BeamW_700;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：700  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：700  您填写的数据配筋面积不足\r\n";
                    }
                    // Row counter for beamUpStr1_16.
                    i++;
                }
                // Prefix for the one-side list of group 16.
                warning = "通长筋 16, 一侧需要考虑避让，配筋：";
                // Resets numbering for beamUpStr2_16.
                i = 0;
                // Rows of beamUpStr2_16.
                foreach (var item in userTable.beamUpStr2_16)
                {
                    // Row 2 example: needArea is 100.
                    double needArea = (double)((i - 1) * 100);
                    // A new parser per row.
                    BeamSingleText4 beamSingleText = new BeamSingleText4();

                    // The 150 column.
                    beamSingleText.theText = item.BeamW_150;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：150  您填写的是：" + beamSingleText.theText + "\r\n";
                        // Row 5 example: needArea is 400.
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：150  您填写的数据配筋面积不足\r\n";
                    }

                    // The 180 column.
                    beamSingleText.theText = item.BeamW_180;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：180  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：180  您填写的数据配筋面积不足\r\n";
                    }

                    // The 200 column.
                    beamSingleText.theText = item.BeamW_200;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：200  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：200  您填写的数据配筋面积不足\r\n";
                    }

                    // The 250 column.
                    beamSingleText.theText = item.BeamW_250;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：250  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：250  您填写的数据配筋面积不足\r\n";
                    }

                    // The 300 column.
                    beamSingleText.theText = item.BeamW_300;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：300  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：300  您填写的数据配筋面积不足\r\n";
                    }

                    // The 350 column.
                    beamSingleText.theText = item.BeamW_350;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：350  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：350  您填写的数据配筋面积不足\r\n";
                    }

                    // The 400 column.
                    beamSingleText.theText = item.BeamW_400;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：400  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：400  您填写的数据配筋面积不足\r\n";
                    }

                    // The 450 column.
                    beamSingleText.theText = item.BeamW_450;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：450  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：450  您填写的数据配筋面积不足\r\n";
                    }

                    // The 500 column.
                    beamSingleText.theText = item.BeamW_500;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：500  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：500  您填写的数据配筋面积不足\r\n";
                    }

                    // The 550 column.
                    beamSingleText.theText = item.BeamW_550;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：550  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：550  您填写的数据配筋面积不足\r\n";
                    }

                    // The 600 column.
                    beamSingleText.theText = item.BeamW_600;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：600  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：600  您填写的数据配筋面积不足\r\n";
                    }

                    // The 650 column.
                    beamSingleText.theText = item.BeamW_650;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：650  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：650  您填写的数据配筋面积不足\r\n";
                    }

                    // The 700 column.
                    beamSingleText.theText = item.BeamW_700;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：700  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：700  您填写的数据配筋面积不足\r\n";
                    }
                    // Row counter for beamUpStr2_16.
                    i++;
                }
                // Prefix for the both-sides list of group 16.
                warning = "通长筋 16, 两侧均需考虑避让，配筋：";
                // Resets numbering for beamUpStr3_16.
                i = 0;
                // Rows of beamUpStr3_16.
                foreach (var item in userTable.beamUpStr3_16)
                {
                    // Row 1 example: needArea is 0.
                    double needArea = (double)((i - 1) * 100);
                    // A new parser per row.
                    BeamSingleText4 beamSingleText = new BeamSingleText4();

                    // The 150 column.
                    beamSingleText.theText = item.BeamW_150;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：150  您填写的是：" + beamSingleText.theText + "\r\n";
                        // Row 9 example: needArea is 800.
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：150  您填写的数据配筋面积不足\r\n";
                    }

                    // The 180 column.
                    beamSingleText.theText = item.BeamW_180;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：180  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：180  您填写的数据配筋面积不足\r\n";
                    }

                    // The 200 column.
                    beamSingleText.theText = item.BeamW_200;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：200  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：200  您填写的数据配筋面积不足\r\n";
                    }

                    // The 250 column.
                    beamSingleText.theText = item.BeamW_250;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：250  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：250  您填写的数据配筋面积不足\r\n";
                    }

                    // The 300 column.
                    beamSingleText.theText = item.BeamW_300;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：300  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：300  您填写的数据配筋面积不足\r\n";
                    }

                    // The 350 column.
                    beamSingleText.theText = item.BeamW_350;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：350  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：350  您填写的数据配筋面积不足\r\n";
                    }

                    // The 400 column.
                    beamSingleText.theText = item.BeamW_400;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：400  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：400  您填写的数据配筋面积不足\r\n";
                    }

                    // The 450 column.
                    beamSingleText.theText = item.BeamW_450;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：450  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：450  您填写的数据配筋面积不足\r\n";
                    }

                    // The 500 column.
                    beamSingleText.theText = item.BeamW_500;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：500  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：500  您填写的数据配筋面积不足\r\n";
                    }

                    // The 550 column.
                    beamSingleText.theText = item.BeamW_550;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：550  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：550  您填写的数据配筋面积不足\r\n";
                    }

                    // The 600 column.
                    beamSingleText.theText = item.BeamW_600;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：600  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：600  您填写的数据配筋面积不足\r\n";
                    }

                    // The 650 column.
                    beamSingleText.theText = item.BeamW_650;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：650  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：650  您填写的数据配筋面积不足\r\n";
                    }

                    // The 700 column.
                    beamSingleText.theText = item.BeamW_700;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：700  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：700  您填写的数据配筋面积不足\r\n";
                    }
                    // Row counter for beamUpStr3_16.
                    i++;
                }
                // Group 18 begins; messages now carry "通长筋 18".
                warning = "通长筋 18, 两侧均不考虑避让，配筋：";
                // Resets numbering for beamUpStr1_18.
                i = 0;
                // Rows of beamUpStr1_18.
                foreach (var item in userTable.beamUpStr1_18)
                {
                    // Row 4 example: needArea is 300.
                    double needArea = (double)((i - 1) * 100);
                    // A new parser per row.
                    BeamSingleText4 beamSingleText = new BeamSingleText4();

                    // The 150 column.
                    beamSingleText.theText = item.BeamW_150;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：150  您填写的是：" + beamSingleText.theText + "\r\n";
                        // Row 6 example: needArea is 500.
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：150  您填写的数据配筋面积不足\r\n";
                    }

                    // The 180 column.
                    beamSingleText.theText = item.BeamW_180;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：180  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：180  您填写的数据配筋面积不足\r\n";
                    }

                    // The 200 column.
                    beamSingleText.theText = item.BeamW_200;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：200  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：200  您填写的数据配筋面积不足\r\n";
                    }

                    // The 250 column.
                    beamSingleText.theText = item.BeamW_250;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：250  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：250  您填写的数据配筋面积不足\r\n";
                    }

                    // The 300 column.
                    beamSingleText.theText = item.BeamW_300;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：300  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：300  您填写的数据配筋面积不足\r\n";
                    }

                    // The 350 column.
                    beamSingleText.theText = item.BeamW_350;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：350  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：350  您填写的数据配筋面积不足\r\n";
                    }

                    // The 400 column.
                    beamSingleText.theText = item.BeamW_400;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：400  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：400  您填写的数据配筋面积不足\r\n";
                    }

                    // The 450 column.
                    beamSingleText.theText = item.BeamW_450;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：450  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：450  您填写的数据配筋面积不足\r\n";
                    }

                    // The 500 column.
                    beamSingleText.theText = item.BeamW_500;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：500  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：500  您填写的数据配筋面积不足\r\n";
                    }

                    // The 550 column.
                    beamSingleText.theText = item.BeamW_550;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：550  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：550  您填写的数据配筋面积不足\r\n";
                    }

                    // The 600 column.
                    beamSingleText.theText = item.BeamW_600;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：600  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：600  您填写的数据配筋面积不足\r\n";
                    }

                    // The 650 column.
                    beamSingleText.theText = item.BeamW_650;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：650  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：650  您填写的数据配筋面积不足\r\n";
                    }

                    // The 700 column.
                    beamSingleText.theText = item.BeamW_700;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：700  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：700  您填写的数据配筋面积不足\r\n";
                    }
                    // Row counter for beamUpStr1_18.
                    i++;
                }
                // Prefix for the one-side list of group 18.
                warning = "通长筋 18, 一侧需要考虑避让，配筋：";
                // Resets numbering for beamUpStr2_18.
                i = 0;
                // Rows of beamUpStr2_18.
                foreach (var item in userTable.beamUpStr2_18)
                {
                    // Row 7 example: needArea is 600.
                    double needArea = (double)((i - 1) * 100);
                    // A new parser per row.
                    BeamSingleText4 beamSingleText = new BeamSingleText4();

                    // The 150 column.
                    beamSingleText.theText = item.BeamW_150;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：150  您填写的是：" + beamSingleText.theText + "\r\n";
                        // Row 2 example: needArea is 100.
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：150  您填写的数据配筋面积不足\r\n";
                    }

                    // The 180 column.
                    beamSingleText.theText = item.BeamW_180;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：180  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：180  您填写的数据配筋面积不足\r\n";
                    }

                    // The 200 column.
                    beamSingleText.theText = item.BeamW_200;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：200  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：200  您填写的数据配筋面积不足\r\n";
                    }

                    // The 250 column.
                    beamSingleText.theText = item.BeamW_250;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：250  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：250  您填写的数据配筋面积不足\r\n";
                    }

                    // The 300 column.
                    beamSingleText.theText = item.BeamW_300;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：300  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：300  您填写的数据配筋面积不足\r\n";
                    }

                    // The 350 column.
                    beamSingleText.theText = item.BeamW_350;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：350  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：350  您填写的数据配筋面积不足\r\n";
                    }

                    // The 400 column.
                    beamSingleText.theText = item.BeamW_400;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：400  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：400  您填写的数据配筋面积不足\r\n";
                    }

                    // The 450 column.
                    beamSingleText.theText = item.BeamW_450;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：450  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：450  您填写的数据配筋面积不足\r\n";
                    }

                    // The 500 column.
                    beamSingleText.theText = item.BeamW_500;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：500  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：500  您填写的数据配筋面积不足\r\n";
                    }

                    // The 550 column.
                    beamSingleText.theText = item.BeamW_550;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：550  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：550  您填写的数据配筋面积不足\r\n";
                    }

                    // The 600 column.
                    beamSingleText.theText = item.BeamW_600;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：600  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：600  您填写的数据配筋面积不足\r\n";
                    }

                    // The 650 column.
                    beamSingleText.theText = item.BeamW_650;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：650  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：650  您填写的数据配筋面积不足\r\n";
                    }

                    // The 700 column.
                    beamSingleText.theText = item.BeamW_700;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：700  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：700  您填写的数据配筋面积不足\r\n";
                    }
                    // Row counter for beamUpStr2_18.
                    i++;
                }
                // Prefix for the both-sides list of group 18.
                warning = "通长筋 18, 两侧均需考虑避让，配筋：";
                // Resets numbering for beamUpStr3_18.
                i = 0;
                // Rows of beamUpStr3_18.
                foreach (var item in userTable.beamUpStr3_18)
                {
                    // Row 10 example: needArea is 900.
                    double needArea = (double)((i - 1) * 100);
                    // A new parser per row.
                    BeamSingleText4 beamSingleText = new BeamSingleText4();

                    // The 150 column.
                    beamSingleText.theText = item.BeamW_150;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：150  您填写的是：" + beamSingleText.theText + "\r\n";
                        // Row 3 example: needArea is 200.
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：150  您填写的数据配筋面积不足\r\n";
                    }

                    // The 180 column.
                    beamSingleText.theText = item.BeamW_180;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：180  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：180  您填写的数据配筋面积不足\r\n";
                    }

                    // The 200 column.
                    beamSingleText.theText = item.BeamW_200;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：200  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：200  您填写的数据配筋面积不足\r\n";
                    }

                    // The 250 column.
                    beamSingleText.theText = item.BeamW_250;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：250  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：250  您填写的数据配筋面积不足\r\n";
                    }

                    // The 300 column.
                    beamSingleText.theText = item.BeamW_300;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：300  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：300  您填写的数据配筋面积不足\r\n";
                    }

                    // The 350 column.
                    beamSingleText.theText = item.BeamW_350;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：350  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：350  您填写的数据配筋面积不足\r\n";
                    }

                    // The 400 column.
                    beamSingleText.theText = item.BeamW_400;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：400  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：400  您填写的数据配筋面积不足\r\n";
                    }

                    // The 450 column.
                    beamSingleText.theText = item.BeamW_450;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：450  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：450  您填写的数据配筋面积不足\r\n";
                    }

                    // The 500 column.
                    beamSingleText.theText = item.BeamW_500;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：500  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：500  您填写的数据配筋面积不足\r\n";
                    }

                    // The 550 column.
                    beamSingleText.theText = item.BeamW_550;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：550  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：550  您填写的数据配筋面积不足\r\n";
                    }

                    // The 600 column.
                    beamSingleText.theText = item.BeamW_600;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：600  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：600  您填写的数据配筋面积不足\r\n";
                    }

                    // The 650 column.
                    beamSingleText.theText = item.BeamW_650;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：650  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：650  您填写的数据配筋面积不足\r\n";
                    }

                    // The 700 column.
                    beamSingleText.theText = item.BeamW_700;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：700  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：700  您填写的数据配筋面积不足\r\n";
                    }
                    // Row counter for beamUpStr3_18.
                    i++;
                }
                // Group 20 begins; messages now carry "通长筋 20".
                warning = "通长筋 20, 两侧均不考虑避让，配筋：";
                // Resets numbering for beamUpStr1_20.
                i = 0;
                // Rows of beamUpStr1_20.
                foreach (var item in userTable.beamUpStr1_20)
                {
                    // Row 5 example: needArea is 400.
                    double needArea = (double)((i - 1) * 100);
                    // A new parser per row.
                    BeamSingleText4 beamSingleText = new BeamSingleText4();

                    // The 150 column.
                    beamSingleText.theText = item.BeamW_150;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：150  您填写的是：" + beamSingleText.theText + "\r\n";
                        // Row 1 example: needArea is 0.
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：150  您填写的数据配筋面积不足\r\n";
                    }

                    // The 180 column.
                    beamSingleText.theText = item.BeamW_180;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：180  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：180  您填写的数据配筋面积不足\r\n";
                    }

                    // The 200 column.
                    beamSingleText.theText = item.BeamW_200;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：200  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：200  您填写的数据配筋面积不足\r\n";
                    }

                    // The 250 column.
                    beamSingleText.theText = item.BeamW_250;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：250  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：250  您填写的数据配筋面积不足\r\n";
                    }

                    // The 300 column.
                    beamSingleText.theText = item.BeamW_300;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：300  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：300  您填写的数据配筋面积不足\r\n";
                    }

                    // The 350 column.
                    beamSingleText.theText = item.BeamW_350;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：350  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：350  您填写的数据配筋面积不足\r\n";
                    }

                    // The 400 column.
                    beamSingleText.theText = item.BeamW_400;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：400  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：400  您填写的数据配筋面积不足\r\n";
                    }

                    // The 450 column.
                    beamSingleText.theText = item.BeamW_450;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：450  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：450  您填写的数据配筋面积不足\r\n";
                    }

                    // The 500 column.
                    beamSingleText.theText = item.BeamW_500;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：500  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：500  您填写的数据配筋面积不足\r\n";
                    }

                    // The 550 column.
                    beamSingleText.theText = item.BeamW_550;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：550  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：550  您填写的数据配筋面积不足\r\n";
                    }

                    // The 600 column.
                    beamSingleText.theText = item.BeamW_600;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：600  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：600  您填写的数据配筋面积不足\r\n";
                    }

                    // The 650 column.
                    beamSingleText.theText = item.BeamW_650;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：650  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：650  您填写的数据配筋面积不足\r\n";
                    }

                    // The 700 column.
                    beamSingleText.theText = item.BeamW_700;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：700  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：700  您填写的数据配筋面积不足\r\n";
                    }
                    // Row counter for beamUpStr1_20.
                    i++;
                }
                // Prefix for the one-side list of group 20.
                warning = "通长筋 20, 一侧需要考虑避让，配筋：";
                // Resets numbering for beamUpStr2_20.
                i = 0;
                // Rows of beamUpStr2_20.
                foreach (var item in userTable.beamUpStr2_20)
                {
                    // Row 8 example: needArea is 700.
                    double needArea = (double)((i - 1) * 100);
                    // A new parser per row.
                    BeamSingleText4 beamSingleText = new BeamSingleText4();

                    // The 150 column.
                    beamSingleText.theText = item.BeamW_150;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：150  您填写的是：" + beamSingleText.theText + "\r\n";
                        // Row 4 example: needArea is 300.
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：150  您填写的数据配筋面积不足\r\n";
                    }

                    // The 180 column.
                    beamSingleText.theText = item.BeamW_180;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：180  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：180  您填写的数据配筋面积不足\r\n";
                    }

                    // The 200 column.
                    beamSingleText.theText = item.BeamW_200;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：200  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：200  您填写的数据配筋面积不足\r\n";
                    }

                    // The 250 column.
                    beamSingleText.theText = item.BeamW_250;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：250  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：250  您填写的数据配筋面积不足\r\n";
                    }

                    // The 300 column.
                    beamSingleText.theText = item.BeamW_300;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：300  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：300  您填写的数据配筋面积不足\r\n";
                    }

                    // The 350 column.
                    beamSingleText.theText = item.BeamW_350;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：350  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：350  您填写的数据配筋面积不足\r\n";
                    }

                    // The 400 column.
                    beamSingleText.theText = item.BeamW_400;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：400  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：400  您填写的数据配筋面积不足\r\n";
                    }

                    // The 450 column.
                    beamSingleText.theText = item.BeamW_450;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：450  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：450  您填写的数据配筋面积不足\r\n";
                    }

                    // The 500 column.
                    beamSingleText.theText = item.BeamW_500;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：500  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：500  您填写的数据配筋面积不足\r\n";
                    }

                    // The 550 column.
                    beamSingleText.theText = item.BeamW_550;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：550  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：550  您填写的数据配筋面积不足\r\n";
                    }

                    // The 600 column.
                    beamSingleText.theText = item.BeamW_600;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：600  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：600  您填写的数据配筋面积不足\r\n";
                    }

                    // The 650 column.
                    beamSingleText.theText = item.BeamW_650;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：650  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：650  您填写的数据配筋面积不足\r\n";
                    }

                    // The 700 column.
                    beamSingleText.theText = item.BeamW_700;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：700  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：700  您填写的数据配筋面积不足\r\n";
                    }
                    // Row counter for beamUpStr2_20.
                    i++;
                }
                // Prefix for the both-sides list of group 20.
                warning = "通长筋 20, 两侧均需考虑避让，配筋：";
                // Resets numbering for beamUpStr3_20.
                i = 0;
                // Rows of beamUpStr3_20.
                foreach (var item in userTable.beamUpStr3_20)
                {
                    // Row 2 example: needArea is 100.
                    double needArea = (double)((i - 1) * 100);
                    // A new parser per row.
                    BeamSingleText4 beamSingleText = new BeamSingleText4();

                    // The 150 column.
                    beamSingleText.theText = item.BeamW_150;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：150  您填写的是：" + beamSingleText.theText + "\r\n";
                        // Row 6 example: needArea is 500.
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：150  您填写的数据配筋面积不足\r\n";
                    }

                    // The 180 column.
                    beamSingleText.theText = item.BeamW_180;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：180  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：180  您填写的数据配筋面积不足\r\n";
                    }

                    // The 200 column.
                    beamSingleText.theText = item.BeamW_200;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：200  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：200  您填写的数据配筋面积不足\r\n";
                    }

                    // The 250 column.
                    beamSingleText.theText = item.BeamW_250;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：250  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：250  您填写的数据配筋面积不足\r\n";
                    }

                    // The 300 column.
                    beamSingleText.theText = item.BeamW_300;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：300  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：300  您填写的数据配筋面积不足\r\n";
                    }

                    // The 350 column.
                    beamSingleText.theText = item.BeamW_350;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：350  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：350  您填写的数据配筋面积不足\r\n";
                    }

                    // The 400 column.
                    beamSingleText.theText = item.BeamW_400;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：400  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：400  您填写的数据配筋面积不足\r\n";
                    }

                    // The 450 column.
                    beamSingleText.theText = item.BeamW_450;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：450  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：450  您填写的数据配筋面积不足\r\n";
                    }

                    // The 500 column.
                    beamSingleText.theText = item.BeamW_500;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：500  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：500  您填写的数据配筋面积不足\r\n";
                    }

                    // The 550 column.
                    beamSingleText.theText = item.BeamW_550;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：550  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：550  您填写的数据配筋面积不足\r\n";
                    }

                    // The 600 column.
                    beamSingleText.theText = item.BeamW_600;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：600  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：600  您填写的数据配筋面积不足\r\n";
                    }

                    // The 650 column.
                    beamSingleText.theText = item.BeamW_650;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：650  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：650  您填写的数据配筋面积不足\r\n";
                    }

                    // The 700 column.
                    beamSingleText.theText = item.BeamW_700;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：700  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：700  您填写的数据配筋面积不足\r\n";
                    }
                    // Row counter for beamUpStr3_20.
                    i++;
                }
                // Group 22 begins; messages now carry "通长筋 22".
                warning = "通长筋 22, 两侧均不考虑避让，配筋：";
                // Resets numbering for beamUpStr1_22.
                i = 0;
                // Rows of beamUpStr1_22.
                foreach (var item in userTable.beamUpStr1_22)
                {
                    // Row 3 example: needArea is 200.
                    double needArea = (double)((i - 1) * 100);
                    // A new parser per row.
                    BeamSingleText4 beamSingleText = new BeamSingleText4();

                    // The 150 column.
                    beamSingleText.theText = item.BeamW_150;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：150  您填写的是：" + beamSingleText.theText + "\r\n";
                        // Row 7 example: needArea is 600.
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：150  您填写的数据配筋面积不足\r\n";
                    }

                    // The 180 column.
                    beamSingleText.theText = item.BeamW_180;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：180  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：180  您填写的数据配筋面积不足\r\n";
                    }

                    // The 200 column.
                    beamSingleText.theText = item.BeamW_200;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：200  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：200  您填写的数据配筋面积不足\r\n";
                    }

                    // The 250 column.
                    beamSingleText.theText = item.BeamW_250;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：250  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：250  您填写的数据配筋面积不足\r\n";
                    }

                    // The 300 column.
                    beamSingleText.theText = item.BeamW_300;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：300  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：300  您填写的数据配筋面积不足\r\n";
                    }

                    // The 350 column.
                    beamSingleText.theText = item.BeamW_350;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：350  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：350  您填写的数据配筋面积不足\r\n";
                    }

                    // The 400 column.
                    beamSingleText.theText = item.BeamW_400;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：400  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：400  您填写的数据配筋面积不足\r\n";
                    }

                    // The 450 column.
                    beamSingleText.theText = item.BeamW_450;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：450  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：450  您填写的数据配筋面积不足\r\n";
                    }

                    // The 500 column.
                    beamSingleText.theText = item.BeamW_500;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：500  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：500  您填写的数据配筋面积不足\r\n";
                    }

                    // The 550 column.
                    beamSingleText.theText = item.BeamW_550;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：550  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：550  您填写的数据配筋面积不足\r\n";
                    }

                    // The 600 column.
                    beamSingleText.theText = item.BeamW_600;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：600  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：600  您填写的数据配筋面积不足\r\n";
                    }

                    // The 650 column.
                    beamSingleText.theText = item.BeamW_650;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：650  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：650  您填写的数据配筋面积不足\r\n";
                    }

                    // The 700 column.
                    beamSingleText.theText = item.BeamW_700;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：700  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：700  您填写的数据配筋面积不足\r\n";
                    }
                    // Row counter for beamUpStr1_22.
                    i++;
                }
                // Prefix for the one-side list of group 22.
                warning = "通长筋 22, 一侧需要考虑避让，配筋：";
                // Resets numbering for beamUpStr2_22.
                i = 0;
                // Rows of beamUpStr2_22.
                foreach (var item in userTable.beamUpStr2_22)
                {
                    // Row 9 example: needArea is 800.
                    double needArea = (double)((i - 1) * 100);
                    // A new parser per row.
                    BeamSingleText4 beamSingleText = new BeamSingleText4();

                    // The 150 column.
                    beamSingleText.theText = item.BeamW_150;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：150  您填写的是：" + beamSingleText.theText + "\r\n";
                        // Row 0 example: needArea is -100.
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：150  您填写的数据配筋面积不足\r\n";
                    }

                    // The 180 column.
                    beamSingleText.theText = item.BeamW_180;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：180  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：180  您填写的数据配筋面积不足\r\n";
                    }

                    // The 200 column.
                    beamSingleText.theText = item.BeamW_200;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：200  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：200  您填写的数据配筋面积不足\r\n";
                    }

                    // The 250 column.
                    beamSingleText.theText = item.BeamW_250;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：250  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：250  您填写的数据配筋面积不足\r\n";
                    }

                    // The 300 column.
                    beamSingleText.theText = item.BeamW_300;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：300  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：300  您填写的数据配筋面积不足\r\n";
                    }

                    // The 350 column.
                    beamSingleText.theText = item.BeamW_350;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：350  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：350  您填写的数据配筋面积不足\r\n";
                    }

                    // The 400 column.
                    beamSingleText.theText = item.BeamW_400;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：400  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：400  您填写的数据配筋面积不足\r\n";
                    }

                    // The 450 column.
                    beamSingleText.theText = item.BeamW_450;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：450  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：450  您填写的数据配筋面积不足\r\n";
                    }

                    // The 500 column.
                    beamSingleText.theText = item.BeamW_500;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：500  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：500  您填写的数据配筋面积不足\r\n";
                    }

                    // The 550 column.
                    beamSingleText.theText = item.BeamW_550;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：550  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：550  您填写的数据配筋面积不足\r\n";
                    }

                    // The 600 column.
                    beamSingleText.theText = item.BeamW_600;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：600  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：600  您填写的数据配筋面积不足\r\n";
                    }

                    // The 650 column.
                    beamSingleText.theText = item.BeamW_650;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：650  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：650  您填写的数据配筋面积不足\r\n";
                    }

                    // The 700 column.
                    beamSingleText.theText = item.BeamW_700;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：700  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：700  您填写的数据配筋面积不足\r\n";
                    }
                    // Row counter for beamUpStr2_22.
                    i++;
                }

                // Prefix for the both-sides list of group 22.
                warning = "通长筋 22, 两侧均需考虑避让，配筋：";
                // Resets numbering for beamUpStr3_22.
                i = 0;
                // Rows of beamUpStr3_22.
                foreach (var item in userTable.beamUpStr3_22)
                {
                    // Row 4 example: needArea is 300.
                    double needArea = (double)((i - 1) * 100);
                    // A new parser per row.
                    BeamSingleText4 beamSingleText = new BeamSingleText4();

                    // The 150 column.
                    beamSingleText.theText = item.BeamW_150;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：150  您填写的是：" + beamSingleText.theText + "\r\n";
                        // Row 5 example: needArea is 400.
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：150  您填写的数据配筋面积不足\r\n";
                    }

                    // The 180 column.
                    beamSingleText.theText = item.BeamW_180;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：180  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：180  您填写的数据配筋面积不足\r\n";
                    }

                    // The 200 column.
                    beamSingleText.theText = item.BeamW_200;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：200  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：200  您填写的数据配筋面积不足\r\n";
                    }

                    // The 250 column.
                    beamSingleText.theText = item.BeamW_250;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：250  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：250  您填写的数据配筋面积不足\r\n";
                    }

                    // The 300 column.
                    beamSingleText.theText = item.BeamW_300;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：300  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：300  您填写的数据配筋面积不足\r\n";
                    }

                    // The 350 column.
                    beamSingleText.theText = item.BeamW_350;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：350  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：350  您填写的数据配筋面积不足\r\n";
                    }

                    // The 400 column.
                    beamSingleText.theText = item.BeamW_400;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：400  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：400  您填写的数据配筋面积不足\r\n";
                    }

                    // The 450 column.
                    beamSingleText.theText = item.BeamW_450;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：450  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：450  您填写的数据配筋面积不足\r\n";
                    }

                    // The 500 column.
                    beamSingleText.theText = item.BeamW_500;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：500  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：500  您填写的数据配筋面积不足\r\n";
                    }

                    // The 550 column.
                    beamSingleText.theText = item.BeamW_550;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：550  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：550  您填写的数据配筋面积不足\r\n";
                    }

                    // The 600 column.
                    beamSingleText.theText = item.BeamW_600;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：600  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：600  您填写的数据配筋面积不足\r\n";
                    }

                    // The 650 column.
                    beamSingleText.theText = item.BeamW_650;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：650  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：650  您填写的数据配筋面积不足\r\n";
                    }

                    // The 700 column.
                    beamSingleText.theText = item.BeamW_700;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：700  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：700  您填写的数据配筋面积不足\r\n";
                    }
                    // Row counter for beamUpStr3_22.
                    i++;
                }
                // Group 25 begins, the last group of mode 2; messages now carry "通长筋 25".
                warning = "通长筋 25, 两侧均不考虑避让，配筋：";
                // Resets numbering for beamUpStr1_25.
                i = 0;
                // Rows of beamUpStr1_25.
                foreach (var item in userTable.beamUpStr1_25)
                {
                    // Row 6 example: needArea is 500.
                    double needArea = (double)((i - 1) * 100);
                    // A new parser per row.
                    BeamSingleText4 beamSingleText = new BeamSingleText4();

                    // The 150 column.
                    beamSingleText.theText = item.BeamW_150;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：150  您填写的是：" + beamSingleText.theText + "\r\n";
                        // Row 2 example: needArea is 100.
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：150  您填写的数据配筋面积不足\r\n";
                    }

                    // The 180 column.
                    beamSingleText.theText = item.BeamW_180;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：180  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：180  您填写的数据配筋面积不足\r\n";
                    }

                    // The 200 column.
                    beamSingleText.theText = item.BeamW_200;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：200  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：200  您填写的数据配筋面积不足\r\n";
                    }

                    // The 250 column.
                    beamSingleText.theText = item.BeamW_250;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：250  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：250  您填写的数据配筋面积不足\r\n";
                    }

                    // The 300 column.
                    beamSingleText.theText = item.BeamW_300;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：300  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：300  您填写的数据配筋面积不足\r\n";
                    }

                    // The 350 column.
                    beamSingleText.theText = item.BeamW_350;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：350  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：350  您填写的数据配筋面积不足\r\n";
                    }

                    // The 400 column.
                    beamSingleText.theText = item.BeamW_400;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：400  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：400  您填写的数据配筋面积不足\r\n";
                    }

                    // The 450 column.
                    beamSingleText.theText = item.BeamW_450;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：450  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：450  您填写的数据配筋面积不足\r\n";
                    }

                    // The 500 column.
                    beamSingleText.theText = item.BeamW_500;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：500  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：500  您填写的数据配筋面积不足\r\n";
                    }

                    // The 550 column.
                    beamSingleText.theText = item.BeamW_550;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：550  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：550  您填写的数据配筋面积不足\r\n";
                    }

                    // The 600 column.
                    beamSingleText.theText = item.BeamW_600;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：600  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：600  您填写的数据配筋面积不足\r\n";
                    }

                    // The 650 column.
                    beamSingleText.theText = item.BeamW_650;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：650  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：650  您填写的数据配筋面积不足\r\n";
                    }

                    // The 700 column.
                    beamSingleText.theText = item.BeamW_700;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：700  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：700  您填写的数据配筋面积不足\r\n";
                    }
                    // Row counter for beamUpStr1_25.
                    i++;
                }
                // Prefix for the one-side list of group 25.
                warning = "通长筋 25, 一侧需要考虑避让，配筋：";
                // Resets numbering for beamUpStr2_25.
                i = 0;
                // Rows of beamUpStr2_25.
                foreach (var item in userTable.beamUpStr2_25)
                {
                    // Row 1 example: needArea is 0.
                    double needArea = (double)((i - 1) * 100);
                    // A new parser per row.
                    BeamSingleText4 beamSingleText = new BeamSingleText4();

                    // The 150 column.
                    beamSingleText.theText = item.BeamW_150;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：150  您填写的是：" + beamSingleText.theText + "\r\n";
                        // Row 8 example: needArea is 700.
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：150  您填写的数据配筋面积不足\r\n";
                    }

                    // The 180 column.
                    beamSingleText.theText = item.BeamW_180;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：180  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：180  您填写的数据配筋面积不足\r\n";
                    }

                    // The 200 column.
                    beamSingleText.theText = item.BeamW_200;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：200  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：200  您填写的数据配筋面积不足\r\n";
                    }

                    // The 250 column.
                    beamSingleText.theText = item.BeamW_250;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：250  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：250  您填写的数据配筋面积不足\r\n";
                    }

                    // The 300 column.
                    beamSingleText.theText = item.BeamW_300;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：300  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：300  您填写的数据配筋面积不足\r\n";
                    }

                    // The 350 column.
                    beamSingleText.theText = item.BeamW_350;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：350  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：350  您填写的数据配筋面积不足\r\n";
                    }

                    // The 400 column.
                    beamSingleText.theText = item.BeamW_400;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：400  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：400  您填写的数据配筋面积不足\r\n";
                    }

                    // The 450 column.
                    beamSingleText.theText = item.BeamW_450;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：450  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：450  您填写的数据配筋面积不足\r\n";
                    }

                    // The 500 column.
                    beamSingleText.theText = item.BeamW_500;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：500  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：500  您填写的数据配筋面积不足\r\n";
                    }

                    // The 550 column.
                    beamSingleText.theText = item.BeamW_550;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：550  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：550  您填写的数据配筋面积不足\r\n";
                    }

                    // The 600 column.
                    beamSingleText.theText = item.BeamW_600;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：600  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：600  您填写的数据配筋面积不足\r\n";
                    }

                    // The 650 column.
                    beamSingleText.theText = item.BeamW_650;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：650  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：650  您填写的数据配筋面积不足\r\n";
                    }

                    // The 700 column.
                    beamSingleText.theText = item.BeamW_700;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：700  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：700  您填写的数据配筋面积不足\r\n";
                    }
                    // Row counter for beamUpStr2_25.
                    i++;
                }
                // Prefix for the both-sides list of group 25, the eighteenth and last list of mode
                // 2.
                warning = "通长筋 25, 两侧均需考虑避让，配筋：";
                // Resets numbering for beamUpStr3_25.
                i = 0;
                // Rows of beamUpStr3_25.
                foreach (var item in userTable.beamUpStr3_25)
                {
                    // Row 3 example: needArea is 200.
                    double needArea = (double)((i - 1) * 100);
                    // A new parser per row.
                    BeamSingleText4 beamSingleText = new BeamSingleText4();

                    // The 150 column.
                    beamSingleText.theText = item.BeamW_150;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：150  您填写的是：" + beamSingleText.theText + "\r\n";
                        // Row 10 example: needArea is 900.
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：150  您填写的数据配筋面积不足\r\n";
                    }

                    // The 180 column.
                    beamSingleText.theText = item.BeamW_180;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：180  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：180  您填写的数据配筋面积不足\r\n";
                    }

                    // The 200 column.
                    beamSingleText.theText = item.BeamW_200;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：200  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：200  您填写的数据配筋面积不足\r\n";
                    }

                    // The 250 column.
                    beamSingleText.theText = item.BeamW_250;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：250  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：250  您填写的数据配筋面积不足\r\n";
                    }

                    // The 300 column.
                    beamSingleText.theText = item.BeamW_300;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：300  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：300  您填写的数据配筋面积不足\r\n";
                    }

                    // The 350 column.
                    beamSingleText.theText = item.BeamW_350;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：350  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：350  您填写的数据配筋面积不足\r\n";
                    }

                    // The 400 column.
                    beamSingleText.theText = item.BeamW_400;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：400  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：400  您填写的数据配筋面积不足\r\n";
                    }

                    // The 450 column.
                    beamSingleText.theText = item.BeamW_450;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：450  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：450  您填写的数据配筋面积不足\r\n";
                    }

                    // The 500 column.
                    beamSingleText.theText = item.BeamW_500;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：500  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：500  您填写的数据配筋面积不足\r\n";
                    }

                    // The 550 column.
                    beamSingleText.theText = item.BeamW_550;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：550  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：550  您填写的数据配筋面积不足\r\n";
                    }

                    // The 600 column.
                    beamSingleText.theText = item.BeamW_600;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：600  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：600  您填写的数据配筋面积不足\r\n";
                    }

                    // The 650 column.
                    beamSingleText.theText = item.BeamW_650;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：650  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：650  您填写的数据配筋面积不足\r\n";
                    }

                    // The 700 column, the final cell checked in mode 2.
                    beamSingleText.theText = item.BeamW_700;
                    if (beamSingleText.theText != "!!!!!" && beamSingleText.theText != "" && beamSingleText.theText != null)
                    {
                        beamSingleText.AnalyText();
                        if (beamSingleText.ifOk != 1)
                            theText = theText + warning + i.ToString() + "  梁宽：700  您填写的是：" + beamSingleText.theText + "\r\n";
                        if (beamSingleText.Area < needArea)
                            theText = theText + warning + i.ToString() + "  梁宽：700  您填写的数据配筋面积不足\r\n";
                    }
                    // Row counter for beamUpStr3_25.
                    i++;
                }

                // Non-null means at least one of the eighteen mode 2 lists produced a message.
                if (theText != null)
                {
                    // Keeps the window open until the reported cells are corrected.
                    e.Cancel = true;
                    // Same message layout as the other modes. It still tells the user to enter
                    // "!!!!!" for no reinforcement, although in this mode a blank cell is skipped
                    // too.
                    System.Windows.MessageBox.Show("数据检查存在无法解析或配筋不满要求的字符：\r\n\r\n" + theText + "\r\n请按平法规则填写倾向表,并确保配筋面积满足要求\r\n钢筋等级用“d”表示，不配筋填“!!!!!”");
                }
            }
        }
    }
}
