#pragma warning disable 1591

namespace BeamDe_EB {
    
    
    /// <summary>
    /// BEAM001001_Wpf
    /// </summary>
    public partial class BEAM001001_Wpf : System.Windows.Window, System.Windows.Markup.IComponentConnector {
        
        
        #line 28 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.Button button;
        
        #line default
        #line hidden
        
        
        #line 29 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBlock textBlock;
        
        #line default
        #line hidden
        
        
        #line 31 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.GroupBox groupBox;
        
        #line default
        #line hidden
        
        
        #line 32 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.RadioButton radioButton1;
        
        #line default
        #line hidden
        
        
        #line 33 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.RadioButton radioButton2;
        
        #line default
        #line hidden
        
        
        #line 34 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.RadioButton radioButton20;
        
        #line default
        #line hidden
        
        
        #line 51 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.GroupBox groupBox1;
        
        #line default
        #line hidden
        
        
        #line 53 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBlock textBlock7;
        
        #line default
        #line hidden
        
        
        #line 54 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBlock textBlock8;
        
        #line default
        #line hidden
        
        
        #line 55 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBlock textBlock34;
        
        #line default
        #line hidden
        
        
        #line 56 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBlock textBlock9;
        
        #line default
        #line hidden
        
        
        #line 57 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBlock textBlock10;
        
        #line default
        #line hidden
        
        
        #line 58 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBlock textBlock11;
        
        #line default
        #line hidden
        
        
        #line 59 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBlock textBlock50;
        
        #line default
        #line hidden
        
        
        #line 61 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBox textBox;
        
        #line default
        #line hidden
        
        
        #line 62 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBox textBox1;
        
        #line default
        #line hidden
        
        
        #line 63 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBox textBox34;
        
        #line default
        #line hidden
        
        
        #line 64 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBox textBox2;
        
        #line default
        #line hidden
        
        
        #line 65 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBox textBox3;
        
        #line default
        #line hidden
        
        
        #line 66 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBox textBox4;
        
        #line default
        #line hidden
        
        
        #line 67 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBox textBox55;
        
        #line default
        #line hidden
        
        
        #line 68 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.CheckBox checkBox60;
        
        #line default
        #line hidden
        
        
        #line 75 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.GroupBox groupBox2;
        
        #line default
        #line hidden
        
        
        #line 77 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBlock textBlock1;
        
        #line default
        #line hidden
        
        
        #line 78 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBlock textBlock2;
        
        #line default
        #line hidden
        
        
        #line 79 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBlock textBlock3;
        
        #line default
        #line hidden
        
        
        #line 80 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBlock textBlock4;
        
        #line default
        #line hidden
        
        
        #line 81 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBlock textBlock5;
        
        #line default
        #line hidden
        
        
        #line 82 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBlock textBlock6;
        
        #line default
        #line hidden
        
        
        #line 83 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.Button button1;
        
        #line default
        #line hidden
        
        
        #line 84 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.Button button2;
        
        #line default
        #line hidden
        
        
        #line 85 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.Button button3;
        
        #line default
        #line hidden
        
        
        #line 86 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.Button button4;
        
        #line default
        #line hidden
        
        
        #line 87 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.Button button5;
        
        #line default
        #line hidden
        
        
        #line 88 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.Button button6;
        
        #line default
        #line hidden
        
        
        #line 95 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.GroupBox groupBox3;
        
        #line default
        #line hidden
        
        
        #line 99 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBlock textBlock12;
        
        #line default
        #line hidden
        
        
        #line 100 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBlock textBlock14;
        
        #line default
        #line hidden
        
        
        #line 101 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBlock textBlock16;
        
        #line default
        #line hidden
        
        
        #line 102 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBlock textBlock18;
        
        #line default
        #line hidden
        
        
        #line 103 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBlock textBlock19_1;
        
        #line default
        #line hidden
        
        
        #line 104 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBlock textBlock20_1;
        
        #line default
        #line hidden
        
        
        #line 105 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBlock textBlock21_1;
        
        #line default
        #line hidden
        
        
        #line 107 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBox textBox5;
        
        #line default
        #line hidden
        
        
        #line 108 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBox textBox7;
        
        #line default
        #line hidden
        
        
        #line 109 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBox textBox9;
        
        #line default
        #line hidden
        
        
        #line 110 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBox textBox11;
        
        #line default
        #line hidden
        
        
        #line 111 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBox textBox12_1;
        
        #line default
        #line hidden
        
        
        #line 112 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBox textBox13_1;
        
        #line default
        #line hidden
        
        
        #line 113 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBox textBox14_1;
        
        #line default
        #line hidden
        
        
        #line 116 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBlock textBlock13;
        
