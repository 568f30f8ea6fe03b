/*
 * Copies the filled cells of three source row lists on userTable into per-diameter copies of those
 * lists, but only after the user confirms. For each row index i and each of the thirteen BeamW_
 * columns, a cell from beamUpStr1, beamUpStr2 or beamUpStr3 goes to
 * MyFunction.Function.StringToDia. The integer it returns picks which of six lists in the same
 * group (suffix _14, _16, _18, _20, _22 or _25) receives the text, at the same row and column.
 * Source lists are only read. Destination cells are written only where a source cell passes the
 * guard and maps to one of those six values, and a message box reports completion once every row
 * is processed.
 */
namespace BeamDe_EB
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Markup;

    /// <summary>
    /// BEAM001001sub001_Wpf.xaml 的交互逻辑
    /// </summary>
    public partial class BEAM001001sub001_Wpf : Window
    {
        /// <summary>
        /// Click handler that runs the whole copy synchronously on the UI thread. It reads and
        /// writes no window state other than userTable: it reads the three source lists and edits
        /// the eighteen destination lists in place by setting BeamW_ properties on row objects that
        /// already exist. No rows are added, removed or reordered in any list, and sender and e are
        /// not used.
        /// </summary>
        private void button3_Click(object sender, RoutedEventArgs e)
        {
            // Shows the WinForms MessageBox from this WPF window with OK and Cancel buttons. The
            // text warns that data from the table named in quotes will overwrite cells at the
            // matching positions in the current tables, then asks whether to continue. Only
            // DialogResult.OK starts the copy. Cancel, or closing the box, returns Cancel and
            // leaves every list untouched. The box is modal, so nothing below runs until the user
            // answers.
            if (System.Windows.Forms.MessageBox.Show("该操作会用“抗震梁纵筋倾向表”的数据覆盖当前表格对应位置的数据，\n\r" +
                "是否继续？", "提示", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question) ==
                System.Windows.Forms.DialogResult.OK)
            {
                // Row index i is shared by every source and destination list, and beamUpStr1.Count
                // is its only bound. beamUpStr2, beamUpStr3 and all eighteen diameter lists are
                // therefore expected to hold at least that many rows; a shorter one would be
                // indexed past its end. Rows beyond beamUpStr1.Count in the other lists are never
                // visited. With a Count of zero the body never runs, yet the completion message
                // below is still shown.
                for (int i = 0; i < userTable.beamUpStr1.Count; i++)
                {
                    // Each block reads one cell of row i into a local and later hands that same
                    // text to the destination setter. The text is passed on unchanged, with no
                    // trimming or reformatting; StringToDia only decides which list receives it.
                    string str1_150 = userTable.beamUpStr1[i].BeamW_150;
                    // The guard uses exact string equality. Only a completely empty cell, or one
                    // equal to the five-character marker, is skipped. A cell holding spaces, or a
                    // different run of exclamation marks, passes and reaches StringToDia. A
                    // skipped cell leaves the matching cell of every diameter list as it was,
                    // which keeps this a partial overwrite rather than a reset.
                    if (str1_150 != "" && str1_150 != "!!!!!")
                    {
                        // StringToDia receives the raw cell text and the literal "d", and only its
                        // integer result is used. It is called once for each cell that passed the
                        // guard. If it throws, the exception leaves this handler at once: writes
                        // already made to earlier rows and columns stay in place, and the
                        // completion message is never shown.
                        int dia = MyFunction.Function.StringToDia(str1_150, "d");
                        // The chain tests six distinct values, so at most one destination list is
                        // written per cell. Any other result, such as 12, 28, 0 or a negative
                        // number, matches no branch, and the cell is dropped without notice or
                        // record. For example, a result of 22 sets
                        // userTable.beamUpStr1_22[i].BeamW_150 and leaves the _14, _16, _18, _20
                        // and _25 lists untouched.
                        if (dia == 14)
                            userTable.beamUpStr1_14[i].BeamW_150 = str1_150;
                        else if (dia == 16)
                            userTable.beamUpStr1_16[i].BeamW_150 = str1_150;
                        else if (dia == 18)
                            userTable.beamUpStr1_18[i].BeamW_150 = str1_150;
                        else if (dia == 20)
                            userTable.beamUpStr1_20[i].BeamW_150 = str1_150;
                        else if (dia == 22)
                            userTable.beamUpStr1_22[i].BeamW_150 = str1_150;
                        else if (dia == 25)
                            userTable.beamUpStr1_25[i].BeamW_150 = str1_150;
                    }

                    // The source cell's group number, row and column name fix the destination
                    // cell, and only the diameter suffix varies, so no two source cells can ever
                    // write the same destination cell. Because of that, the order in which columns
                    // and groups are processed within a row has no effect on the final contents of
                    // the tables.
                    string str1_180 = userTable.beamUpStr1[i].BeamW_180;
                    if (str1_180 != "" && str1_180 != "!!!!!")
                    {
                        // dia is declared inside each guarded block, so every block has its own
                        // variable. A result from an earlier column can never carry over into this
                        // one when this cell is skipped.
                        int dia = MyFunction.Function.StringToDia(str1_180, "d");
                        // Values already present in the other diameter lists are not cleared.
                        // Suppose this BeamW_180 cell was copied while it mapped to 16 and, after
                        // an edit, now maps to 18. Then beamUpStr1_16[i].BeamW_180 keeps the old
                        // text while beamUpStr1_18[i].BeamW_180 receives the new text.
                        if (dia == 14)
                            userTable.beamUpStr1_14[i].BeamW_180 = str1_180;
                        else if (dia == 16)
                            userTable.beamUpStr1_16[i].BeamW_180 = str1_180;
                        else if (dia == 18)
                            userTable.beamUpStr1_18[i].BeamW_180 = str1_180;
                        else if (dia == 20)
                            userTable.beamUpStr1_20[i].BeamW_180 = str1_180;
                        else if (dia == 22)
                            userTable.beamUpStr1_22[i].BeamW_180 = str1_180;
                        else if (dia == 25)
                            userTable.beamUpStr1_25[i].BeamW_180 = str1_180;
                    }

                    // Trace for this column: if beamUpStr1[2].BeamW_200 holds text for which
                    // StringToDia returns 18, the guard passes. The chain then fails the 14 and 16
                    // tests, and the third branch assigns that text to beamUpStr1_18[2].BeamW_200.
                    // The other columns of beamUpStr1_18[2] are not touched by this block.
                    string str1_200 = userTable.beamUpStr1[i].BeamW_200;
                    if (str1_200 != "" && str1_200 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(str1_200, "d");
                        if (dia == 14)
                            userTable.beamUpStr1_14[i].BeamW_200 = str1_200;
                        else if (dia == 16)
                            userTable.beamUpStr1_16[i].BeamW_200 = str1_200;
                        else if (dia == 18)
                            userTable.beamUpStr1_18[i].BeamW_200 = str1_200;
                        else if (dia == 20)
                            userTable.beamUpStr1_20[i].BeamW_200 = str1_200;
                        else if (dia == 22)
                            userTable.beamUpStr1_22[i].BeamW_200 = str1_200;
                        else if (dia == 25)
                            userTable.beamUpStr1_25[i].BeamW_200 = str1_200;
                    }

                    // A value only ever lands in the same-named property of the destination row.
                    // BeamW_250 here goes to BeamW_250 of one diameter list and never to a
                    // neighbouring BeamW_ property, so the diameter lists keep the same column
                    // layout as the source list.
                    string str1_250 = userTable.beamUpStr1[i].BeamW_250;
                    if (str1_250 != "" && str1_250 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(str1_250, "d");
                        if (dia == 14)
                            userTable.beamUpStr1_14[i].BeamW_250 = str1_250;
                        else if (dia == 16)
                            userTable.beamUpStr1_16[i].BeamW_250 = str1_250;
                        else if (dia == 18)
                            userTable.beamUpStr1_18[i].BeamW_250 = str1_250;
                        else if (dia == 20)
                            userTable.beamUpStr1_20[i].BeamW_250 = str1_250;
                        else if (dia == 22)
                            userTable.beamUpStr1_22[i].BeamW_250 = str1_250;
                        else if (dia == 25)
                            userTable.beamUpStr1_25[i].BeamW_250 = str1_250;
                    }

                    // Each row visits thirteen columns in each of the three groups, giving
                    // thirty-nine read-check-dispatch blocks per row. With beamUpStr1.Count at 5
                    // that is 195 cells examined and at most 195 assignments. A new BeamW_ column
                    // would need one such block in each group before it is copied at all.
                    string str1_300 = userTable.beamUpStr1[i].BeamW_300;
                    if (str1_300 != "" && str1_300 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(str1_300, "d");
                        if (dia == 14)
                            userTable.beamUpStr1_14[i].BeamW_300 = str1_300;
                        else if (dia == 16)
                            userTable.beamUpStr1_16[i].BeamW_300 = str1_300;
                        else if (dia == 18)
                            userTable.beamUpStr1_18[i].BeamW_300 = str1_300;
                        else if (dia == 20)
                            userTable.beamUpStr1_20[i].BeamW_300 = str1_300;
                        else if (dia == 22)
                            userTable.beamUpStr1_22[i].BeamW_300 = str1_300;
                        else if (dia == 25)
                            userTable.beamUpStr1_25[i].BeamW_300 = str1_300;
                    }

                    // Supporting another diameter means adding a branch to each of the thirty-nine
                    // chains, plus a matching list per group on userTable. Until that is done, a
                    // value that StringToDia returns but that has no branch here is ignored in
                    // every column.
                    string str1_350 = userTable.beamUpStr1[i].BeamW_350;
                    if (str1_350 != "" && str1_350 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(str1_350, "d");
                        if (dia == 14)
                            userTable.beamUpStr1_14[i].BeamW_350 = str1_350;
                        else if (dia == 16)
                            userTable.beamUpStr1_16[i].BeamW_350 = str1_350;
                        else if (dia == 18)
                            userTable.beamUpStr1_18[i].BeamW_350 = str1_350;
                        else if (dia == 20)
                            userTable.beamUpStr1_20[i].BeamW_350 = str1_350;
                        else if (dia == 22)
                            userTable.beamUpStr1_22[i].BeamW_350 = str1_350;
                        else if (dia == 25)
                            userTable.beamUpStr1_25[i].BeamW_350 = str1_350;
                    }

                    // This handler only reads the source lists. Pressing the button again with
                    // unchanged sources writes the same text to the same cells, so the tables end
                    // up as they were after the first run.
                    string str1_400 = userTable.beamUpStr1[i].BeamW_400;
                    if (str1_400 != "" && str1_400 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(str1_400, "d");
                        if (dia == 14)
                            userTable.beamUpStr1_14[i].BeamW_400 = str1_400;
                        else if (dia == 16)
                            userTable.beamUpStr1_16[i].BeamW_400 = str1_400;
                        else if (dia == 18)
                            userTable.beamUpStr1_18[i].BeamW_400 = str1_400;
                        else if (dia == 20)
                            userTable.beamUpStr1_20[i].BeamW_400 = str1_400;
                        else if (dia == 22)
                            userTable.beamUpStr1_22[i].BeamW_400 = str1_400;
                        else if (dia == 25)
                            userTable.beamUpStr1_25[i].BeamW_400 = str1_400;
                    }

                    // Every list is reached through userTable on each access. userTable and all
                    // twenty-one of its list members must therefore be set before the button is
                    // used; this handler checks none of them.
                    string str1_450 = userTable.beamUpStr1[i].BeamW_450;
                    if (str1_450 != "" && str1_450 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(str1_450, "d");
                        if (dia == 14)
                            userTable.beamUpStr1_14[i].BeamW_450 = str1_450;
                        else if (dia == 16)
                            userTable.beamUpStr1_16[i].BeamW_450 = str1_450;
                        else if (dia == 18)
                            userTable.beamUpStr1_18[i].BeamW_450 = str1_450;
                        else if (dia == 20)
                            userTable.beamUpStr1_20[i].BeamW_450 = str1_450;
                        else if (dia == 22)
                            userTable.beamUpStr1_22[i].BeamW_450 = str1_450;
                        else if (dia == 25)
                            userTable.beamUpStr1_25[i].BeamW_450 = str1_450;
                    }

                    // The assignment only sets a property on the row object already at index i of
                    // the chosen diameter list and never creates one. A row object must therefore
                    // exist at that position for every diameter a cell can map to.
                    string str1_500 = userTable.beamUpStr1[i].BeamW_500;
                    if (str1_500 != "" && str1_500 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(str1_500, "d");
                        if (dia == 14)
                            userTable.beamUpStr1_14[i].BeamW_500 = str1_500;
                        else if (dia == 16)
                            userTable.beamUpStr1_16[i].BeamW_500 = str1_500;
                        else if (dia == 18)
                            userTable.beamUpStr1_18[i].BeamW_500 = str1_500;
                        else if (dia == 20)
                            userTable.beamUpStr1_20[i].BeamW_500 = str1_500;
                        else if (dia == 22)
                            userTable.beamUpStr1_22[i].BeamW_500 = str1_500;
                        else if (dia == 25)
                            userTable.beamUpStr1_25[i].BeamW_500 = str1_500;
                    }

                    // Within one row, all group 1 columns are handled before any group 2 or group
                    // 3 column, and row i is finished in all three groups before row i + 1 begins.
                    // The only effect of this order is which writes have already happened if an
                    // exception interrupts the loop.
                    string str1_550 = userTable.beamUpStr1[i].BeamW_550;
                    if (str1_550 != "" && str1_550 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(str1_550, "d");
                        if (dia == 14)
                            userTable.beamUpStr1_14[i].BeamW_550 = str1_550;
                        else if (dia == 16)
                            userTable.beamUpStr1_16[i].BeamW_550 = str1_550;
                        else if (dia == 18)
                            userTable.beamUpStr1_18[i].BeamW_550 = str1_550;
                        else if (dia == 20)
                            userTable.beamUpStr1_20[i].BeamW_550 = str1_550;
                        else if (dia == 22)
                            userTable.beamUpStr1_22[i].BeamW_550 = str1_550;
                        else if (dia == 25)
                            userTable.beamUpStr1_25[i].BeamW_550 = str1_550;
                    }

                    // The empty and marker checks run before StringToDia, so those two values are
                    // never passed to it and can never be routed to a diameter list, whatever
                    // StringToDia would return for them.
                    string str1_600 = userTable.beamUpStr1[i].BeamW_600;
                    if (str1_600 != "" && str1_600 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(str1_600, "d");
                        if (dia == 14)
                            userTable.beamUpStr1_14[i].BeamW_600 = str1_600;
                        else if (dia == 16)
                            userTable.beamUpStr1_16[i].BeamW_600 = str1_600;
                        else if (dia == 18)
                            userTable.beamUpStr1_18[i].BeamW_600 = str1_600;
                        else if (dia == 20)
                            userTable.beamUpStr1_20[i].BeamW_600 = str1_600;
                        else if (dia == 22)
                            userTable.beamUpStr1_22[i].BeamW_600 = str1_600;
                        else if (dia == 25)
                            userTable.beamUpStr1_25[i].BeamW_600 = str1_600;
                    }

                    string str1_650 = userTable.beamUpStr1[i].BeamW_650;
                    if (str1_650 != "" && str1_650 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(str1_650, "d");
                        if (dia == 14)
                            userTable.beamUpStr1_14[i].BeamW_650 = str1_650;
                        else if (dia == 16)
                            userTable.beamUpStr1_16[i].BeamW_650 = str1_650;
                        else if (dia == 18)
                            userTable.beamUpStr1_18[i].BeamW_650 = str1_650;
                        else if (dia == 20)
                            userTable.beamUpStr1_20[i].BeamW_650 = str1_650;
                        else if (dia == 22)
                            userTable.beamUpStr1_22[i].BeamW_650 = str1_650;
                        else if (dia == 25)
                            userTable.beamUpStr1_25[i].BeamW_650 = str1_650;
                    }

                    // BeamW_700 is the last column of group 1. After this block the same thirteen
                    // columns are repeated for beamUpStr2, still at row i.
                    string str1_700 = userTable.beamUpStr1[i].BeamW_700;
                    if (str1_700 != "" && str1_700 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(str1_700, "d");
                        if (dia == 14)
                            userTable.beamUpStr1_14[i].BeamW_700 = str1_700;
                        else if (dia == 16)
                            userTable.beamUpStr1_16[i].BeamW_700 = str1_700;
                        else if (dia == 18)
                            userTable.beamUpStr1_18[i].BeamW_700 = str1_700;
                        else if (dia == 20)
                            userTable.beamUpStr1_20[i].BeamW_700 = str1_700;
                        else if (dia == 22)
                            userTable.beamUpStr1_22[i].BeamW_700 = str1_700;
                        else if (dia == 25)
                            userTable.beamUpStr1_25[i].BeamW_700 = str1_700;
                    }

                    // Group 2 reads beamUpStr2 and writes only to the beamUpStr2_ diameter lists.
                    // A cell in this group never reaches a beamUpStr1_ or beamUpStr3_ list, even
                    // when its diameter matches one of theirs.
                    string str2_150 = userTable.beamUpStr2[i].BeamW_150;
                    if (str2_150 != "" && str2_150 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(str2_150, "d");
                        if (dia == 14)
                            userTable.beamUpStr2_14[i].BeamW_150 = str2_150;
                        else if (dia == 16)
                            userTable.beamUpStr2_16[i].BeamW_150 = str2_150;
                        else if (dia == 18)
                            userTable.beamUpStr2_18[i].BeamW_150 = str2_150;
                        else if (dia == 20)
                            userTable.beamUpStr2_20[i].BeamW_150 = str2_150;
                        else if (dia == 22)
                            userTable.beamUpStr2_22[i].BeamW_150 = str2_150;
                        else if (dia == 25)
                            userTable.beamUpStr2_25[i].BeamW_150 = str2_150;
                    }

                    // StringToDia is called with the same second argument in every group, and
                    // neither the group nor the column is passed to it. Only the cell text varies
                    // between calls, while the destination group is fixed by which source list the
                    // cell came from.
                    string str2_180 = userTable.beamUpStr2[i].BeamW_180;
                    if (str2_180 != "" && str2_180 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(str2_180, "d");
                        if (dia == 14)
                            userTable.beamUpStr2_14[i].BeamW_180 = str2_180;
                        else if (dia == 16)
                            userTable.beamUpStr2_16[i].BeamW_180 = str2_180;
                        else if (dia == 18)
                            userTable.beamUpStr2_18[i].BeamW_180 = str2_180;
                        else if (dia == 20)
                            userTable.beamUpStr2_20[i].BeamW_180 = str2_180;
                        else if (dia == 22)
                            userTable.beamUpStr2_22[i].BeamW_180 = str2_180;
                        else if (dia == 25)
                            userTable.beamUpStr2_25[i].BeamW_180 = str2_180;
                    }

                    // Trace for a value mapping to 25: the five earlier tests (14, 16, 18, 20, 22)
                    // all fail. The last branch then assigns the text to
                    // beamUpStr2_25[i].BeamW_200, and no other list is written for this cell.
                    string str2_200 = userTable.beamUpStr2[i].BeamW_200;
                    if (str2_200 != "" && str2_200 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(str2_200, "d");
                        if (dia == 14)
                            userTable.beamUpStr2_14[i].BeamW_200 = str2_200;
                        else if (dia == 16)
                            userTable.beamUpStr2_16[i].BeamW_200 = str2_200;
                        else if (dia == 18)
                            userTable.beamUpStr2_18[i].BeamW_200 = str2_200;
                        else if (dia == 20)
                            userTable.beamUpStr2_20[i].BeamW_200 = str2_200;
                        else if (dia == 22)
                            userTable.beamUpStr2_22[i].BeamW_200 = str2_200;
                        else if (dia == 25)
                            userTable.beamUpStr2_25[i].BeamW_200 = str2_200;
                    }

                    string str2_250 = userTable.beamUpStr2[i].BeamW_250;
                    if (str2_250 != "" && str2_250 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(str2_250, "d");
                        if (dia == 14)
                            userTable.beamUpStr2_14[i].BeamW_250 = str2_250;
                        else if (dia == 16)
                            userTable.beamUpStr2_16[i].BeamW_250 = str2_250;
                        else if (dia == 18)
                            userTable.beamUpStr2_18[i].BeamW_250 = str2_250;
                        else if (dia == 20)
                            userTable.beamUpStr2_20[i].BeamW_250 = str2_250;
                        else if (dia == 22)
                            userTable.beamUpStr2_22[i].BeamW_250 = str2_250;
                        else if (dia == 25)
                            userTable.beamUpStr2_25[i].BeamW_250 = str2_250;
                    }

                    string str2_300 = userTable.beamUpStr2[i].BeamW_300;
                    if (str2_300 != "" && str2_300 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(str2_300, "d");
                        if (dia == 14)
                            userTable.beamUpStr2_14[i].BeamW_300 = str2_300;
                        else if (dia == 16)
                            userTable.beamUpStr2_16[i].BeamW_300 = str2_300;
                        else if (dia == 18)
                            userTable.beamUpStr2_18[i].BeamW_300 = str2_300;
                        else if (dia == 20)
                            userTable.beamUpStr2_20[i].BeamW_300 = str2_300;
                        else if (dia == 22)
                            userTable.beamUpStr2_22[i].BeamW_300 = str2_300;
                        else if (dia == 25)
                            userTable.beamUpStr2_25[i].BeamW_300 = str2_300;
                    }

                    string str2_350 = userTable.beamUpStr2[i].BeamW_350;
                    if (str2_350 != "" && str2_350 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(str2_350, "d");
                        if (dia == 14)
                            userTable.beamUpStr2_14[i].BeamW_350 = str2_350;
                        else if (dia == 16)
                            userTable.beamUpStr2_16[i].BeamW_350 = str2_350;
                        else if (dia == 18)
                            userTable.beamUpStr2_18[i].BeamW_350 = str2_350;
                        else if (dia == 20)
                            userTable.beamUpStr2_20[i].BeamW_350 = str2_350;
                        else if (dia == 22)
                            userTable.beamUpStr2_22[i].BeamW_350 = str2_350;
                        else if (dia == 25)
                            userTable.beamUpStr2_25[i].BeamW_350 = str2_350;
                    }

                    string str2_400 = userTable.beamUpStr2[i].BeamW_400;
                    if (str2_400 != "" && str2_400 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(str2_400, "d");
                        if (dia == 14)
                            userTable.beamUpStr2_14[i].BeamW_400 = str2_400;
                        else if (dia == 16)
                            userTable.beamUpStr2_16[i].BeamW_400 = str2_400;
                        else if (dia == 18)
                            userTable.beamUpStr2_18[i].BeamW_400 = str2_400;
                        else if (dia == 20)
                            userTable.beamUpStr2_20[i].BeamW_400 = str2_400;
                        else if (dia == 22)
                            userTable.beamUpStr2_22[i].BeamW_400 = str2_400;
                        else if (dia == 25)
                            userTable.beamUpStr2_25[i].BeamW_400 = str2_400;
                    }

                    string str2_450 = userTable.beamUpStr2[i].BeamW_450;
                    if (str2_450 != "" && str2_450 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(str2_450, "d");
                        if (dia == 14)
                            userTable.beamUpStr2_14[i].BeamW_450 = str2_450;
                        else if (dia == 16)
                            userTable.beamUpStr2_16[i].BeamW_450 = str2_450;
                        else if (dia == 18)
                            userTable.beamUpStr2_18[i].BeamW_450 = str2_450;
                        else if (dia == 20)
                            userTable.beamUpStr2_20[i].BeamW_450 = str2_450;
                        else if (dia == 22)
                            userTable.beamUpStr2_22[i].BeamW_450 = str2_450;
                        else if (dia == 25)
                            userTable.beamUpStr2_25[i].BeamW_450 = str2_450;
                    }

                    // Only the BeamW_ properties are copied. Nothing else from the source row
                    // object is transferred, and the destination row object itself is kept, with
                    // just one property replaced.
                    string str2_500 = userTable.beamUpStr2[i].BeamW_500;
                    if (str2_500 != "" && str2_500 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(str2_500, "d");
                        if (dia == 14)
                            userTable.beamUpStr2_14[i].BeamW_500 = str2_500;
                        else if (dia == 16)
                            userTable.beamUpStr2_16[i].BeamW_500 = str2_500;
                        else if (dia == 18)
                            userTable.beamUpStr2_18[i].BeamW_500 = str2_500;
                        else if (dia == 20)
                            userTable.beamUpStr2_20[i].BeamW_500 = str2_500;
                        else if (dia == 22)
                            userTable.beamUpStr2_22[i].BeamW_500 = str2_500;
                        else if (dia == 25)
                            userTable.beamUpStr2_25[i].BeamW_500 = str2_500;
                    }

                    string str2_550 = userTable.beamUpStr2[i].BeamW_550;
                    if (str2_550 != "" && str2_550 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(str2_550, "d");
                        if (dia == 14)
                            userTable.beamUpStr2_14[i].BeamW_550 = str2_550;
                        else if (dia == 16)
                            userTable.beamUpStr2_16[i].BeamW_550 = str2_550;
                        else if (dia == 18)
                            userTable.beamUpStr2_18[i].BeamW_550 = str2_550;
                        else if (dia == 20)
                            userTable.beamUpStr2_20[i].BeamW_550 = str2_550;
                        else if (dia == 22)
                            userTable.beamUpStr2_22[i].BeamW_550 = str2_550;
                        else if (dia == 25)
                            userTable.beamUpStr2_25[i].BeamW_550 = str2_550;
                    }

                    string str2_600 = userTable.beamUpStr2[i].BeamW_600;
                    if (str2_600 != "" && str2_600 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(str2_600, "d");
                        if (dia == 14)
                            userTable.beamUpStr2_14[i].BeamW_600 = str2_600;
                        else if (dia == 16)
                            userTable.beamUpStr2_16[i].BeamW_600 = str2_600;
                        else if (dia == 18)
                            userTable.beamUpStr2_18[i].BeamW_600 = str2_600;
                        else if (dia == 20)
                            userTable.beamUpStr2_20[i].BeamW_600 = str2_600;
                        else if (dia == 22)
                            userTable.beamUpStr2_22[i].BeamW_600 = str2_600;
                        else if (dia == 25)
                            userTable.beamUpStr2_25[i].BeamW_600 = str2_600;
                    }

                    string str2_650 = userTable.beamUpStr2[i].BeamW_650;
                    if (str2_650 != "" && str2_650 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(str2_650, "d");
                        if (dia == 14)
                            userTable.beamUpStr2_14[i].BeamW_650 = str2_650;
                        else if (dia == 16)
                            userTable.beamUpStr2_16[i].BeamW_650 = str2_650;
                        else if (dia == 18)
                            userTable.beamUpStr2_18[i].BeamW_650 = str2_650;
                        else if (dia == 20)
                            userTable.beamUpStr2_20[i].BeamW_650 = str2_650;
                        else if (dia == 22)
                            userTable.beamUpStr2_22[i].BeamW_650 = str2_650;
                        else if (dia == 25)
                            userTable.beamUpStr2_25[i].BeamW_650 = str2_650;
                    }

                    string str2_700 = userTable.beamUpStr2[i].BeamW_700;
                    if (str2_700 != "" && str2_700 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(str2_700, "d");
                        if (dia == 14)
                            userTable.beamUpStr2_14[i].BeamW_700 = str2_700;
                        else if (dia == 16)
                            userTable.beamUpStr2_16[i].BeamW_700 = str2_700;
                        else if (dia == 18)
                            userTable.beamUpStr2_18[i].BeamW_700 = str2_700;
                        else if (dia == 20)
                            userTable.beamUpStr2_20[i].BeamW_700 = str2_700;
                        else if (dia == 22)
                            userTable.beamUpStr2_22[i].BeamW_700 = str2_700;
                        else if (dia == 25)
                            userTable.beamUpStr2_25[i].BeamW_700 = str2_700;
                    }

                    // Group 3 is the last of the three and writes only to the beamUpStr3_ lists.
                    // For instance, a beamUpStr3[i].BeamW_150 cell mapping to 14 goes to
                    // beamUpStr3_14[i].BeamW_150.
                    string str3_150 = userTable.beamUpStr3[i].BeamW_150;
                    if (str3_150 != "" && str3_150 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(str3_150, "d");
                        if (dia == 14)
                            userTable.beamUpStr3_14[i].BeamW_150 = str3_150;
                        else if (dia == 16)
                            userTable.beamUpStr3_16[i].BeamW_150 = str3_150;
                        else if (dia == 18)
                            userTable.beamUpStr3_18[i].BeamW_150 = str3_150;
                        else if (dia == 20)
                            userTable.beamUpStr3_20[i].BeamW_150 = str3_150;
                        else if (dia == 22)
                            userTable.beamUpStr3_22[i].BeamW_150 = str3_150;
                        else if (dia == 25)
                            userTable.beamUpStr3_25[i].BeamW_150 = str3_150;
                    }

                    string str3_180 = userTable.beamUpStr3[i].BeamW_180;
                    if (str3_180 != "" && str3_180 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(str3_180, "d");
                        if (dia == 14)
                            userTable.beamUpStr3_14[i].BeamW_180 = str3_180;
                        else if (dia == 16)
                            userTable.beamUpStr3_16[i].BeamW_180 = str3_180;
                        else if (dia == 18)
                            userTable.beamUpStr3_18[i].BeamW_180 = str3_180;
                        else if (dia == 20)
                            userTable.beamUpStr3_20[i].BeamW_180 = str3_180;
                        else if (dia == 22)
                            userTable.beamUpStr3_22[i].BeamW_180 = str3_180;
                        else if (dia == 25)
                            userTable.beamUpStr3_25[i].BeamW_180 = str3_180;
                    }

                    string str3_200 = userTable.beamUpStr3[i].BeamW_200;
                    if (str3_200 != "" && str3_200 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(str3_200, "d");
                        if (dia == 14)
                            userTable.beamUpStr3_14[i].BeamW_200 = str3_200;
                        else if (dia == 16)
                            userTable.beamUpStr3_16[i].BeamW_200 = str3_200;
                        else if (dia == 18)
                            userTable.beamUpStr3_18[i].BeamW_200 = str3_200;
                        else if (dia == 20)
                            userTable.beamUpStr3_20[i].BeamW_200 = str3_200;
                        else if (dia == 22)
                            userTable.beamUpStr3_22[i].BeamW_200 = str3_200;
                        else if (dia == 25)
                            userTable.beamUpStr3_25[i].BeamW_200 = str3_200;
                    }

                    string str3_250 = userTable.beamUpStr3[i].BeamW_250;
                    if (str3_250 != "" && str3_250 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(str3_250, "d");
                        if (dia == 14)
                            userTable.beamUpStr3_14[i].BeamW_250 = str3_250;
                        else if (dia == 16)
                            userTable.beamUpStr3_16[i].BeamW_250 = str3_250;
                        else if (dia == 18)
                            userTable.beamUpStr3_18[i].BeamW_250 = str3_250;
                        else if (dia == 20)
                            userTable.beamUpStr3_20[i].BeamW_250 = str3_250;
                        else if (dia == 22)
                            userTable.beamUpStr3_22[i].BeamW_250 = str3_250;
                        else if (dia == 25)
                            userTable.beamUpStr3_25[i].BeamW_250 = str3_250;
                    }

                    // After the loop, each diameter list row can hold a mix of old and new values.
                    // For example, beamUpStr3_20[i] has new text in exactly those BeamW_ columns
                    // whose beamUpStr3[i] cell mapped to 20, while its other columns keep whatever
                    // they held before.
                    string str3_300 = userTable.beamUpStr3[i].BeamW_300;
                    if (str3_300 != "" && str3_300 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(str3_300, "d");
                        if (dia == 14)
                            userTable.beamUpStr3_14[i].BeamW_300 = str3_300;
                        else if (dia == 16)
                            userTable.beamUpStr3_16[i].BeamW_300 = str3_300;
                        else if (dia == 18)
                            userTable.beamUpStr3_18[i].BeamW_300 = str3_300;
                        else if (dia == 20)
                            userTable.beamUpStr3_20[i].BeamW_300 = str3_300;
                        else if (dia == 22)
                            userTable.beamUpStr3_22[i].BeamW_300 = str3_300;
                        else if (dia == 25)
                            userTable.beamUpStr3_25[i].BeamW_300 = str3_300;
                    }

                    string str3_350 = userTable.beamUpStr3[i].BeamW_350;
                    if (str3_350 != "" && str3_350 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(str3_350, "d");
                        if (dia == 14)
                            userTable.beamUpStr3_14[i].BeamW_350 = str3_350;
                        else if (dia == 16)
                            userTable.beamUpStr3_16[i].BeamW_350 = str3_350;
                        else if (dia == 18)
                            userTable.beamUpStr3_18[i].BeamW_350 = str3_350;
                        else if (dia == 20)
                            userTable.beamUpStr3_20[i].BeamW_350 = str3_350;
                        else if (dia == 22)
                            userTable.beamUpStr3_22[i].BeamW_350 = str3_350;
                        else if (dia == 25)
                            userTable.beamUpStr3_25[i].BeamW_350 = str3_350;
                    }

                    string str3_400 = userTable.beamUpStr3[i].BeamW_400;
                    if (str3_400 != "" && str3_400 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(str3_400, "d");
                        if (dia == 14)
                            userTable.beamUpStr3_14[i].BeamW_400 = str3_400;
                        else if (dia == 16)
                            userTable.beamUpStr3_16[i].BeamW_400 = str3_400;
                        else if (dia == 18)
                            userTable.beamUpStr3_18[i].BeamW_400 = str3_400;
                        else if (dia == 20)
                            userTable.beamUpStr3_20[i].BeamW_400 = str3_400;
                        else if (dia == 22)
                            userTable.beamUpStr3_22[i].BeamW_400 = str3_400;
                        else if (dia == 25)
                            userTable.beamUpStr3_25[i].BeamW_400 = str3_400;
                    }

                    string str3_450 = userTable.beamUpStr3[i].BeamW_450;
                    if (str3_450 != "" && str3_450 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(str3_450, "d");
                        if (dia == 14)
                            userTable.beamUpStr3_14[i].BeamW_450 = str3_450;
                        else if (dia == 16)
                            userTable.beamUpStr3_16[i].BeamW_450 = str3_450;
                        else if (dia == 18)
                            userTable.beamUpStr3_18[i].BeamW_450 = str3_450;
                        else if (dia == 20)
                            userTable.beamUpStr3_20[i].BeamW_450 = str3_450;
                        else if (dia == 22)
                            userTable.beamUpStr3_22[i].BeamW_450 = str3_450;
                        else if (dia == 25)
                            userTable.beamUpStr3_25[i].BeamW_450 = str3_450;
                    }

                    string str3_500 = userTable.beamUpStr3[i].BeamW_500;
                    if (str3_500 != "" && str3_500 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(str3_500, "d");
                        if (dia == 14)
                            userTable.beamUpStr3_14[i].BeamW_500 = str3_500;
                        else if (dia == 16)
                            userTable.beamUpStr3_16[i].BeamW_500 = str3_500;
                        else if (dia == 18)
                            userTable.beamUpStr3_18[i].BeamW_500 = str3_500;
                        else if (dia == 20)
                            userTable.beamUpStr3_20[i].BeamW_500 = str3_500;
                        else if (dia == 22)
                            userTable.beamUpStr3_22[i].BeamW_500 = str3_500;
                        else if (dia == 25)
                            userTable.beamUpStr3_25[i].BeamW_500 = str3_500;
                    }

                    string str3_550 = userTable.beamUpStr3[i].BeamW_550;
                    if (str3_550 != "" && str3_550 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(str3_550, "d");
                        if (dia == 14)
                            userTable.beamUpStr3_14[i].BeamW_550 = str3_550;
                        else if (dia == 16)
                            userTable.beamUpStr3_16[i].BeamW_550 = str3_550;
                        else if (dia == 18)
                            userTable.beamUpStr3_18[i].BeamW_550 = str3_550;
                        else if (dia == 20)
                            userTable.beamUpStr3_20[i].BeamW_550 = str3_550;
                        else if (dia == 22)
                            userTable.beamUpStr3_22[i].BeamW_550 = str3_550;
                        else if (dia == 25)
                            userTable.beamUpStr3_25[i].BeamW_550 = str3_550;
                    }

                    string str3_600 = userTable.beamUpStr3[i].BeamW_600;
                    if (str3_600 != "" && str3_600 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(str3_600, "d");
                        if (dia == 14)
                            userTable.beamUpStr3_14[i].BeamW_600 = str3_600;
                        else if (dia == 16)
                            userTable.beamUpStr3_16[i].BeamW_600 = str3_600;
                        else if (dia == 18)
                            userTable.beamUpStr3_18[i].BeamW_600 = str3_600;
                        else if (dia == 20)
                            userTable.beamUpStr3_20[i].BeamW_600 = str3_600;
                        else if (dia == 22)
                            userTable.beamUpStr3_22[i].BeamW_600 = str3_600;
                        else if (dia == 25)
                            userTable.beamUpStr3_25[i].BeamW_600 = str3_600;
                    }

                    string str3_650 = userTable.beamUpStr3[i].BeamW_650;
                    if (str3_650 != "" && str3_650 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(str3_650, "d");
                        if (dia == 14)
                            userTable.beamUpStr3_14[i].BeamW_650 = str3_650;
                        else if (dia == 16)
                            userTable.beamUpStr3_16[i].BeamW_650 = str3_650;
                        else if (dia == 18)
                            userTable.beamUpStr3_18[i].BeamW_650 = str3_650;
                        else if (dia == 20)
                            userTable.beamUpStr3_20[i].BeamW_650 = str3_650;
                        else if (dia == 22)
                            userTable.beamUpStr3_22[i].BeamW_650 = str3_650;
                        else if (dia == 25)
                            userTable.beamUpStr3_25[i].BeamW_650 = str3_650;
                    }

                    // This is the final block of the row. Once it finishes, i is incremented and
                    // the same thirty-nine blocks run for the next row, until i reaches
                    // beamUpStr1.Count.
                    string str3_700 = userTable.beamUpStr3[i].BeamW_700;
                    if (str3_700 != "" && str3_700 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(str3_700, "d");
                        if (dia == 14)
                            userTable.beamUpStr3_14[i].BeamW_700 = str3_700;
                        else if (dia == 16)
                            userTable.beamUpStr3_16[i].BeamW_700 = str3_700;
                        else if (dia == 18)
                            userTable.beamUpStr3_18[i].BeamW_700 = str3_700;
                        else if (dia == 20)
                            userTable.beamUpStr3_20[i].BeamW_700 = str3_700;
                        else if (dia == 22)
                            userTable.beamUpStr3_22[i].BeamW_700 = str3_700;
                        else if (dia == 25)
                            userTable.beamUpStr3_25[i].BeamW_700 = str3_700;
                    }
                }
                // The completion message appears after the loop regardless of how many cells were
                // actually copied, including none. It confirms only that every row was visited
                // without an exception. Its text says the data of the table named in quotes has
                // been synchronised into this table.
                System.Windows.Forms.MessageBox.Show("已成功将“抗震梁纵筋配筋倾向表”中的数据同步到此表");
            }
        }
    }
}
