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
        /// Copies each filled cell of the three source rows (beamUpStr1 to beamUpStr3) into the
        /// same row and same BeamW_ column of the per-diameter table named by that cell's bar
        /// diameter. Every column from BeamW_150 to BeamW_700 gets the same skip-and-route block. A
        /// new width column needs a block here for each of the three rows.
        /// </summary>
        private void button3_Click(object sender, RoutedEventArgs e)
        {
            // Nothing is written unless the user presses OK. Cancel leaves every table as it was.
            if (System.Windows.Forms.MessageBox.Show("该操作会用“抗震梁纵筋倾向表”的数据覆盖当前表格对应位置的数据，\n\r" +
                "是否继续？", "提示", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question) ==
                System.Windows.Forms.DialogResult.OK)
            {
                // One index i walks all three source tables, so beamUpStr2, beamUpStr3 and every
                // per-diameter table must have at least as many rows as beamUpStr1. Rows past
                // beamUpStr1.Count in any of them are never visited.
                for (int i = 0; i < userTable.beamUpStr1.Count; i++)
                {
                    // The row index and the width column are kept as they are, so a cell only
                    // moves between tables, never to another position.
                    string mA1606 = userTable.beamUpStr1[i].BeamW_150;
                    // Empty cells and the "!!!!!" marker are skipped, so the matching cell in
                    // every per-diameter table keeps its old content. Only filled cells overwrite
                    // anything.
                    if (mA1606 != "" && mA1606 != "!!!!!")
                    {
                        // The diameter decides the single target table. A value whose diameter is
                        // not 14, 16, 18, 20, 22 or 25 matches no branch and is dropped without
                        // notice.
                        int dia = MyFunction.Function.StringToDia(mA1606, "d");
                        // Only the table for this diameter is written. For example, a 20 mm value
                        // lands in beamUpStr1_20 at row i, and the cells at row i in the _14, _16,
                        // _18, _22 and _25 tables are not cleared.
                        if (dia == 14)
                            userTable.beamUpStr1_14[i].BeamW_150 = mA1606;
                        else if (dia == 16)
                            userTable.beamUpStr1_16[i].BeamW_150 = mA1606;
                        else if (dia == 18)
                            userTable.beamUpStr1_18[i].BeamW_150 = mA1606;
                        else if (dia == 20)
                            userTable.beamUpStr1_20[i].BeamW_150 = mA1606;
                        else if (dia == 22)
                            userTable.beamUpStr1_22[i].BeamW_150 = mA1606;
                        else if (dia == 25)
                            userTable.beamUpStr1_25[i].BeamW_150 = mA1606;
                    }

                    // Same skip rule and routing as BeamW_150, applied to the 180 column.
                    string mA1607 = userTable.beamUpStr1[i].BeamW_180;
                    if (mA1607 != "" && mA1607 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(mA1607, "d");
                        if (dia == 14)
                            userTable.beamUpStr1_14[i].BeamW_180 = mA1607;
                        else if (dia == 16)
                            userTable.beamUpStr1_16[i].BeamW_180 = mA1607;
                        else if (dia == 18)
                            userTable.beamUpStr1_18[i].BeamW_180 = mA1607;
                        else if (dia == 20)
                            userTable.beamUpStr1_20[i].BeamW_180 = mA1607;
                        else if (dia == 22)
                            userTable.beamUpStr1_22[i].BeamW_180 = mA1607;
                        else if (dia == 25)
                            userTable.beamUpStr1_25[i].BeamW_180 = mA1607;
                    }

                    string mA1608 = userTable.beamUpStr1[i].BeamW_200;
                    if (mA1608 != "" && mA1608 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(mA1608, "d");
                        if (dia == 14)
                            userTable.beamUpStr1_14[i].BeamW_200 = mA1608;
                        else if (dia == 16)
                            userTable.beamUpStr1_16[i].BeamW_200 = mA1608;
                        else if (dia == 18)
                            userTable.beamUpStr1_18[i].BeamW_200 = mA1608;
                        else if (dia == 20)
                            userTable.beamUpStr1_20[i].BeamW_200 = mA1608;
                        else if (dia == 22)
                            userTable.beamUpStr1_22[i].BeamW_200 = mA1608;
                        else if (dia == 25)
                            userTable.beamUpStr1_25[i].BeamW_200 = mA1608;
                    }

                    string mA1609 = userTable.beamUpStr1[i].BeamW_250;
                    if (mA1609 != "" && mA1609 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(mA1609, "d");
                        if (dia == 14)
                            userTable.beamUpStr1_14[i].BeamW_250 = mA1609;
                        else if (dia == 16)
                            userTable.beamUpStr1_16[i].BeamW_250 = mA1609;
                        else if (dia == 18)
                            userTable.beamUpStr1_18[i].BeamW_250 = mA1609;
                        else if (dia == 20)
                            userTable.beamUpStr1_20[i].BeamW_250 = mA1609;
                        else if (dia == 22)
                            userTable.beamUpStr1_22[i].BeamW_250 = mA1609;
                        else if (dia == 25)
                            userTable.beamUpStr1_25[i].BeamW_250 = mA1609;
                    }

                    string mA1610 = userTable.beamUpStr1[i].BeamW_300;
                    if (mA1610 != "" && mA1610 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(mA1610, "d");
                        if (dia == 14)
                            userTable.beamUpStr1_14[i].BeamW_300 = mA1610;
                        else if (dia == 16)
                            userTable.beamUpStr1_16[i].BeamW_300 = mA1610;
                        else if (dia == 18)
                            userTable.beamUpStr1_18[i].BeamW_300 = mA1610;
                        else if (dia == 20)
                            userTable.beamUpStr1_20[i].BeamW_300 = mA1610;
                        else if (dia == 22)
                            userTable.beamUpStr1_22[i].BeamW_300 = mA1610;
                        else if (dia == 25)
                            userTable.beamUpStr1_25[i].BeamW_300 = mA1610;
                    }

                    string mA1611 = userTable.beamUpStr1[i].BeamW_350;
                    if (mA1611 != "" && mA1611 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(mA1611, "d");
                        if (dia == 14)
                            userTable.beamUpStr1_14[i].BeamW_350 = mA1611;
                        else if (dia == 16)
                            userTable.beamUpStr1_16[i].BeamW_350 = mA1611;
                        else if (dia == 18)
                            userTable.beamUpStr1_18[i].BeamW_350 = mA1611;
                        else if (dia == 20)
                            userTable.beamUpStr1_20[i].BeamW_350 = mA1611;
                        else if (dia == 22)
                            userTable.beamUpStr1_22[i].BeamW_350 = mA1611;
                        else if (dia == 25)
                            userTable.beamUpStr1_25[i].BeamW_350 = mA1611;
                    }

                    string mA1612 = userTable.beamUpStr1[i].BeamW_400;
                    if (mA1612 != "" && mA1612 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(mA1612, "d");
                        if (dia == 14)
                            userTable.beamUpStr1_14[i].BeamW_400 = mA1612;
                        else if (dia == 16)
                            userTable.beamUpStr1_16[i].BeamW_400 = mA1612;
                        else if (dia == 18)
                            userTable.beamUpStr1_18[i].BeamW_400 = mA1612;
                        else if (dia == 20)
                            userTable.beamUpStr1_20[i].BeamW_400 = mA1612;
                        else if (dia == 22)
                            userTable.beamUpStr1_22[i].BeamW_400 = mA1612;
                        else if (dia == 25)
                            userTable.beamUpStr1_25[i].BeamW_400 = mA1612;
                    }

                    string mA1613 = userTable.beamUpStr1[i].BeamW_450;
                    if (mA1613 != "" && mA1613 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(mA1613, "d");
                        if (dia == 14)
                            userTable.beamUpStr1_14[i].BeamW_450 = mA1613;
                        else if (dia == 16)
                            userTable.beamUpStr1_16[i].BeamW_450 = mA1613;
                        else if (dia == 18)
                            userTable.beamUpStr1_18[i].BeamW_450 = mA1613;
                        else if (dia == 20)
                            userTable.beamUpStr1_20[i].BeamW_450 = mA1613;
                        else if (dia == 22)
                            userTable.beamUpStr1_22[i].BeamW_450 = mA1613;
                        else if (dia == 25)
                            userTable.beamUpStr1_25[i].BeamW_450 = mA1613;
                    }

                    string mA1614 = userTable.beamUpStr1[i].BeamW_500;
                    if (mA1614 != "" && mA1614 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(mA1614, "d");
                        if (dia == 14)
                            userTable.beamUpStr1_14[i].BeamW_500 = mA1614;
                        else if (dia == 16)
                            userTable.beamUpStr1_16[i].BeamW_500 = mA1614;
                        else if (dia == 18)
                            userTable.beamUpStr1_18[i].BeamW_500 = mA1614;
                        else if (dia == 20)
                            userTable.beamUpStr1_20[i].BeamW_500 = mA1614;
                        else if (dia == 22)
                            userTable.beamUpStr1_22[i].BeamW_500 = mA1614;
                        else if (dia == 25)
                            userTable.beamUpStr1_25[i].BeamW_500 = mA1614;
                    }

                    string mA1615 = userTable.beamUpStr1[i].BeamW_550;
                    if (mA1615 != "" && mA1615 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(mA1615, "d");
                        if (dia == 14)
                            userTable.beamUpStr1_14[i].BeamW_550 = mA1615;
                        else if (dia == 16)
                            userTable.beamUpStr1_16[i].BeamW_550 = mA1615;
                        else if (dia == 18)
                            userTable.beamUpStr1_18[i].BeamW_550 = mA1615;
                        else if (dia == 20)
                            userTable.beamUpStr1_20[i].BeamW_550 = mA1615;
                        else if (dia == 22)
                            userTable.beamUpStr1_22[i].BeamW_550 = mA1615;
                        else if (dia == 25)
                            userTable.beamUpStr1_25[i].BeamW_550 = mA1615;
                    }

                    string mA1616 = userTable.beamUpStr1[i].BeamW_600;
                    if (mA1616 != "" && mA1616 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(mA1616, "d");
                        if (dia == 14)
                            userTable.beamUpStr1_14[i].BeamW_600 = mA1616;
                        else if (dia == 16)
                            userTable.beamUpStr1_16[i].BeamW_600 = mA1616;
                        else if (dia == 18)
                            userTable.beamUpStr1_18[i].BeamW_600 = mA1616;
                        else if (dia == 20)
                            userTable.beamUpStr1_20[i].BeamW_600 = mA1616;
                        else if (dia == 22)
                            userTable.beamUpStr1_22[i].BeamW_600 = mA1616;
                        else if (dia == 25)
                            userTable.beamUpStr1_25[i].BeamW_600 = mA1616;
                    }

                    string mA1617 = userTable.beamUpStr1[i].BeamW_650;
                    if (mA1617 != "" && mA1617 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(mA1617, "d");
                        if (dia == 14)
                            userTable.beamUpStr1_14[i].BeamW_650 = mA1617;
                        else if (dia == 16)
                            userTable.beamUpStr1_16[i].BeamW_650 = mA1617;
                        else if (dia == 18)
                            userTable.beamUpStr1_18[i].BeamW_650 = mA1617;
                        else if (dia == 20)
                            userTable.beamUpStr1_20[i].BeamW_650 = mA1617;
                        else if (dia == 22)
                            userTable.beamUpStr1_22[i].BeamW_650 = mA1617;
                        else if (dia == 25)
                            userTable.beamUpStr1_25[i].BeamW_650 = mA1617;
                    }

                    string mA1618 = userTable.beamUpStr1[i].BeamW_700;
                    if (mA1618 != "" && mA1618 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(mA1618, "d");
                        if (dia == 14)
                            userTable.beamUpStr1_14[i].BeamW_700 = mA1618;
                        else if (dia == 16)
                            userTable.beamUpStr1_16[i].BeamW_700 = mA1618;
                        else if (dia == 18)
                            userTable.beamUpStr1_18[i].BeamW_700 = mA1618;
                        else if (dia == 20)
                            userTable.beamUpStr1_20[i].BeamW_700 = mA1618;
                        else if (dia == 22)
                            userTable.beamUpStr1_22[i].BeamW_700 = mA1618;
                        else if (dia == 25)
                            userTable.beamUpStr1_25[i].BeamW_700 = mA1618;
                    }

                    // Row 2 follows the same rules, reading beamUpStr2 and writing only the
                    // beamUpStr2_ tables.
                    string mA1619 = userTable.beamUpStr2[i].BeamW_150;
                    if (mA1619 != "" && mA1619 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(mA1619, "d");
                        if (dia == 14)
                            userTable.beamUpStr2_14[i].BeamW_150 = mA1619;
                        else if (dia == 16)
                            userTable.beamUpStr2_16[i].BeamW_150 = mA1619;
                        else if (dia == 18)
                            userTable.beamUpStr2_18[i].BeamW_150 = mA1619;
                        else if (dia == 20)
                            userTable.beamUpStr2_20[i].BeamW_150 = mA1619;
                        else if (dia == 22)
                            userTable.beamUpStr2_22[i].BeamW_150 = mA1619;
                        else if (dia == 25)
                            userTable.beamUpStr2_25[i].BeamW_150 = mA1619;
                    }

                    string mA1620 = userTable.beamUpStr2[i].BeamW_180;
                    if (mA1620 != "" && mA1620 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(mA1620, "d");
                        if (dia == 14)
                            userTable.beamUpStr2_14[i].BeamW_180 = mA1620;
                        else if (dia == 16)
                            userTable.beamUpStr2_16[i].BeamW_180 = mA1620;
                        else if (dia == 18)
                            userTable.beamUpStr2_18[i].BeamW_180 = mA1620;
                        else if (dia == 20)
                            userTable.beamUpStr2_20[i].BeamW_180 = mA1620;
                        else if (dia == 22)
                            userTable.beamUpStr2_22[i].BeamW_180 = mA1620;
                        else if (dia == 25)
                            userTable.beamUpStr2_25[i].BeamW_180 = mA1620;
                    }

                    string mA1621 = userTable.beamUpStr2[i].BeamW_200;
                    if (mA1621 != "" && mA1621 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(mA1621, "d");
                        if (dia == 14)
                            userTable.beamUpStr2_14[i].BeamW_200 = mA1621;
                        else if (dia == 16)
                            userTable.beamUpStr2_16[i].BeamW_200 = mA1621;
                        else if (dia == 18)
                            userTable.beamUpStr2_18[i].BeamW_200 = mA1621;
                        else if (dia == 20)
                            userTable.beamUpStr2_20[i].BeamW_200 = mA1621;
                        else if (dia == 22)
                            userTable.beamUpStr2_22[i].BeamW_200 = mA1621;
                        else if (dia == 25)
                            userTable.beamUpStr2_25[i].BeamW_200 = mA1621;
                    }

                    string mA1622 = userTable.beamUpStr2[i].BeamW_250;
                    if (mA1622 != "" && mA1622 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(mA1622, "d");
                        if (dia == 14)
                            userTable.beamUpStr2_14[i].BeamW_250 = mA1622;
                        else if (dia == 16)
                            userTable.beamUpStr2_16[i].BeamW_250 = mA1622;
                        else if (dia == 18)
                            userTable.beamUpStr2_18[i].BeamW_250 = mA1622;
                        else if (dia == 20)
                            userTable.beamUpStr2_20[i].BeamW_250 = mA1622;
                        else if (dia == 22)
                            userTable.beamUpStr2_22[i].BeamW_250 = mA1622;
                        else if (dia == 25)
                            userTable.beamUpStr2_25[i].BeamW_250 = mA1622;
                    }

                    string mA1623 = userTable.beamUpStr2[i].BeamW_300;
                    if (mA1623 != "" && mA1623 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(mA1623, "d");
                        if (dia == 14)
                            userTable.beamUpStr2_14[i].BeamW_300 = mA1623;
                        else if (dia == 16)
                            userTable.beamUpStr2_16[i].BeamW_300 = mA1623;
                        else if (dia == 18)
                            userTable.beamUpStr2_18[i].BeamW_300 = mA1623;
                        else if (dia == 20)
                            userTable.beamUpStr2_20[i].BeamW_300 = mA1623;
                        else if (dia == 22)
                            userTable.beamUpStr2_22[i].BeamW_300 = mA1623;
                        else if (dia == 25)
                            userTable.beamUpStr2_25[i].BeamW_300 = mA1623;
                    }

                    string mA1624 = userTable.beamUpStr2[i].BeamW_350;
                    if (mA1624 != "" && mA1624 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(mA1624, "d");
                        if (dia == 14)
                            userTable.beamUpStr2_14[i].BeamW_350 = mA1624;
                        else if (dia == 16)
                            userTable.beamUpStr2_16[i].BeamW_350 = mA1624;
                        else if (dia == 18)
                            userTable.beamUpStr2_18[i].BeamW_350 = mA1624;
                        else if (dia == 20)
                            userTable.beamUpStr2_20[i].BeamW_350 = mA1624;
                        else if (dia == 22)
                            userTable.beamUpStr2_22[i].BeamW_350 = mA1624;
                        else if (dia == 25)
                            userTable.beamUpStr2_25[i].BeamW_350 = mA1624;
                    }

                    string mA1625 = userTable.beamUpStr2[i].BeamW_400;
                    if (mA1625 != "" && mA1625 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(mA1625, "d");
                        if (dia == 14)
                            userTable.beamUpStr2_14[i].BeamW_400 = mA1625;
                        else if (dia == 16)
                            userTable.beamUpStr2_16[i].BeamW_400 = mA1625;
                        else if (dia == 18)
                            userTable.beamUpStr2_18[i].BeamW_400 = mA1625;
                        else if (dia == 20)
                            userTable.beamUpStr2_20[i].BeamW_400 = mA1625;
                        else if (dia == 22)
                            userTable.beamUpStr2_22[i].BeamW_400 = mA1625;
                        else if (dia == 25)
                            userTable.beamUpStr2_25[i].BeamW_400 = mA1625;
                    }

                    string mA1626 = userTable.beamUpStr2[i].BeamW_450;
                    if (mA1626 != "" && mA1626 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(mA1626, "d");
                        if (dia == 14)
                            userTable.beamUpStr2_14[i].BeamW_450 = mA1626;
                        else if (dia == 16)
                            userTable.beamUpStr2_16[i].BeamW_450 = mA1626;
                        else if (dia == 18)
                            userTable.beamUpStr2_18[i].BeamW_450 = mA1626;
                        else if (dia == 20)
                            userTable.beamUpStr2_20[i].BeamW_450 = mA1626;
                        else if (dia == 22)
                            userTable.beamUpStr2_22[i].BeamW_450 = mA1626;
                        else if (dia == 25)
                            userTable.beamUpStr2_25[i].BeamW_450 = mA1626;
                    }

                    string mA1627 = userTable.beamUpStr2[i].BeamW_500;
                    if (mA1627 != "" && mA1627 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(mA1627, "d");
                        if (dia == 14)
                            userTable.beamUpStr2_14[i].BeamW_500 = mA1627;
                        else if (dia == 16)
                            userTable.beamUpStr2_16[i].BeamW_500 = mA1627;
                        else if (dia == 18)
                            userTable.beamUpStr2_18[i].BeamW_500 = mA1627;
                        else if (dia == 20)
                            userTable.beamUpStr2_20[i].BeamW_500 = mA1627;
                        else if (dia == 22)
                            userTable.beamUpStr2_22[i].BeamW_500 = mA1627;
                        else if (dia == 25)
                            userTable.beamUpStr2_25[i].BeamW_500 = mA1627;
                    }

                    string mA1628 = userTable.beamUpStr2[i].BeamW_550;
                    if (mA1628 != "" && mA1628 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(mA1628, "d");
                        if (dia == 14)
                            userTable.beamUpStr2_14[i].BeamW_550 = mA1628;
                        else if (dia == 16)
                            userTable.beamUpStr2_16[i].BeamW_550 = mA1628;
                        else if (dia == 18)
                            userTable.beamUpStr2_18[i].BeamW_550 = mA1628;
                        else if (dia == 20)
                            userTable.beamUpStr2_20[i].BeamW_550 = mA1628;
                        else if (dia == 22)
                            userTable.beamUpStr2_22[i].BeamW_550 = mA1628;
                        else if (dia == 25)
                            userTable.beamUpStr2_25[i].BeamW_550 = mA1628;
                    }

                    string mA1629 = userTable.beamUpStr2[i].BeamW_600;
                    if (mA1629 != "" && mA1629 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(mA1629, "d");
                        if (dia == 14)
                            userTable.beamUpStr2_14[i].BeamW_600 = mA1629;
                        else if (dia == 16)
                            userTable.beamUpStr2_16[i].BeamW_600 = mA1629;
                        else if (dia == 18)
                            userTable.beamUpStr2_18[i].BeamW_600 = mA1629;
                        else if (dia == 20)
                            userTable.beamUpStr2_20[i].BeamW_600 = mA1629;
                        else if (dia == 22)
                            userTable.beamUpStr2_22[i].BeamW_600 = mA1629;
                        else if (dia == 25)
                            userTable.beamUpStr2_25[i].BeamW_600 = mA1629;
                    }

                    string mA1630 = userTable.beamUpStr2[i].BeamW_650;
                    if (mA1630 != "" && mA1630 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(mA1630, "d");
                        if (dia == 14)
                            userTable.beamUpStr2_14[i].BeamW_650 = mA1630;
                        else if (dia == 16)
                            userTable.beamUpStr2_16[i].BeamW_650 = mA1630;
                        else if (dia == 18)
                            userTable.beamUpStr2_18[i].BeamW_650 = mA1630;
                        else if (dia == 20)
                            userTable.beamUpStr2_20[i].BeamW_650 = mA1630;
                        else if (dia == 22)
                            userTable.beamUpStr2_22[i].BeamW_650 = mA1630;
                        else if (dia == 25)
                            userTable.beamUpStr2_25[i].BeamW_650 = mA1630;
                    }

                    string mA1631 = userTable.beamUpStr2[i].BeamW_700;
                    if (mA1631 != "" && mA1631 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(mA1631, "d");
                        if (dia == 14)
                            userTable.beamUpStr2_14[i].BeamW_700 = mA1631;
                        else if (dia == 16)
                            userTable.beamUpStr2_16[i].BeamW_700 = mA1631;
                        else if (dia == 18)
                            userTable.beamUpStr2_18[i].BeamW_700 = mA1631;
                        else if (dia == 20)
                            userTable.beamUpStr2_20[i].BeamW_700 = mA1631;
                        else if (dia == 22)
                            userTable.beamUpStr2_22[i].BeamW_700 = mA1631;
                        else if (dia == 25)
                            userTable.beamUpStr2_25[i].BeamW_700 = mA1631;
                    }

                    // Row 3 follows the same rules, reading beamUpStr3 and writing only the
                    // beamUpStr3_ tables.
                    string mA1632 = userTable.beamUpStr3[i].BeamW_150;
                    if (mA1632 != "" && mA1632 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(mA1632, "d");
                        if (dia == 14)
                            userTable.beamUpStr3_14[i].BeamW_150 = mA1632;
                        else if (dia == 16)
                            userTable.beamUpStr3_16[i].BeamW_150 = mA1632;
                        else if (dia == 18)
                            userTable.beamUpStr3_18[i].BeamW_150 = mA1632;
                        else if (dia == 20)
                            userTable.beamUpStr3_20[i].BeamW_150 = mA1632;
                        else if (dia == 22)
                            userTable.beamUpStr3_22[i].BeamW_150 = mA1632;
                        else if (dia == 25)
                            userTable.beamUpStr3_25[i].BeamW_150 = mA1632;
                    }

                    string mA1633 = userTable.beamUpStr3[i].BeamW_180;
                    if (mA1633 != "" && mA1633 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(mA1633, "d");
                        if (dia == 14)
                            userTable.beamUpStr3_14[i].BeamW_180 = mA1633;
                        else if (dia == 16)
                            userTable.beamUpStr3_16[i].BeamW_180 = mA1633;
                        else if (dia == 18)
                            userTable.beamUpStr3_18[i].BeamW_180 = mA1633;
                        else if (dia == 20)
                            userTable.beamUpStr3_20[i].BeamW_180 = mA1633;
                        else if (dia == 22)
                            userTable.beamUpStr3_22[i].BeamW_180 = mA1633;
                        else if (dia == 25)
                            userTable.beamUpStr3_25[i].BeamW_180 = mA1633;
                    }

                    string mA1634 = userTable.beamUpStr3[i].BeamW_200;
                    if (mA1634 != "" && mA1634 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(mA1634, "d");
                        if (dia == 14)
                            userTable.beamUpStr3_14[i].BeamW_200 = mA1634;
                        else if (dia == 16)
                            userTable.beamUpStr3_16[i].BeamW_200 = mA1634;
                        else if (dia == 18)
                            userTable.beamUpStr3_18[i].BeamW_200 = mA1634;
                        else if (dia == 20)
                            userTable.beamUpStr3_20[i].BeamW_200 = mA1634;
                        else if (dia == 22)
                            userTable.beamUpStr3_22[i].BeamW_200 = mA1634;
                        else if (dia == 25)
                            userTable.beamUpStr3_25[i].BeamW_200 = mA1634;
                    }

                    string mA1635 = userTable.beamUpStr3[i].BeamW_250;
                    if (mA1635 != "" && mA1635 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(mA1635, "d");
                        if (dia == 14)
                            userTable.beamUpStr3_14[i].BeamW_250 = mA1635;
                        else if (dia == 16)
                            userTable.beamUpStr3_16[i].BeamW_250 = mA1635;
                        else if (dia == 18)
                            userTable.beamUpStr3_18[i].BeamW_250 = mA1635;
                        else if (dia == 20)
                            userTable.beamUpStr3_20[i].BeamW_250 = mA1635;
                        else if (dia == 22)
                            userTable.beamUpStr3_22[i].BeamW_250 = mA1635;
                        else if (dia == 25)
                            userTable.beamUpStr3_25[i].BeamW_250 = mA1635;
                    }

                    string mA1636 = userTable.beamUpStr3[i].BeamW_300;
                    if (mA1636 != "" && mA1636 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(mA1636, "d");
                        if (dia == 14)
                            userTable.beamUpStr3_14[i].BeamW_300 = mA1636;
                        else if (dia == 16)
                            userTable.beamUpStr3_16[i].BeamW_300 = mA1636;
                        else if (dia == 18)
                            userTable.beamUpStr3_18[i].BeamW_300 = mA1636;
                        else if (dia == 20)
                            userTable.beamUpStr3_20[i].BeamW_300 = mA1636;
                        else if (dia == 22)
                            userTable.beamUpStr3_22[i].BeamW_300 = mA1636;
                        else if (dia == 25)
                            userTable.beamUpStr3_25[i].BeamW_300 = mA1636;
                    }

                    string mA1637 = userTable.beamUpStr3[i].BeamW_350;
                    if (mA1637 != "" && mA1637 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(mA1637, "d");
                        if (dia == 14)
                            userTable.beamUpStr3_14[i].BeamW_350 = mA1637;
                        else if (dia == 16)
                            userTable.beamUpStr3_16[i].BeamW_350 = mA1637;
                        else if (dia == 18)
                            userTable.beamUpStr3_18[i].BeamW_350 = mA1637;
                        else if (dia == 20)
                            userTable.beamUpStr3_20[i].BeamW_350 = mA1637;
                        else if (dia == 22)
                            userTable.beamUpStr3_22[i].BeamW_350 = mA1637;
                        else if (dia == 25)
                            userTable.beamUpStr3_25[i].BeamW_350 = mA1637;
                    }

                    string mA1638 = userTable.beamUpStr3[i].BeamW_400;
                    if (mA1638 != "" && mA1638 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(mA1638, "d");
                        if (dia == 14)
                            userTable.beamUpStr3_14[i].BeamW_400 = mA1638;
                        else if (dia == 16)
                            userTable.beamUpStr3_16[i].BeamW_400 = mA1638;
                        else if (dia == 18)
                            userTable.beamUpStr3_18[i].BeamW_400 = mA1638;
                        else if (dia == 20)
                            userTable.beamUpStr3_20[i].BeamW_400 = mA1638;
                        else if (dia == 22)
                            userTable.beamUpStr3_22[i].BeamW_400 = mA1638;
                        else if (dia == 25)
                            userTable.beamUpStr3_25[i].BeamW_400 = mA1638;
                    }

                    string mA1639 = userTable.beamUpStr3[i].BeamW_450;
                    if (mA1639 != "" && mA1639 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(mA1639, "d");
                        if (dia == 14)
                            userTable.beamUpStr3_14[i].BeamW_450 = mA1639;
                        else if (dia == 16)
                            userTable.beamUpStr3_16[i].BeamW_450 = mA1639;
                        else if (dia == 18)
                            userTable.beamUpStr3_18[i].BeamW_450 = mA1639;
                        else if (dia == 20)
                            userTable.beamUpStr3_20[i].BeamW_450 = mA1639;
                        else if (dia == 22)
                            userTable.beamUpStr3_22[i].BeamW_450 = mA1639;
                        else if (dia == 25)
                            userTable.beamUpStr3_25[i].BeamW_450 = mA1639;
                    }

                    string mA1640 = userTable.beamUpStr3[i].BeamW_500;
                    if (mA1640 != "" && mA1640 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(mA1640, "d");
                        if (dia == 14)
                            userTable.beamUpStr3_14[i].BeamW_500 = mA1640;
                        else if (dia == 16)
                            userTable.beamUpStr3_16[i].BeamW_500 = mA1640;
                        else if (dia == 18)
                            userTable.beamUpStr3_18[i].BeamW_500 = mA1640;
                        else if (dia == 20)
                            userTable.beamUpStr3_20[i].BeamW_500 = mA1640;
                        else if (dia == 22)
                            userTable.beamUpStr3_22[i].BeamW_500 = mA1640;
                        else if (dia == 25)
                            userTable.beamUpStr3_25[i].BeamW_500 = mA1640;
                    }

                    string mA1641 = userTable.beamUpStr3[i].BeamW_550;
                    if (mA1641 != "" && mA1641 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(mA1641, "d");
                        if (dia == 14)
                            userTable.beamUpStr3_14[i].BeamW_550 = mA1641;
                        else if (dia == 16)
                            userTable.beamUpStr3_16[i].BeamW_550 = mA1641;
                        else if (dia == 18)
                            userTable.beamUpStr3_18[i].BeamW_550 = mA1641;
                        else if (dia == 20)
                            userTable.beamUpStr3_20[i].BeamW_550 = mA1641;
                        else if (dia == 22)
                            userTable.beamUpStr3_22[i].BeamW_550 = mA1641;
                        else if (dia == 25)
                            userTable.beamUpStr3_25[i].BeamW_550 = mA1641;
                    }

                    string mA1642 = userTable.beamUpStr3[i].BeamW_600;
                    if (mA1642 != "" && mA1642 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(mA1642, "d");
                        if (dia == 14)
                            userTable.beamUpStr3_14[i].BeamW_600 = mA1642;
                        else if (dia == 16)
                            userTable.beamUpStr3_16[i].BeamW_600 = mA1642;
                        else if (dia == 18)
                            userTable.beamUpStr3_18[i].BeamW_600 = mA1642;
                        else if (dia == 20)
                            userTable.beamUpStr3_20[i].BeamW_600 = mA1642;
                        else if (dia == 22)
                            userTable.beamUpStr3_22[i].BeamW_600 = mA1642;
                        else if (dia == 25)
                            userTable.beamUpStr3_25[i].BeamW_600 = mA1642;
                    }

                    string mA1643 = userTable.beamUpStr3[i].BeamW_650;
                    if (mA1643 != "" && mA1643 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(mA1643, "d");
                        if (dia == 14)
                            userTable.beamUpStr3_14[i].BeamW_650 = mA1643;
                        else if (dia == 16)
                            userTable.beamUpStr3_16[i].BeamW_650 = mA1643;
                        else if (dia == 18)
                            userTable.beamUpStr3_18[i].BeamW_650 = mA1643;
                        else if (dia == 20)
                            userTable.beamUpStr3_20[i].BeamW_650 = mA1643;
                        else if (dia == 22)
                            userTable.beamUpStr3_22[i].BeamW_650 = mA1643;
                        else if (dia == 25)
                            userTable.beamUpStr3_25[i].BeamW_650 = mA1643;
                    }

                    string mA1644 = userTable.beamUpStr3[i].BeamW_700;
                    if (mA1644 != "" && mA1644 != "!!!!!")
                    {
                        int dia = MyFunction.Function.StringToDia(mA1644, "d");
                        if (dia == 14)
                            userTable.beamUpStr3_14[i].BeamW_700 = mA1644;
                        else if (dia == 16)
                            userTable.beamUpStr3_16[i].BeamW_700 = mA1644;
                        else if (dia == 18)
                            userTable.beamUpStr3_18[i].BeamW_700 = mA1644;
                        else if (dia == 20)
                            userTable.beamUpStr3_20[i].BeamW_700 = mA1644;
                        else if (dia == 22)
                            userTable.beamUpStr3_22[i].BeamW_700 = mA1644;
                        else if (dia == 25)
                            userTable.beamUpStr3_25[i].BeamW_700 = mA1644;
                    }
                }
                // The message is shown even if every cell was empty or had an unmatched diameter
                // and nothing was copied.
                System.Windows.Forms.MessageBox.Show("已成功将“抗震梁纵筋配筋倾向表”中的数据同步到此表");
            }
        }
    }
}