        #line default
        #line hidden
        
        
        #line 117 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBlock textBlock15;
        
        #line default
        #line hidden
        
        
        #line 118 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBlock textBlock17;
        
        #line default
        #line hidden
        
        
        #line 119 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBlock textBlock19;
        
        #line default
        #line hidden
        
        
        #line 120 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBlock textBlock20_2;
        
        #line default
        #line hidden
        
        
        #line 121 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBlock textBlock21_2;
        
        #line default
        #line hidden
        
        
        #line 122 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBlock textBlock22_2;
        
        #line default
        #line hidden
        
        
        #line 124 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBox textBox6;
        
        #line default
        #line hidden
        
        
        #line 125 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBox textBox8;
        
        #line default
        #line hidden
        
        
        #line 126 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBox textBox10;
        
        #line default
        #line hidden
        
        
        #line 127 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBox textBox12;
        
        #line default
        #line hidden
        
        
        #line 128 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBox textBox13_2;
        
        #line default
        #line hidden
        
        
        #line 129 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBox textBox14_2;
        
        #line default
        #line hidden
        
        
        #line 130 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBox textBox15_2;
        
        #line default
        #line hidden
        
        
        #line 140 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.GroupBox groupBox5;
        
        #line default
        #line hidden
        
        
        #line 143 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.RadioButton radioButton4;
        
        #line default
        #line hidden
        
        
        #line 144 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.RadioButton radioButton5;
        
        #line default
        #line hidden
        
        
        #line 145 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.RadioButton radioButton6;
        
        #line default
        #line hidden
        
        
        #line 146 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.RadioButton radioButton7;
        
        #line default
        #line hidden
        
        
        #line 149 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.CheckBox checkBox;
        
        #line default
        #line hidden
        
        
        #line 151 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBox textBox15;
        
        #line default
        #line hidden
        
        
        #line 153 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBox textBox16;
        
        #line default
        #line hidden
        
        
        #line 156 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.GroupBox groupBox7;
        
        #line default
        #line hidden
        
        
        #line 158 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.RadioButton radioButton8;
        
        #line default
        #line hidden
        
        
        #line 159 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.RadioButton radioButton9;
        
        #line default
        #line hidden
        
        
        #line 160 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.RadioButton radioButton10;
        
        #line default
        #line hidden
        
        
        #line 162 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.CheckBox checkBox50;
        
        #line default
        #line hidden
        
        
        #line 165 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBox textBox60;
        
        #line default
        #line hidden
        
        
        #line 168 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.GroupBox groupBox8;
        
        #line default
        #line hidden
        
        
        #line 169 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.RadioButton radioButton11;
        
        #line default
        #line hidden
        
        
        #line 170 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.RadioButton radioButton12;
        
        #line default
        #line hidden
        
        
        #line 171 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.RadioButton radioButton13;
        
        #line default
        #line hidden
        
        
        #line 172 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.CheckBox checkBox51;
        
        #line default
        #line hidden
        
        
        #line 175 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBox textBox61;
        
        #line default
        #line hidden
        
        
        #line 178 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.GroupBox groupBox9;
        
        #line default
        #line hidden
        
        
        #line 181 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.RadioButton radioButton14;
        
        #line default
        #line hidden
        
        
        #line 182 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.RadioButton radioButton15;
        
        #line default
        #line hidden
        
        
        #line 183 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.RadioButton radioButton16;
        
        #line default
        #line hidden
        
        
        #line 186 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBox textBox37;
        
        #line default
        #line hidden
        
        
        #line 188 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.RadioButton radioButton37a;
        
        #line default
        #line hidden
        
        
        #line 189 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.RadioButton radioButton38a;
        
        #line default
        #line hidden
        
        
        #line 190 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.CheckBox checkBox37b;
        
        #line default
        #line hidden
        
        
        #line 194 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBox textBox37a;
        
        #line default
        #line hidden
        
        
        #line 195 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBox textBox35;
        
        #line default
        #line hidden
        
        
        #line 196 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBox textBox36;
        
        #line default
        #line hidden
        
        
        #line 198 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBox textBox36a;
        
        #line default
        #line hidden
        
        
        #line 200 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBox textBox36b;
        
        #line default
        #line hidden
        
        
        #line 204 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.GroupBox groupBox10;
        
        #line default
        #line hidden
        
        
        #line 207 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.RadioButton radioButton17;
        
        #line default
        #line hidden
        
        
        #line 208 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.RadioButton radioButton18;
        
        #line default
        #line hidden
        
        
        #line 209 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.RadioButton radioButton19;
        
        #line default
        #line hidden
        
        
        #line 211 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBox textBox40;
        
