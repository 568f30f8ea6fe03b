/*
 * Asks for a replacement string. The old value appears in textBox and the cursor goes to textBox1.
 * The confirm button writes textBox1's text into Str_new.Str before closing.
 */
using System.Windows;
using System.Windows.Controls;

using RevitAPI_Pub;
using MyClass;

namespace BeamDe_EB
{
    /// <summary>
    /// BEAM001001sub011_Wpf.xaml 的交互逻辑
    /// </summary>
    public partial class BEAM001001sub011_Wpf : Window
    {
        public string Str_old = null;
        public MyClass.CMyExtendStr Str_new = null;
        public BEAM001001sub011_Wpf(string str_old, ref MyClass.CMyExtendStr str_new)
        {
            InitializeComponent();
            Str_old = str_old;//将旧值显示在界面上
            Str_new = str_new;//新值返回知道Str对象里面
            textBox.Text = this.Str_old;
            textBox1.Focus();
        }
        /// <summary>
        /// Closes without writing, so Str_new.Str keeps whatever value it had.
        /// </summary>
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void button_Click(object sender, RoutedEventArgs e)
        {
            Str_new.Str = textBox1.Text;//填充Str对象
            this.Close();
        }
    }
}
