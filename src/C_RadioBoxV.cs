/*
 * Implements a four-option radio control in which each option shows two lines of text and the
 * selection is held in the flags onoff_1 to onoff_4. OnApplyTemplate attaches each option's Off
 * button, On button and two text blocks to handlers that pass the option's zero-based index, 0 to
 * 3, to Click_Comm. Click_Comm calls Set_Check, which clears all four flags and sets one, and then
 * raises a bubbling Click routed event. Get_Check turns the flags back into an index, so Set_Check
 * and Get_Check form the integer interface callers use.
 */
using System.Windows;
using System.Windows.Controls;

namespace LH_WelviNor_Main
{
    /// <summary>
    /// 4択のラジオボタン(各項目テキスト2行)
    /// </summary>
    ///----------------------------------------------------------------
    public class C_RadioBoxV : System.Windows.Controls.Control
    {
        //バインディングしたプロパティ
        public static readonly DependencyProperty MethodParameterPropertyT11 = DependencyProperty.Register("text_11", typeof(object), typeof(C_RadioBoxV), new PropertyMetadata(0));
        /// <summary>
        /// Text properties are named by option then line: text_11 to text_41 hold the first line of
        /// options one to four, and text_12 to text_42, registered below, hold the second line; all
        /// default to the integer 0.
        /// </summary>
        public static readonly DependencyProperty MethodParameterPropertyT21 = DependencyProperty.Register("text_21", typeof(object), typeof(C_RadioBoxV), new PropertyMetadata(0));
        public static readonly DependencyProperty MethodParameterPropertyT31 = DependencyProperty.Register("text_31", typeof(object), typeof(C_RadioBoxV), new PropertyMetadata(0));
        public static readonly DependencyProperty MethodParameterPropertyT41 = DependencyProperty.Register("text_41", typeof(object), typeof(C_RadioBoxV), new PropertyMetadata(0));
        //--------
        public static readonly DependencyProperty MethodParameterPropertyT12 = DependencyProperty.Register("text_12", typeof(object), typeof(C_RadioBoxV), new PropertyMetadata(0));
        /// <summary>
        /// Second-line labels; in text_12 and the others the trailing 2 means the second line, not
        /// the second option.
        /// </summary>
        public static readonly DependencyProperty MethodParameterPropertyT22 = DependencyProperty.Register("text_22", typeof(object), typeof(C_RadioBoxV), new PropertyMetadata(0));
        public static readonly DependencyProperty MethodParameterPropertyT32 = DependencyProperty.Register("text_32", typeof(object), typeof(C_RadioBoxV), new PropertyMetadata(0));
        public static readonly DependencyProperty MethodParameterPropertyT42 = DependencyProperty.Register("text_42", typeof(object), typeof(C_RadioBoxV), new PropertyMetadata(0));
        //--------
        public object text_11
        {
            get { return GetValue(MethodParameterPropertyT11); }
            set { SetValue(MethodParameterPropertyT11, value); }
        }//ラジオボタン第一のテキスト
        //--------
        public object text_21
        {
            get { return GetValue(MethodParameterPropertyT21); }
            set { SetValue(MethodParameterPropertyT21, value); }
        }//ラジオボタン第二のテキスト
        //--------
        public object text_31
        {
            get { return GetValue(MethodParameterPropertyT31); }
            set { SetValue(MethodParameterPropertyT31, value); }
        }//ラジオボタン第三のテキスト
        //--------
        public object text_41
        {
            get { return GetValue(MethodParameterPropertyT41); }
            set { SetValue(MethodParameterPropertyT41, value); }
        }//ラジオボタン第四のテキスト
        //--------
        public object text_12
        {
            // Second line of option one, shown under text_11.
            get { return GetValue(MethodParameterPropertyT12); }
            set { SetValue(MethodParameterPropertyT12, value); }
        }//ラジオボタン第一のテキスト
        //--------
        public object text_22
        {
            get { return GetValue(MethodParameterPropertyT22); }
            set { SetValue(MethodParameterPropertyT22, value); }
        }//ラジオボタン第二のテキスト
        //--------
        public object text_32
        {
            get { return GetValue(MethodParameterPropertyT32); }
            set { SetValue(MethodParameterPropertyT32, value); }
        }//ラジオボタン第三のテキスト
        //--------
        public object text_42
        {
            get { return GetValue(MethodParameterPropertyT42); }
            set { SetValue(MethodParameterPropertyT42, value); }
        }//ラジオボタン第四のテキスト
         //--------
        public static readonly DependencyProperty MethodParameterPropertyO1 = DependencyProperty.Register("onoff_1", typeof(object), typeof(C_RadioBoxV), new PropertyMetadata(false));
        /// <summary>
        /// Each option has its own flag and all start false; a direct write to one flag does not
        /// clear the others, so only Set_Check keeps exactly one set.
        /// </summary>
        public static readonly DependencyProperty MethodParameterPropertyO2 = DependencyProperty.Register("onoff_2", typeof(object), typeof(C_RadioBoxV), new PropertyMetadata(false));
        public static readonly DependencyProperty MethodParameterPropertyO3 = DependencyProperty.Register("onoff_3", typeof(object), typeof(C_RadioBoxV), new PropertyMetadata(false));
        public static readonly DependencyProperty MethodParameterPropertyO4 = DependencyProperty.Register("onoff_4", typeof(object), typeof(C_RadioBoxV), new PropertyMetadata(false));
        //--------
        public bool onoff_1//ユーザーコントロールのラジオボタンオン(true)orオフ(false) ※第一
        {
            // Casts the stored value to bool; the default false means the option is not selected.
            get { return (bool)GetValue(MethodParameterPropertyO1); }
            set { SetValue(MethodParameterPropertyO1, value); }
        }
        //--------
        public bool onoff_2//ユーザーコントロールのラジオボタンオン(true)orオフ(false) ※第二
        {
            get { return (bool)GetValue(MethodParameterPropertyO2); }
            set { SetValue(MethodParameterPropertyO2, value); }
        }
        //--------
        public bool onoff_3//ユーザーコントロールのラジオボタンオン(true)orオフ(false) ※第三
        {
            get { return (bool)GetValue(MethodParameterPropertyO3); }
            set { SetValue(MethodParameterPropertyO3, value); }
        }
        //--------
        public bool onoff_4//ユーザーコントロールのラジオボタンオン(true)orオフ(false) ※第四
        {
            get { return (bool)GetValue(MethodParameterPropertyO4); }
            set { SetValue(MethodParameterPropertyO4, value); }
        }