        #line default
        #line hidden
        
        
        #line 213 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.RadioButton radioButton19a;
        
        #line default
        #line hidden
        
        
        #line 215 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBox textBox38;
        
        #line default
        #line hidden
        
        
        #line 217 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBox textBox39;
        
        #line default
        #line hidden
        
        
        #line 221 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBlock textBlock31;
        
        #line default
        #line hidden
        
        
        #line 222 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBox textBox28;
        
        #line default
        #line hidden
        
        
        #line 223 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.CheckBox checkBox1;
        
        #line default
        #line hidden
        
        
        #line 224 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.CheckBox checkBox2;
        
        #line default
        #line hidden
        
        
        #line 225 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.CheckBox checkBox2_1;
        
        #line default
        #line hidden
        
        
        #line 227 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBox textBox29;
        
        #line default
        #line hidden
        
        
        #line 228 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBox textBox29_1;
        
        #line default
        #line hidden
        
        
        #line 229 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBlock textBlock32;
        
        #line default
        #line hidden
        
        
        #line 231 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBox textBox30;
        
        #line default
        #line hidden
        
        
        #line 232 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBox textBox32;
        
        #line default
        #line hidden
        
        
        #line 233 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBlock textBlock33;
        
        #line default
        #line hidden
        
        
        #line 235 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBox textBox33;
        
        #line default
        #line hidden
        
        
        #line 236 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBlock textBlock35;
        
        #line default
        #line hidden
        
        
        #line 237 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.Button button7;
        
        #line default
        #line hidden
        
        
        #line 238 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBlock textBlock36;
        
        #line default
        #line hidden
        
        
        #line 239 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.Button button8;
        
        #line default
        #line hidden
        
        
        #line 240 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBlock textBlock37;
        
        #line default
        #line hidden
        
        
        #line 241 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.Button button9;
        
        #line default
        #line hidden
        
        
        #line 242 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBlock textBlock37a;
        
        #line default
        #line hidden
        
        
        #line 243 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.Button button9a;
        
        #line default
        #line hidden
        
        
        #line 244 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBlock textBlock38a;
        
        #line default
        #line hidden
        
        
        #line 245 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.Button button10a;
        
        #line default
        #line hidden
        
        
        #line 246 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBlock textBlock38;
        
        #line default
        #line hidden
        
        
        #line 248 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBox textBox31;
        
        #line default
        #line hidden
        
        
        #line 249 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.CheckBox checkBox3;
        
        #line default
        #line hidden
        
        
        #line 251 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBox textBox41;
        
        #line default
        #line hidden
        
        
        #line 252 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.CheckBox checkBox4;
        
        #line default
        #line hidden
        
        
        #line 253 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBlock textBlock39;
        
        #line default
        #line hidden
        
        
        #line 254 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.Button button10;
        
        #line default
        #line hidden
        
        
        #line 255 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBlock textBlock40;
        
        #line default
        #line hidden
        
        
        #line 256 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.Button button11;
        
        #line default
        #line hidden
        
        
        #line 259 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.GroupBox groupBox11;
        
        #line default
        #line hidden
        
        
        #line 261 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBlock textBlock41;
        
        #line default
        #line hidden
        
        
        #line 262 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBlock textBlock42;
        
        #line default
        #line hidden
        
        
        #line 263 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBlock textBlock43;
        
        #line default
        #line hidden
        
        
        #line 264 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.CheckBox checkBox20;
        
        #line default
        #line hidden
        
        
        #line 265 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.CheckBox checkBox21;
        
        #line default
        #line hidden
        
        
        #line 267 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBox textBox45;
        
        #line default
        #line hidden
        
        
        #line 268 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBox textBox46;
        
        #line default
        #line hidden
        
        
        #line 269 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBox textBox47;
        
        #line default
        #line hidden
        
        
        #line 270 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBox textBox48;
        
        #line default
        #line hidden
        
        
        #line 271 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBlock textBlock44;
        
        #line default
        #line hidden
        
        
        #line 272 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBox textBox42;
        
        #line default
        #line hidden
        
        
        #line 274 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.Button button14;
        
        #line default
        #line hidden
        
        
        #line 275 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.CheckBox checkBox5;
        
        #line default
        #line hidden
        
        
        #line 276 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBox textBox43;
        
        #line default
        #line hidden
        
        
        #line 277 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.CheckBox checkBox6;
        
        #line default
        #line hidden
        
        
        #line 278 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.CheckBox checkBox7;
        
        #line default
        #line hidden
        
        
        #line 281 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.GroupBox groupBox12;
        
        #line default
        #line hidden
        
        
        #line 284 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.RadioButton radioButton40;
        
        #line default
        #line hidden
        
        
        #line 287 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.RadioButton radioButton41;
        
