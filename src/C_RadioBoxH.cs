/*
 * Implements a two-option radio control whose selection is kept as the pair onoff_1 and onoff_2.
 * OnApplyTemplate wires each option's Off button, On button and text block to a handler that
 * passes false for the first option or true for the second into Click_Comm. That path calls
 * Set_Check, which writes both flags so exactly one is true, and then raises a bubbling Click
 * routed event. Callers read the selection back as one bool through Get_Check, where true means
 * the second option.
 */
using System.Windows;
using System.Windows.Controls;

namespace LH_WelviNor_Main
{
    /// <summary>
    /// 2択のラジオボタン
    /// </summary>
    ///----------------------------------------------------------------
    public class C_RadioBoxH : System.Windows.Controls.Control
    {
        //バインディングしたプロパティ
        public static readonly DependencyProperty MethodParameterPropertyT1 = DependencyProperty.Register("text_1", typeof(object), typeof(C_RadioBoxH), new PropertyMetadata(0));
        /// <summary>
        /// Labels for the two options; both hold the integer 0 from the default metadata until
        /// assigned.
        /// </summary>
        public static readonly DependencyProperty MethodParameterPropertyT2 = DependencyProperty.Register("text_2", typeof(object), typeof(C_RadioBoxH), new PropertyMetadata(0));
        public object text_1
        {
            get { return GetValue(MethodParameterPropertyT1); }
            set { SetValue(MethodParameterPropertyT1, value); }
        }//ラジオボタン第一のテキスト
        //--------
        public object text_2
        {
            get { return GetValue(MethodParameterPropertyT2); }
            set { SetValue(MethodParameterPropertyT2, value); }
        }//ラジオボタン第二のテキスト
        //--------
        public static readonly DependencyProperty MethodParameterPropertyO1 = DependencyProperty.Register("onoff_1", typeof(object), typeof(C_RadioBoxH), new PropertyMetadata(false));
        /// <summary>
        /// The two flags are separate properties and both start false, so a direct write to one
        /// leaves the other unchanged; Set_Check is the path that keeps them complementary.
        /// </summary>
        public static readonly DependencyProperty MethodParameterPropertyO2 = DependencyProperty.Register("onoff_2", typeof(object), typeof(C_RadioBoxH), new PropertyMetadata(false));
        public bool onoff_1//ユーザーコントロールのラジオボタンオン(true)orオフ(false) ※第一
        {
            get { return (bool)GetValue(MethodParameterPropertyO1); }
            set { SetValue(MethodParameterPropertyO1, value); }
        }
        public bool onoff_2//ユーザーコントロールのラジオボタンオン(true)orオフ(false) ※第二
        {
            get { return (bool)GetValue(MethodParameterPropertyO2); }
            set { SetValue(MethodParameterPropertyO2, value); }
        }

        //ルーティングイベント(ルーティングされたイベント)
        public static readonly RoutedEvent ClickEvent = EventManager.RegisterRoutedEvent("Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(C_RadioBoxH));
        public event RoutedEventHandler Click
        {
            add { this.AddHandler(ClickEvent, value); }
            remove { this.RemoveHandler(ClickEvent, value); }
        }

        //静的コンストラクタ
        static C_RadioBoxH()
        {
            //デフォルトのスタイルを変更する
            DefaultStyleKeyProperty.OverrideMetadata(typeof(C_RadioBoxH), new FrameworkPropertyMetadata(typeof(C_RadioBoxH)));
        }//static C_RadioBoxH()

        public override void BeginInit()
        {
            base.BeginInit();

            // Making the control its own DataContext at initialization lets bindings without a
            // source reach the text and onoff properties, in place of any inherited DataContext.
            DataContext = this;
        }//public override void BeginInit()

        //コントロールのテンプレートを取得した直後に呼ばれる
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            //テンプレートコントロールと結び付ける
            //---------------------------------------------------------------
            //コントロールの取得
            //第一
            var Button_1_Off = GetTemplateChild("Button_1_Off") as Button;
            // The template must define all six named parts with these types, since events are
            // attached below without checking for null.
            var Button_1_On = GetTemplateChild("Button_1_On") as Button;
            var TextBlock_1 = GetTemplateChild("TextBlock_1") as TextBlock;
            //第二
            var Button_2_Off = GetTemplateChild("Button_2_Off") as Button;
            var Button_2_On = GetTemplateChild("Button_2_On") as Button;
            var TextBlock_2 = GetTemplateChild("TextBlock_2") as TextBlock;
            //イベント
            //第一
            Button_1_Off.Click += RadioBox_Check_1;
            // Both the On and the Off button of the first option select it; clicking an option
            // that is already selected still re-runs Set_Check and raises Click.
            Button_1_On.Click += RadioBox_Check_1;
            TextBlock_1.MouseLeftButtonUp += TextBlock_Check_1;
            //第二
            Button_2_Off.Click += RadioBox_Check_2;
            Button_2_On.Click += RadioBox_Check_2;
            TextBlock_2.MouseLeftButtonUp += TextBlock_Check_2;
            //---------------------------------------------------------------
        }//OnApplyTemplate()

        //ラジオボタンオンオフ
        //--------
        public void Set_Check(bool mode)
        {
            // The bool maps straight onto the second flag: Set_Check(true) gives onoff_1 false and
            // onoff_2 true, Set_Check(false) gives the reverse, so after any call exactly one
            // option is on.
            onoff_1 = !mode;
            onoff_2 = mode;
        }//public void Set_Check(bool mode)
        //--------
        public bool Get_Check()
        {
            // Only the second flag is read, so the result is true when the second option is
            // selected; before any Set_Check call both flags are false and this returns false, the
            // same as when the first option is chosen.
            return onoff_2;
        }//public bool Get_Check()

        //----------------------------------------------------
        private void RadioBox_Check_1(object sender, RoutedEventArgs e)
        {
            Click_Comm(false);
        }//private void RadioBox_Check_1(object sender, RoutedEventArgs e)
        //--------
        private void RadioBox_Check_2(object sender, RoutedEventArgs e)
        {
            Click_Comm(true);
        }//private void RadioBox_Check_2(object sender, RoutedEventArgs e)
        //--------
        private void TextBlock_Check_1(object sender, RoutedEventArgs e)
        {
            Click_Comm(false);
        }//private void TextBlock_Check_1(object sender, RoutedEventArgs e)
        //--------
        private void TextBlock_Check_2(object sender, RoutedEventArgs e)
        {
            Click_Comm(true);
        }//private void TextBlock_Check_2(object sender, RoutedEventArgs e)
        //--------
        private void Click_Comm(bool mode)
        {
            // The selection is written before Click is raised, so bubbling handlers that call
            // Get_Check see the option just clicked.
            Set_Check(mode);

            //ルーティングイベント発行
            RoutedEventArgs return_event = new RoutedEventArgs(ClickEvent);
            RaiseEvent(return_event);

        }//private void Click_Comm()

    }//public class C_RadioBoxH : System.Windows.Controls.Control
}
