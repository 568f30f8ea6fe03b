/*
 * Shows the beamStr list of a UserHabitTable2 in a data grid and lets the user export it to, or
 * import it from, a ".set" file. The constructor swaps the default table for the one passed in and
 * binds the grid to its beamStr. Export hands the chosen path to SaveData. Import clears the list,
 * calls LoadData, and rebinds the grid.
 */
using System.Windows;
using System.Windows.Forms;
using System.Windows.Controls;

using RevitAPI_Pub;
using MyClass;

namespace BeamDe_EB
{
    /// <summary>
    /// BEAM001001sub006_Wpf.xaml 的交互逻辑
    /// </summary>
    public partial class BEAM001001sub006_Wpf : Window
    {
        RevitAPI_Pub.ExternalCommandData commandData;
        /// <summary>
        /// Starts as a table built with "_", but the constructor replaces it with the caller's
        /// table.
        /// </summary>
        public MyClass.UserHabitTable2 userTable = new MyClass.UserHabitTable2("_");
        public BEAM001001sub006_Wpf(RevitAPI_Pub.ExternalCommandData CommandData, ref MyClass.UserHabitTable2 UserTable)
        {
            InitializeComponent();
            commandData = CommandData;
            userTable = UserTable;
            dataGrid.DataContext = userTable.beamStr;
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }
        //导出经验表//17.8.12
        private void button_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.SaveFileDialog sdFileDialog = new System.Windows.Forms.SaveFileDialog();
            sdFileDialog.Title = "导出梁腰筋配筋倾向表";
            sdFileDialog.Filter = "set文件|*.set";
            // The dialog result is compared by its name "OK", so Cancel or closing the dialog
            // leaves the table untouched.
            if (sdFileDialog.ShowDialog().ToString() == "OK")
            {
                userTable.SaveData(commandData, sdFileDialog.FileName, null);
            }
        }
        //导入经验表//17.8.12
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.OpenFileDialog ofFileDialog = new System.Windows.Forms.OpenFileDialog();
            ofFileDialog.Title = "导入梁腰筋配筋倾向表";
            ofFileDialog.Filter = "set文件|*.set";
            if (ofFileDialog.ShowDialog().ToString() == "OK")
            {
                // Existing rows are cleared first, and then LoadData fills the list from the
                // chosen file.
                userTable.beamStr.Clear();
                userTable.LoadData(commandData, ofFileDialog.FileName, null);
                // Rebinding after the load makes the grid show whatever list the table holds now.
                dataGrid.DataContext = userTable.beamStr;
            }
        }
        //退出//17.8.12
        private void button2_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