        #line default
        #line hidden
        
        
        #line 291 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.CheckBox checkBox30;
        
        #line default
        #line hidden
        
        
        #line 293 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBlock textBlock45;
        
        #line default
        #line hidden
        
        
        #line 294 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBox textBox50;
        
        #line default
        #line hidden
        
        
        #line 298 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.GroupBox groupBox13;
        
        #line default
        #line hidden
        
        
        #line 301 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.RadioButton radioButton42;
        
        #line default
        #line hidden
        
        
        #line 304 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.RadioButton radioButton43;
        
        #line default
        #line hidden
        
        
        #line 307 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.RadioButton radioButton44;
        
        #line default
        #line hidden
        
        
        #line 308 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.RadioButton radioButton45;
        
        #line default
        #line hidden
        
        
        #line 311 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.RadioButton radioButton46;
        
        #line default
        #line hidden
        
        
        #line 313 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.CheckBox checkBox31;
        
        #line default
        #line hidden
        
        
        #line 315 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.CheckBox checkBox32;
        
        #line default
        #line hidden
        
        
        #line 316 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBlock textBlock46;
        
        #line default
        #line hidden
        
        
        #line 318 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBlock textBlock20;
        
        #line default
        #line hidden
        
        
        #line 319 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBox textBox13;
        
        #line default
        #line hidden
        
        
        #line 320 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBlock textBlock47;
        
        #line default
        #line hidden
        
        
        #line 321 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.Button button16;
        
        #line default
        #line hidden
        
        
        #line 322 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBlock textBlock48;
        
        #line default
        #line hidden
        
        
        #line 323 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.Button button17;
        
        #line default
        #line hidden
        
        
        #line 324 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBlock textBlock49;
        
        #line default
        #line hidden
        
        
        #line 325 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.Button button18;
        
        #line default
        #line hidden
        
        
        #line 326 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBlock textBlock51;
        
        #line default
        #line hidden
        
        
        #line 327 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBox textBox44;
        
        #line default
        #line hidden
        
        
        #line 328 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.CheckBox checkBox8;
        
        #line default
        #line hidden
        
        
        #line 329 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.CheckBox checkBox9;
        
        #line default
        #line hidden
        
        
        #line 330 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBlock textBlock52;
        
        #line default
        #line hidden
        
        
        #line 331 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.Button button19;
        
        #line default
        #line hidden
        
        
        #line 332 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.CheckBox checkBox10;
        
        #line default
        #line hidden
        
        
        #line 333 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.CheckBox checkBox11;
        
        #line default
        #line hidden
        
        
        #line 334 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.CheckBox checkBox12;
        
        #line default
        #line hidden
        
        
        #line 335 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.CheckBox checkBox13;
        
        #line default
        #line hidden
        
        
        #line 336 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBlock textBlock60;
        
        #line default
        #line hidden
        
        
        #line 337 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBox textBox70;
        
        #line default
        #line hidden
        
        
        #line 340 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.GroupBox groupBox14;
        
        #line default
        #line hidden
        
        
        #line 341 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.ListBox listBox;
        
        #line default
        #line hidden
        
        
        #line 342 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.Button button20;
        
        #line default
        #line hidden
        
        
        #line 343 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.Button button21;
        
        #line default
        #line hidden
        
        
        #line 344 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.Button button22;
        
        #line default
        #line hidden
        
        
        #line 345 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.Button button23;
        
        #line default
        #line hidden
        
        
        #line 346 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.Button button24;
        
        #line default
        #line hidden
        
        
        #line 347 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.TextBlock textBlock21;
        
        #line default
        #line hidden
        
        
        #line 348 "..\..\BEAM001001_Wpf.xaml"
        internal System.Windows.Controls.Button button12;
        
        #line default
        #line hidden
        
        private bool _contentLoaded;
        
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/BeamDe_EB;component/beam001001_wpf.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\BEAM001001_Wpf.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Window_Closing);
            return;
            case 2:
            
            #line 28 "..\..\BEAM001001_Wpf.xaml"
            this.button = ((System.Windows.Controls.Button)(target));
            
            #line default
            #line hidden
            
            #line 28 "..\..\BEAM001001_Wpf.xaml"
            this.button.Click += new System.Windows.RoutedEventHandler(this.button_Click);
            
