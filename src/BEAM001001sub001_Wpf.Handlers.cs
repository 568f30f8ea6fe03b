namespace BeamDe_EB {
    
    
    /// <summary>
    /// BEAM001001sub001_Wpf
    /// </summary>
    public partial class BEAM001001sub001_Wpf : System.Windows.Window {
        
        private void SetByLayer(object first, object second, object third) {
            if (userTable.boo_Num1) {
                dataGrid.DataContext = first;
            } else if (userTable.boo_Num2) {
                dataGrid.DataContext = second;
            } else {
                dataGrid.DataContext = third;
            }
        }
        
        private void SetByDiameter(object d14, object d16, object d18, object d20, object d22, object d25) {
            if (userTable.boo_Num6) {
                dataGrid.DataContext = d14;
            } else if (userTable.boo_Num7) {
                dataGrid.DataContext = d16;
            } else if (userTable.boo_Num8) {
                dataGrid.DataContext = d18;
            } else if (userTable.boo_Num9) {
                dataGrid.DataContext = d20;
            } else if (userTable.boo_Num10) {
                dataGrid.DataContext = d22;
            } else if (userTable.boo_Num11) {
                dataGrid.DataContext = d25;
            }
        }
        
        private void ShowMainTable() {
            if (userTable.boo_Num4) {
                SetByLayer(userTable.beamUpStr1, userTable.beamUpStr2, userTable.beamUpStr3);
            } else {
                SetByLayer(userTable.beamDownStr1, userTable.beamDownStr2, userTable.beamDownStr3);
            }
        }
        
        private void ShowSecondaryTable() {
            if (userTable.boo_Num4) {
                dataGrid.DataContext = userTable.secbeamUpStr1;
            } else {
                dataGrid.DataContext = userTable.secbeamDownStr1;
            }
        }
        
        private void ShowDiameterTable() {
            if (userTable.boo_Num1) {
                SetByDiameter(userTable.beamUpStr1_14, userTable.beamUpStr1_16, userTable.beamUpStr1_18,
                    userTable.beamUpStr1_20, userTable.beamUpStr1_22, userTable.beamUpStr1_25);
            } else if (userTable.boo_Num2) {
                SetByDiameter(userTable.beamUpStr2_14, userTable.beamUpStr2_16, userTable.beamUpStr2_18,
                    userTable.beamUpStr2_20, userTable.beamUpStr2_22, userTable.beamUpStr2_25);
            } else {
                SetByDiameter(userTable.beamUpStr3_14, userTable.beamUpStr3_16, userTable.beamUpStr3_18,
                    userTable.beamUpStr3_20, userTable.beamUpStr3_22, userTable.beamUpStr3_25);
            }
        }
        
        private void ShowTopTable() {
            SetByLayer(userTable.beamTopStr1, userTable.beamTopStr2, userTable.beamTopStr3);
        }
        
        private void ShowByLevel() {
            if (ifSec == 0) {
                ShowMainTable();
            } else if (ifSec == 2) {
                ShowDiameterTable();
            } else if (ifSec == 3) {
                ShowTopTable();
            }
        }
        
        private void ShowByFace() {
            if (ifSec == 0) {
                ShowMainTable();
            } else if (ifSec == 1) {
                ShowSecondaryTable();
            }
        }
        
        private void radioButton_Click(object sender, System.Windows.RoutedEventArgs e) {
            ShowByLevel();
        }
        
        private void radioButton1_Click(object sender, System.Windows.RoutedEventArgs e) {
            ShowByLevel();
        }
        
        private void radioButton2_Click(object sender, System.Windows.RoutedEventArgs e) {
            ShowByLevel();
        }
        
        private void radioButton3_Click(object sender, System.Windows.RoutedEventArgs e) {
            ShowByFace();
        }
        
        private void radioButton4_Click(object sender, System.Windows.RoutedEventArgs e) {
            ShowByFace();
        }
        
        private void button_Click(object sender, System.Windows.RoutedEventArgs e) {
            System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog();
            dialog.Title = "导出梁纵筋配筋倾向表";
            dialog.Filter = "set文件|*.csv";
            if (dialog.ShowDialog().ToString() == "OK") {
                if (ifSec == 0) {
                    userTable.SaveData(commandData, dialog.FileName, null);
                } else if (ifSec == 1) {
                    userTable.SecSaveData(commandData, dialog.FileName, null);
                } else if (ifSec == 2) {
                    userTable.ThirSaveData(commandData, dialog.FileName, null);
                }
            }
        }
        
        private void button1_Click(object sender, System.Windows.RoutedEventArgs e) {
            System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();
            dialog.Title = "导入梁纵筋配筋倾向表";
            dialog.Filter = "set文件或csv文件|*.set;*.csv";
            if (dialog.ShowDialog().ToString() != "OK") {
                return;
            }
            if (ifSec == 0) {
                userTable.beamUpStr1.Clear();
                userTable.beamUpStr2.Clear();
                userTable.beamUpStr3.Clear();
                userTable.beamDownStr1.Clear();
                userTable.beamDownStr2.Clear();
                userTable.beamDownStr3.Clear();
                userTable.LoadData(commandData, dialog.FileName, null);
                ShowMainTable();
                this.DataContext = userTable;
            } else if (ifSec == 1) {
                userTable.secbeamUpStr1.Clear();
                userTable.secbeamDownStr1.Clear();
                userTable.SecLoadData(commandData, dialog.FileName, null);
                ShowSecondaryTable();
                this.DataContext = userTable;
            } else if (ifSec == 2) {
                userTable.beamUpStr1_14.Clear();
                userTable.beamUpStr1_16.Clear();
                userTable.beamUpStr1_18.Clear();
                userTable.beamUpStr1_20.Clear();
                userTable.beamUpStr1_22.Clear();
                userTable.beamUpStr1_25.Clear();
                userTable.beamUpStr2_14.Clear();
                userTable.beamUpStr2_16.Clear();
                userTable.beamUpStr2_18.Clear();
                userTable.beamUpStr2_20.Clear();
                userTable.beamUpStr2_22.Clear();
                userTable.beamUpStr2_25.Clear();
                userTable.beamUpStr3_14.Clear();
                userTable.beamUpStr3_16.Clear();
                userTable.beamUpStr3_18.Clear();
                userTable.beamUpStr3_20.Clear();
                userTable.beamUpStr3_22.Clear();
                userTable.beamUpStr3_25.Clear();
                userTable.ThirLoadData(commandData, dialog.FileName, null);
                ShowDiameterTable();
                this.DataContext = userTable;
            }
        }
        
        private void button2_Click(object sender, System.Windows.RoutedEventArgs e) {
            Close();
        }
        
        private void radioButton6_Click(object sender, System.Windows.RoutedEventArgs e) {
            SetByLayer(userTable.beamUpStr1_14, userTable.beamUpStr2_14, userTable.beamUpStr3_14);
        }
        
        private void radioButton7_Click(object sender, System.Windows.RoutedEventArgs e) {
            SetByLayer(userTable.beamUpStr1_16, userTable.beamUpStr2_16, userTable.beamUpStr3_16);
        }
        
        private void radioButton8_Click(object sender, System.Windows.RoutedEventArgs e) {
            SetByLayer(userTable.beamUpStr1_18, userTable.beamUpStr2_18, userTable.beamUpStr3_18);
        }
        
        private void radioButton9_Click(object sender, System.Windows.RoutedEventArgs e) {
            SetByLayer(userTable.beamUpStr1_20, userTable.beamUpStr2_20, userTable.beamUpStr3_20);
        }
        
        private void radioButton10_Click(object sender, System.Windows.RoutedEventArgs e) {
            SetByLayer(userTable.beamUpStr1_22, userTable.beamUpStr2_22, userTable.beamUpStr3_22);
        }
        
        private void radioButton11_Click(object sender, System.Windows.RoutedEventArgs e) {
            SetByLayer(userTable.beamUpStr1_25, userTable.beamUpStr2_25, userTable.beamUpStr3_25);
        }
    }
}