        //ルーティングイベント(ルーティングされたイベント)
        public static readonly RoutedEvent ClickEvent = EventManager.RegisterRoutedEvent("Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(C_RadioBoxV));
        public event RoutedEventHandler Click
        {
            add { this.AddHandler(ClickEvent, value); }
            remove { this.RemoveHandler(ClickEvent, value); }
        }

        //静的コンストラクタ
        static C_RadioBoxV()
        {
            //デフォルトのスタイルを変更する
            DefaultStyleKeyProperty.OverrideMetadata(typeof(C_RadioBoxV), new FrameworkPropertyMetadata(typeof(C_RadioBoxV)));
        }//static C_RadioBoxV()
        //--------
        public override void BeginInit()
        {
            base.BeginInit();

            // Making the control its own DataContext at initialization lets bindings with no
            // source resolve against the eight text properties and four flags, in place of any
            // inherited DataContext.
            DataContext = this;
        }//public override void BeginInit()
        //--------

        //コントロールのテンプレートを取得した直後に呼ばれる
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            //テンプレートコントロールと結び付ける
            //---------------------------------------------------------------
            //コントロールの取得
            //第一
            var Button_1_Off = GetTemplateChild("Button_1_Off") as Button;
            // The template must provide all sixteen named parts, an Off button, an On button and
            // two text blocks for each of the four options, since handlers are attached below with
            // no null checks.
            var Button_1_On = GetTemplateChild("Button_1_On") as Button;
            var TextBlock_1_1 = GetTemplateChild("TextBlock_11") as TextBlock;
            var TextBlock_1_2 = GetTemplateChild("TextBlock_12") as TextBlock;
            //第二
            var Button_2_Off = GetTemplateChild("Button_2_Off") as Button;
            var Button_2_On = GetTemplateChild("Button_2_On") as Button;
            var TextBlock_2_1 = GetTemplateChild("TextBlock_21") as TextBlock;
            var TextBlock_2_2 = GetTemplateChild("TextBlock_22") as TextBlock;
            //第三
            var Button_3_Off = GetTemplateChild("Button_3_Off") as Button;
            var Button_3_On = GetTemplateChild("Button_3_On") as Button;
            var TextBlock_3_1 = GetTemplateChild("TextBlock_31") as TextBlock;
            var TextBlock_3_2 = GetTemplateChild("TextBlock_32") as TextBlock;
            //第四
            var Button_4_Off = GetTemplateChild("Button_4_Off") as Button;
            var Button_4_On = GetTemplateChild("Button_4_On") as Button;
            var TextBlock_4_1 = GetTemplateChild("TextBlock_41") as TextBlock;
            var TextBlock_4_2 = GetTemplateChild("TextBlock_42") as TextBlock;
            //イベント
            //第一
            Button_1_Off.Click += RadioBox_Check_1;
            // Both buttons of an option map to the same index, so either one selects option one
            // (index 0) rather than toggling it.
            Button_1_On.Click += RadioBox_Check_1;
            // Each of an option's two text lines has its own handler, yet the pair pass the same
            // index, so clicking either line selects option one.
            TextBlock_1_1.MouseLeftButtonUp += TextBlock_Check_11;
            TextBlock_1_2.MouseLeftButtonUp += TextBlock_Check_12;
            //第二
            Button_2_Off.Click += RadioBox_Check_2;
            Button_2_On.Click += RadioBox_Check_2;
            TextBlock_2_1.MouseLeftButtonUp += TextBlock_Check_21;
            TextBlock_2_2.MouseLeftButtonUp += TextBlock_Check_22;
            //第三
            Button_3_Off.Click += RadioBox_Check_3;
            Button_3_On.Click += RadioBox_Check_3;
            TextBlock_3_1.MouseLeftButtonUp += TextBlock_Check_31;
            TextBlock_3_2.MouseLeftButtonUp += TextBlock_Check_32;
            //第四
            Button_4_Off.Click += RadioBox_Check_4;
            Button_4_On.Click += RadioBox_Check_4;
            TextBlock_4_1.MouseLeftButtonUp += TextBlock_Check_41;
            TextBlock_4_2.MouseLeftButtonUp += TextBlock_Check_42;
            //---------------------------------------------------------------
        }//OnApplyTemplate()