            #line default
            #line hidden
            return;
            case 3:
            this.textBlock = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 4:
            this.groupBox = ((System.Windows.Controls.GroupBox)(target));
            return;
            case 5:
            this.radioButton1 = ((System.Windows.Controls.RadioButton)(target));
            return;
            case 6:
            this.radioButton2 = ((System.Windows.Controls.RadioButton)(target));
            return;
            case 7:
            this.radioButton20 = ((System.Windows.Controls.RadioButton)(target));
            return;
            case 8:
            this.groupBox1 = ((System.Windows.Controls.GroupBox)(target));
            return;
            case 9:
            this.textBlock7 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 10:
            this.textBlock8 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 11:
            this.textBlock34 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 12:
            this.textBlock9 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 13:
            this.textBlock10 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 14:
            this.textBlock11 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 15:
            this.textBlock50 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 16:
            this.textBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 17:
            this.textBox1 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 18:
            this.textBox34 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 19:
            this.textBox2 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 20:
            this.textBox3 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 21:
            this.textBox4 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 22:
            this.textBox55 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 23:
            this.checkBox60 = ((System.Windows.Controls.CheckBox)(target));
            return;
            case 24:
            this.groupBox2 = ((System.Windows.Controls.GroupBox)(target));
            return;
            case 25:
            this.textBlock1 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 26:
            this.textBlock2 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 27:
            this.textBlock3 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 28:
            this.textBlock4 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 29:
            this.textBlock5 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 30:
            this.textBlock6 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 31:
            this.button1 = ((System.Windows.Controls.Button)(target));
            
            #line 83 "..\..\BEAM001001_Wpf.xaml"
            this.button1.Click += new System.Windows.RoutedEventHandler(this.button1_Click);
            
            #line default
            #line hidden
            return;
            case 32:
            this.button2 = ((System.Windows.Controls.Button)(target));
            
            #line 84 "..\..\BEAM001001_Wpf.xaml"
            this.button2.Click += new System.Windows.RoutedEventHandler(this.button2_Click);
            
            #line default
            #line hidden
            return;
            case 33:
            this.button3 = ((System.Windows.Controls.Button)(target));
            
            #line 85 "..\..\BEAM001001_Wpf.xaml"
            this.button3.Click += new System.Windows.RoutedEventHandler(this.button3_Click);
            
            #line default
            #line hidden
            return;
            case 34:
            this.button4 = ((System.Windows.Controls.Button)(target));
            
            #line 86 "..\..\BEAM001001_Wpf.xaml"
            this.button4.Click += new System.Windows.RoutedEventHandler(this.button4_Click);
            
            #line default
            #line hidden
            return;
            case 35:
            this.button5 = ((System.Windows.Controls.Button)(target));
            
            #line 87 "..\..\BEAM001001_Wpf.xaml"
            this.button5.Click += new System.Windows.RoutedEventHandler(this.button5_Click);
            
            #line default
            #line hidden
            return;
            case 36:
            this.button6 = ((System.Windows.Controls.Button)(target));
            
            #line 88 "..\..\BEAM001001_Wpf.xaml"
            this.button6.Click += new System.Windows.RoutedEventHandler(this.button6_Click);
            
