/*
 * Opens a WPF window whose DataGrid shows one of the tables held by a UserHabitTable, while the
 * window itself binds to the whole table. The four constructors differ only in how many int
 * arguments they take. Each runs InitializeComponent, sets a title and hides or shows controls,
 * stores the command data and table, and picks the grid's source from boolean flags on the table.
 * The window's DataContext is set last, so bindings outside the grid resolve against the same
 * table that supplied the grid's rows.
 */
using System.Windows;
using System.Windows.Controls;

using RevitAPI_Pub;

using MyClass;




namespace BeamDe_EB
{
    public partial class BEAM001001sub001_Wpf : Window
    {
        /// <summary>
        /// Kept from whichever constructor ran, though nothing shown here reads it.
        /// </summary>
        private ExternalCommandData commandData;
        internal DataGrid dataGrid;
        internal TextBlock textBlock;
        internal TextBlock textBlock1;
        internal RadioButton radioButton;
        internal RadioButton radioButton1;
        internal RadioButton radioButton2;
        internal Image image1;
        internal Image image2;
        internal Image image3;
        internal GroupBox groupBox;
        internal RadioButton radioButton3;
        internal RadioButton radioButton4;
        internal GroupBox groupBox1;
        internal TextBlock textBlock2;
        internal TextBlock textBlock3;
        internal Button button;
        internal Button button1;
        internal Button button2;
        internal GroupBox groupBox2;
        internal RadioButton radioButton6;
        internal RadioButton radioButton7;
        internal RadioButton radioButton8;
        internal RadioButton radioButton9;
        internal RadioButton radioButton10;
        internal RadioButton radioButton11;
        internal Button button3;
        internal TextBlock textBlock4;
        /// <summary>
        /// Each constructor overwrites this field with the caller's table, so the "_" instance
        /// built here is never read.
        /// </summary>
        public UserHabitTable userTable = new UserHabitTable("_");
        /// <summary>
        /// Stays 0 when the first constructor is used; the other three copy it from their IfSec
        /// argument.
        /// </summary>
        public int ifSec = 0;

        /// <summary>
        /// Picks among six grid sources using two levels of flags: boo_Num4 chooses the beamUpStr
        /// tables over the beamDownStr tables, then boo_Num1 and boo_Num2 choose the number.
        /// </summary>
        public BEAM001001sub001_Wpf(ExternalCommandData CommandData, ref UserHabitTable UserTable)
        {
            // Must run before any named control is touched, since the control fields are null
            // until it assigns them.
            this.InitializeComponent();

            this.commandData = CommandData;
            this.userTable = UserTable;
            // Every path through these else branches assigns the grid, so it always gets a source
            // here.
            if (userTable.boo_Num4)
            {
                // boo_Num1 is checked first, so it wins when both flags are set. For example,
                // boo_Num4 false, boo_Num1 false and boo_Num2 true gives beamDownStr2.
                if (this.userTable.boo_Num1)
                {
                    this.dataGrid.DataContext = this.userTable.beamUpStr1;
                }
                else if (this.userTable.boo_Num2)
                {
                    this.dataGrid.DataContext = this.userTable.beamUpStr2;
                }
                else
                {
                    this.dataGrid.DataContext = this.userTable.beamUpStr3;
                }
            }
            else
            {
                if (this.userTable.boo_Num1)
                {
                    this.dataGrid.DataContext = this.userTable.beamDownStr1;
                }
                else if (this.userTable.boo_Num2)
                {
                    this.dataGrid.DataContext = this.userTable.beamDownStr2;
                }
                else
                {
                    this.dataGrid.DataContext = this.userTable.beamDownStr3;
                }
            }
            // A DataContext set on the grid itself overrides the one it would inherit from the
            // window, so the grid keeps its chosen table.
            this.DataContext = this.userTable;
        }

        /// <summary>
        /// Hides the radio buttons, images and groupBox1 that the other layouts use. Only boo_Num4
        /// is consulted, to pick between the two secbeam tables.
        /// </summary>
        public BEAM001001sub001_Wpf(ExternalCommandData CommandData, ref UserHabitTable UserTable, int IfSec)
        {
            InitializeComponent();
            this.ifSec = IfSec;
            this.Title = "非抗震梁纵筋配筋倾向表";
            // Hidden rather than collapsed, so these controls still take up their layout space.
            this.groupBox1.Visibility = Visibility.Hidden;
            this.image1.Visibility = Visibility.Hidden;
            this.image2.Visibility = Visibility.Hidden;
            this.image3.Visibility = Visibility.Hidden;
            this.radioButton.Visibility = Visibility.Hidden;
            this.radioButton1.Visibility = Visibility.Hidden;
            this.radioButton2.Visibility = Visibility.Hidden;

            this.commandData = CommandData;
            this.userTable = UserTable;

            // Unlike the first constructor, boo_Num1 and boo_Num2 are ignored here.
            if (userTable.boo_Num4)
            {
                this.dataGrid.DataContext = this.userTable.secbeamUpStr1;
            }
            else
            {
                this.dataGrid.DataContext = this.userTable.secbeamDownStr1;
            }

            this.DataContext = this.userTable;
        }

