using System.Windows;
using System.Windows.Controls;

using RevitAPI_Pub;
using ProjectPub_EB;

namespace BeamDe_EB
{
    /// <summary>
    /// BEAM001001sub002_Wpf.xaml 的交互逻辑
    /// </summary>
    public partial class BEAM001001sub002_Wpf : Window
    {

      
    }
}