            #line default
            #line hidden
            return;
            case 37:
            this.groupBox3 = ((System.Windows.Controls.GroupBox)(target));
            return;
            case 38:
            this.textBlock12 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 39:
            this.textBlock14 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 40:
            this.textBlock16 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 41:
            this.textBlock18 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 42:
            this.textBlock19_1 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 43:
            this.textBlock20_1 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 44:
            this.textBlock21_1 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 45:
            this.textBox5 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 46:
            this.textBox7 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 47:
            this.textBox9 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 48:
            this.textBox11 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 49:
            this.textBox12_1 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 50:
            this.textBox13_1 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 51:
            this.textBox14_1 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 52:
            this.textBlock13 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 53:
            this.textBlock15 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 54:
            this.textBlock17 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 55:
            this.textBlock19 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 56:
            this.textBlock20_2 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 57:
            this.textBlock21_2 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 58:
            this.textBlock22_2 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 59:
            this.textBox6 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 60:
            this.textBox8 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 61:
            this.textBox10 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 62:
            this.textBox12 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 63:
            this.textBox13_2 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 64:
            this.textBox14_2 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 65:
            this.textBox15_2 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 66:
            this.groupBox5 = ((System.Windows.Controls.GroupBox)(target));
            return;
            case 67:
            this.radioButton4 = ((System.Windows.Controls.RadioButton)(target));
            return;
            case 68:
            this.radioButton5 = ((System.Windows.Controls.RadioButton)(target));
            return;
            case 69:
            this.radioButton6 = ((System.Windows.Controls.RadioButton)(target));
            return;
            case 70:
            this.radioButton7 = ((System.Windows.Controls.RadioButton)(target));
            return;
            case 71:
            this.checkBox = ((System.Windows.Controls.CheckBox)(target));
            return;
            case 72:
            this.textBox15 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 73:
            this.textBox16 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 74:
            this.groupBox7 = ((System.Windows.Controls.GroupBox)(target));
            return;
            case 75:
            this.radioButton8 = ((System.Windows.Controls.RadioButton)(target));
            return;
            case 76:
            this.radioButton9 = ((System.Windows.Controls.RadioButton)(target));
            return;
            case 77:
            this.radioButton10 = ((System.Windows.Controls.RadioButton)(target));
            return;
            case 78:
            this.checkBox50 = ((System.Windows.Controls.CheckBox)(target));
            return;
            case 79:
            this.textBox60 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 80:
            this.groupBox8 = ((System.Windows.Controls.GroupBox)(target));
            return;
            case 81:
            this.radioButton11 = ((System.Windows.Controls.RadioButton)(target));
            return;
            case 82:
            this.radioButton12 = ((System.Windows.Controls.RadioButton)(target));
            return;
            case 83:
            this.radioButton13 = ((System.Windows.Controls.RadioButton)(target));
            return;
            case 84:
            this.checkBox51 = ((System.Windows.Controls.CheckBox)(target));
            return;
            case 85:
            this.textBox61 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 86:
            this.groupBox9 = ((System.Windows.Controls.GroupBox)(target));
            return;
            case 87:
            this.radioButton14 = ((System.Windows.Controls.RadioButton)(target));
            return;
            case 88:
            this.radioButton15 = ((System.Windows.Controls.RadioButton)(target));
            return;
            case 89:
            this.radioButton16 = ((System.Windows.Controls.RadioButton)(target));
            return;
            case 90:
            this.textBox37 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 91:
            this.radioButton37a = ((System.Windows.Controls.RadioButton)(target));
            return;
            case 92:
            this.radioButton38a = ((System.Windows.Controls.RadioButton)(target));
            return;
            case 93:
            this.checkBox37b = ((System.Windows.Controls.CheckBox)(target));
            return;
            case 94:
            this.textBox37a = ((System.Windows.Controls.TextBox)(target));
            return;
            case 95:
            this.textBox35 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 96:
            this.textBox36 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 97:
            this.textBox36a = ((System.Windows.Controls.TextBox)(target));
            return;
            case 98:
            this.textBox36b = ((System.Windows.Controls.TextBox)(target));
            return;
            case 99:
            this.groupBox10 = ((System.Windows.Controls.GroupBox)(target));
            return;
            case 100:
            this.radioButton17 = ((System.Windows.Controls.RadioButton)(target));
            return;
            case 101:
            this.radioButton18 = ((System.Windows.Controls.RadioButton)(target));
            return;
            case 102:
            this.radioButton19 = ((System.Windows.Controls.RadioButton)(target));
            return;
            case 103:
            this.textBox40 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 104:
            this.radioButton19a = ((System.Windows.Controls.RadioButton)(target));
            return;
            case 105:
            this.textBox38 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 106:
            this.textBox39 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 107:
            this.textBlock31 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 108:
            this.textBox28 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 109:
            this.checkBox1 = ((System.Windows.Controls.CheckBox)(target));
            return;
            case 110:
            this.checkBox2 = ((System.Windows.Controls.CheckBox)(target));
            return;
            case 111:
            this.checkBox2_1 = ((System.Windows.Controls.CheckBox)(target));
            return;
            case 112:
            this.textBox29 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 113:
            this.textBox29_1 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 114:
            this.textBlock32 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 115:
            this.textBox30 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 116:
            this.textBox32 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 117:
            this.textBlock33 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 118:
            this.textBox33 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 119:
            this.textBlock35 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 120:
            this.button7 = ((System.Windows.Controls.Button)(target));
            
            #line 237 "..\..\BEAM001001_Wpf.xaml"
            this.button7.Click += new System.Windows.RoutedEventHandler(this.button7_Click);
            
            #line default
            #line hidden
            return;
            case 121:
            this.textBlock36 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 122:
            this.button8 = ((System.Windows.Controls.Button)(target));
            
            #line 239 "..\..\BEAM001001_Wpf.xaml"
            this.button8.Click += new System.Windows.RoutedEventHandler(this.button8_Click);
            
            #line default
            #line hidden
            return;
            case 123:
            this.textBlock37 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 124:
            this.button9 = ((System.Windows.Controls.Button)(target));
            
            #line 241 "..\..\BEAM001001_Wpf.xaml"
            this.button9.Click += new System.Windows.RoutedEventHandler(this.button9_Click);
            
            #line default
            #line hidden
            return;
            case 125:
            this.textBlock37a = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 126:
            this.button9a = ((System.Windows.Controls.Button)(target));
            