        /// <summary>
        /// Chooses from eighteen tables. boo_Num1, then boo_Num2, or otherwise the third group
        /// selects the beamUpStr family, and boo_Num6 to boo_Num11 select the suffix within it. No
        /// beamDownStr table is reachable from this constructor.
        /// </summary>
        public BEAM001001sub001_Wpf(ExternalCommandData CommandData, ref UserHabitTable UserTable, int IfSec, int theDia)
        {
            InitializeComponent();
            this.ifSec = IfSec;
            this.Title = "定通长筋时抗震梁纵筋配筋倾向表";

            // Swaps groupBox for groupBox2 and makes button3 visible. The next statements also
            // hide the radio buttons and text blocks tied to groupBox.
            this.groupBox2.Visibility = Visibility.Visible;
            this.groupBox.Visibility = Visibility.Hidden;
            this.radioButton3.Visibility = Visibility.Hidden;
            this.radioButton4.Visibility = Visibility.Hidden;
            this.textBlock2.Visibility = Visibility.Hidden;
            this.textBlock3.Visibility = Visibility.Hidden;
            this.button3.Visibility = Visibility.Visible;

            this.button.Margin = new Thickness(1241, 0, 0, 0);

            this.commandData = CommandData;
            this.userTable = UserTable;

            // If none of boo_Num6 to boo_Num11 is true, no branch below assigns the grid. It then
            // keeps whatever context it already had or inherits.
            if (this.userTable.boo_Num1)
            {
                // Within each group the flags are tested in order 6 to 11, and the first true one
                // wins. For example, boo_Num2 with boo_Num8 gives beamUpStr2_18.
                if (userTable.boo_Num6)
                {
                    this.dataGrid.DataContext = this.userTable.beamUpStr1_14;
                }
                else if (userTable.boo_Num7)
                {
                    this.dataGrid.DataContext = this.userTable.beamUpStr1_16;
                }
                else if (userTable.boo_Num8)
                {
                    this.dataGrid.DataContext = this.userTable.beamUpStr1_18;
                }
                else if (userTable.boo_Num9)
                {
                    this.dataGrid.DataContext = this.userTable.beamUpStr1_20;
                }
                else if (userTable.boo_Num10)
                {
                    this.dataGrid.DataContext = this.userTable.beamUpStr1_22;
                }
                else if (userTable.boo_Num11)
                {
                    this.dataGrid.DataContext = this.userTable.beamUpStr1_25;
                }
            }
            else if (this.userTable.boo_Num2)
            {
                if (userTable.boo_Num6)
                {
                    this.dataGrid.DataContext = this.userTable.beamUpStr2_14;
                }
                else if (userTable.boo_Num7)
                {
                    this.dataGrid.DataContext = this.userTable.beamUpStr2_16;
                }
                else if (userTable.boo_Num8)
                {
                    this.dataGrid.DataContext = this.userTable.beamUpStr2_18;
                }
                else if (userTable.boo_Num9)
                {
                    this.dataGrid.DataContext = this.userTable.beamUpStr2_20;
                }
                else if (userTable.boo_Num10)
                {
                    this.dataGrid.DataContext = this.userTable.beamUpStr2_22;
                }
                else if (userTable.boo_Num11)
                {
                    this.dataGrid.DataContext = this.userTable.beamUpStr2_25;
                }
            }
            else
            {
                if (userTable.boo_Num6)
                {
                    this.dataGrid.DataContext = this.userTable.beamUpStr3_14;
                }
                else if (userTable.boo_Num7)
                {
                    this.dataGrid.DataContext = this.userTable.beamUpStr3_16;
                }
                else if (userTable.boo_Num8)
                {
                    this.dataGrid.DataContext = this.userTable.beamUpStr3_18;
                }
                else if (userTable.boo_Num9)
                {
                    this.dataGrid.DataContext = this.userTable.beamUpStr3_20;
                }
                else if (userTable.boo_Num10)
                {
                    this.dataGrid.DataContext = this.userTable.beamUpStr3_22;
                }
                else if (userTable.boo_Num11)
                {
                    this.dataGrid.DataContext = this.userTable.beamUpStr3_25;
                }
            }
            this.DataContext = this.userTable;
        }

        /// <summary>
        /// Shows one of the beamTopStr tables and hides both button and button1 along with
        /// groupBox.
        /// </summary>
        public BEAM001001sub001_Wpf(ExternalCommandData CommandData, ref UserHabitTable UserTable, int IfSec, int theDia, int theDia2)
        {
            InitializeComponent();
            this.Title = "抗震梁通长筋选用倾向表";

            this.ifSec = IfSec;
            // The radio buttons and text blocks are hidden individually, not only through
            // groupBox.
            this.radioButton3.Visibility = Visibility.Hidden;
            this.radioButton4.Visibility = Visibility.Hidden;
            this.textBlock2.Visibility = Visibility.Hidden;
            this.textBlock3.Visibility = Visibility.Hidden;
            this.button.Visibility = Visibility.Hidden;
            this.button1.Visibility = Visibility.Hidden;
            this.groupBox.Visibility = Visibility.Hidden;
            this.commandData = CommandData;
            this.userTable = UserTable;

            // This chain has no final else. If boo_Num1, boo_Num2 and boo_Num3 are all false, the
            // grid is not assigned here.
            if (this.userTable.boo_Num1)
            {
                this.dataGrid.DataContext = this.userTable.beamTopStr1;
            }
            else if (this.userTable.boo_Num2)
            {
                this.dataGrid.DataContext = this.userTable.beamTopStr2;
            }
            else if (this.userTable.boo_Num3)
            {
                this.dataGrid.DataContext = this.userTable.beamTopStr3;
            }
            // Set after the grid source, matching the other constructors, so the window binds to
            // the table whichever branch ran.
            this.DataContext = this.userTable;
        }
    }
}