        //ラジオボタンオンオフ
        //--------
        public void Set_Check(int mode)
        {
            // All four flags are cleared first so that only the chosen one ends up true, whatever
            // the earlier state was.
            onoff_4 = onoff_3 = onoff_2 = onoff_1 = false;
            // Indexes 0, 1 and 2 select options one to three; any other value, including 3,
            // negatives and larger numbers, falls to the last branch and selects option four. For
            // example, Set_Check(7) sets only onoff_4, and Get_Check then returns 3.
            if (mode == 0) onoff_1 = true;
            else if (mode == 1) onoff_2 = true;
            else if (mode == 2) onoff_3 = true;
            else                onoff_4 = true;
        }//public void Set_Check(int mode)
        //--------
        public int Get_Check()
        {
                 // Flags are tested in order from option one and the first true one decides; when
                 // none of the first three is true the result is 3, so a control whose flags are
                 // all still false from their defaults reports option four.
                 if(onoff_1 == true) return 0;
            else if(onoff_2 == true) return 1;
            else if(onoff_3 == true) return 2;
            else                     return 3;
        }//public int Get_Check()

        //----------------------------------------------------
        private void RadioBox_Check_1(object sender, RoutedEventArgs e)
        {
            // Button handlers pass zero-based indexes, so option one is 0 and option four is 3.
            Click_Comm(0);
        }//private void RadioBox_Check_1(object sender, RoutedEventArgs e)
        //--------
        private void RadioBox_Check_2(object sender, RoutedEventArgs e)
        {
            Click_Comm(1);
        }//private void RadioBox_Check_2(object sender, RoutedEventArgs e)
        //--------
        private void RadioBox_Check_3(object sender, RoutedEventArgs e)
        {
            Click_Comm(2);
        }//private void RadioBox_Check_3(object sender, RoutedEventArgs e)
        //--------
        private void RadioBox_Check_4(object sender, RoutedEventArgs e)
        {
            Click_Comm(3);
        }//private void RadioBox_Check_4(object sender, RoutedEventArgs e)
        //--------
        private void TextBlock_Check_11(object sender, RoutedEventArgs e)
        {
            // The text-block handlers use the same zero-based indexes as the buttons, with
            // TextBlock_Check_11 and TextBlock_Check_12 both meaning option one.
            Click_Comm(0);
        }//private void TextBlock_Check_11(object sender, RoutedEventArgs e)
        //--------
        private void TextBlock_Check_21(object sender, RoutedEventArgs e)
        {
            Click_Comm(1);
        }//private void TextBlock_Check_21(object sender, RoutedEventArgs e)
        //--------
        private void TextBlock_Check_31(object sender, RoutedEventArgs e)
        {
            Click_Comm(2);
        }//private void TextBlock_Check_31(object sender, RoutedEventArgs e)
        //--------
        private void TextBlock_Check_41(object sender, RoutedEventArgs e)
        {
            Click_Comm(3);
        }//private void TextBlock_Check_41(object sender, RoutedEventArgs e)
        //--------
        private void TextBlock_Check_12(object sender, RoutedEventArgs e)
        {
            Click_Comm(0);
        }//private void TextBlock_Check_12(object sender, RoutedEventArgs e)
        //--------
        private void TextBlock_Check_22(object sender, RoutedEventArgs e)
        {
            Click_Comm(1);
        }//private void TextBlock_Check_22(object sender, RoutedEventArgs e)
        //--------
        private void TextBlock_Check_32(object sender, RoutedEventArgs e)
        {
            Click_Comm(2);
        }//private void TextBlock_Check_32(object sender, RoutedEventArgs e)
        //--------
        private void TextBlock_Check_42(object sender, RoutedEventArgs e)
        {
            Click_Comm(3);
        }//private void TextBlock_Check_42(object sender, RoutedEventArgs e)
        //--------
        private void Click_Comm(int mode)
        {
            // Set_Check runs before Click is raised, so handlers that read Get_Check during the
            // bubble see the new index.
            Set_Check(mode);

            //ルーティングイベント発行
            RoutedEventArgs return_event = new RoutedEventArgs(ClickEvent);
            // The event carries nothing beyond its identity as it bubbles up through the
            // ancestors; listeners read the selection from Get_Check or the onoff flags.
            RaiseEvent(return_event);

        }//private void Click_Comm()
    }//public class C_RadioBoxV : System.Windows.Controls.Control
}