            #line 243 "..\..\BEAM001001_Wpf.xaml"
            this.button9a.Click += new System.Windows.RoutedEventHandler(this.button9a_Click);
            
            #line default
            #line hidden
            return;
            case 127:
            this.textBlock38a = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 128:
            this.button10a = ((System.Windows.Controls.Button)(target));
            
            #line 245 "..\..\BEAM001001_Wpf.xaml"
            this.button10a.Click += new System.Windows.RoutedEventHandler(this.button10a_Click);
            
            #line default
            #line hidden
            return;
            case 129:
            this.textBlock38 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 130:
            this.textBox31 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 131:
            this.checkBox3 = ((System.Windows.Controls.CheckBox)(target));
            return;
            case 132:
            this.textBox41 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 133:
            this.checkBox4 = ((System.Windows.Controls.CheckBox)(target));
            return;
            case 134:
            this.textBlock39 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 135:
            this.button10 = ((System.Windows.Controls.Button)(target));
            
            #line 254 "..\..\BEAM001001_Wpf.xaml"
            this.button10.Click += new System.Windows.RoutedEventHandler(this.button10_Click);
            
            #line default
            #line hidden
            return;
            case 136:
            this.textBlock40 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 137:
            this.button11 = ((System.Windows.Controls.Button)(target));
            
            #line 256 "..\..\BEAM001001_Wpf.xaml"
            this.button11.Click += new System.Windows.RoutedEventHandler(this.button11_Click);
            
            #line default
            #line hidden
            return;
            case 138:
            this.groupBox11 = ((System.Windows.Controls.GroupBox)(target));
            return;
            case 139:
            this.textBlock41 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 140:
            this.textBlock42 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 141:
            this.textBlock43 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 142:
            this.checkBox20 = ((System.Windows.Controls.CheckBox)(target));
            return;
            case 143:
            this.checkBox21 = ((System.Windows.Controls.CheckBox)(target));
            return;
            case 144:
            this.textBox45 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 145:
            this.textBox46 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 146:
            this.textBox47 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 147:
            this.textBox48 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 148:
            this.textBlock44 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 149:
            this.textBox42 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 150:
            this.button14 = ((System.Windows.Controls.Button)(target));
            
            #line 274 "..\..\BEAM001001_Wpf.xaml"
            this.button14.Click += new System.Windows.RoutedEventHandler(this.button14_Click);
            
            #line default
            #line hidden
            return;
            case 151:
            this.checkBox5 = ((System.Windows.Controls.CheckBox)(target));
            return;
            case 152:
            this.textBox43 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 153:
            this.checkBox6 = ((System.Windows.Controls.CheckBox)(target));
            return;
            case 154:
            this.checkBox7 = ((System.Windows.Controls.CheckBox)(target));
            return;
            case 155:
            this.groupBox12 = ((System.Windows.Controls.GroupBox)(target));
            return;
            case 156:
            this.radioButton40 = ((System.Windows.Controls.RadioButton)(target));
            
            #line 284 "..\..\BEAM001001_Wpf.xaml"
            this.radioButton40.Click += new System.Windows.RoutedEventHandler(this.radioButton40_Click);
            
            #line default
            #line hidden
            return;
            case 157:
            this.radioButton41 = ((System.Windows.Controls.RadioButton)(target));
            
            #line 287 "..\..\BEAM001001_Wpf.xaml"
            this.radioButton41.Click += new System.Windows.RoutedEventHandler(this.radioButton41_Click);
            
            #line default
            #line hidden
            return;
            case 158:
            this.checkBox30 = ((System.Windows.Controls.CheckBox)(target));
            return;
            case 159:
            this.textBlock45 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 160:
            this.textBox50 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 161:
            this.groupBox13 = ((System.Windows.Controls.GroupBox)(target));
            return;
            case 162:
            this.radioButton42 = ((System.Windows.Controls.RadioButton)(target));
            
            #line 301 "..\..\BEAM001001_Wpf.xaml"
            this.radioButton42.Click += new System.Windows.RoutedEventHandler(this.radioButton42_Click);
            
            #line default
            #line hidden
            return;
            case 163:
            this.radioButton43 = ((System.Windows.Controls.RadioButton)(target));
            
            #line 304 "..\..\BEAM001001_Wpf.xaml"
            this.radioButton43.Click += new System.Windows.RoutedEventHandler(this.radioButton43_Click);
            
            #line default
            #line hidden
            return;
            case 164:
            this.radioButton44 = ((System.Windows.Controls.RadioButton)(target));
            return;
            case 165:
            this.radioButton45 = ((System.Windows.Controls.RadioButton)(target));
            return;
            case 166:
            this.radioButton46 = ((System.Windows.Controls.RadioButton)(target));
            return;
            case 167:
            this.checkBox31 = ((System.Windows.Controls.CheckBox)(target));
            return;
            case 168:
            this.checkBox32 = ((System.Windows.Controls.CheckBox)(target));
            return;
            case 169:
            this.textBlock46 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 170:
            this.textBlock20 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 171:
            this.textBox13 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 172:
            this.textBlock47 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 173:
            this.button16 = ((System.Windows.Controls.Button)(target));
            
            #line 321 "..\..\BEAM001001_Wpf.xaml"
            this.button16.Click += new System.Windows.RoutedEventHandler(this.button16_Click);
            
            #line default
            #line hidden
            return;
            case 174:
            this.textBlock48 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 175:
            this.button17 = ((System.Windows.Controls.Button)(target));
            
            #line 323 "..\..\BEAM001001_Wpf.xaml"
            this.button17.Click += new System.Windows.RoutedEventHandler(this.button17_Click);
            
            #line default
            #line hidden
            return;
            case 176:
            this.textBlock49 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 177:
            this.button18 = ((System.Windows.Controls.Button)(target));
            
            #line 325 "..\..\BEAM001001_Wpf.xaml"
            this.button18.Click += new System.Windows.RoutedEventHandler(this.button18_Click);
            
            #line default
            #line hidden
            return;
            case 178:
            this.textBlock51 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 179:
            this.textBox44 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 180:
            this.checkBox8 = ((System.Windows.Controls.CheckBox)(target));
            return;
            case 181:
            this.checkBox9 = ((System.Windows.Controls.CheckBox)(target));
            return;
            case 182:
            this.textBlock52 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 183:
            this.button19 = ((System.Windows.Controls.Button)(target));
            
            #line 331 "..\..\BEAM001001_Wpf.xaml"
            this.button19.Click += new System.Windows.RoutedEventHandler(this.button19_Click);
            
            #line default
            #line hidden
            return;
            case 184:
            this.checkBox10 = ((System.Windows.Controls.CheckBox)(target));
            return;
            case 185:
            this.checkBox11 = ((System.Windows.Controls.CheckBox)(target));
            return;
            case 186:
            this.checkBox12 = ((System.Windows.Controls.CheckBox)(target));
            return;
            case 187:
            this.checkBox13 = ((System.Windows.Controls.CheckBox)(target));
            return;
            case 188:
            this.textBlock60 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 189:
            this.textBox70 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 190:
            this.groupBox14 = ((System.Windows.Controls.GroupBox)(target));
            return;
            case 191:
            this.listBox = ((System.Windows.Controls.ListBox)(target));
            
            #line 341 "..\..\BEAM001001_Wpf.xaml"
            this.listBox.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.listBox_SelectionChanged);
            
            #line default
            #line hidden
            return;
            case 192:
            this.button20 = ((System.Windows.Controls.Button)(target));
            
            #line 342 "..\..\BEAM001001_Wpf.xaml"
            this.button20.Click += new System.Windows.RoutedEventHandler(this.button20_Click);
            
            #line default
            #line hidden
            return;
            case 193:
            this.button21 = ((System.Windows.Controls.Button)(target));
            
            #line 343 "..\..\BEAM001001_Wpf.xaml"
            this.button21.Click += new System.Windows.RoutedEventHandler(this.button21_Click);
            
            #line default
            #line hidden
            return;
            case 194:
            this.button22 = ((System.Windows.Controls.Button)(target));
            
            #line 344 "..\..\BEAM001001_Wpf.xaml"
            this.button22.Click += new System.Windows.RoutedEventHandler(this.button22_Click);
            
            #line default
            #line hidden
            return;
            case 195:
            this.button23 = ((System.Windows.Controls.Button)(target));
            
            #line 345 "..\..\BEAM001001_Wpf.xaml"
            this.button23.Click += new System.Windows.RoutedEventHandler(this.button23_Click);
            
            #line default
            #line hidden
            return;
            case 196:
            this.button24 = ((System.Windows.Controls.Button)(target));
            
            #line 346 "..\..\BEAM001001_Wpf.xaml"
            this.button24.Click += new System.Windows.RoutedEventHandler(this.button24_Click);
            
            #line default
            #line hidden
            return;
            case 197:
            this.textBlock21 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 198:
            this.button12 = ((System.Windows.Controls.Button)(target));
            
            #line 348 "..\..\BEAM001001_Wpf.xaml"
            this.button12.Click += new System.Windows.RoutedEventHandler(this.button12_Click);
            
            #line default
            #line hidden
            return;
            }
            this._contentLoaded = true;
        }
    }
}
