/*
 * Implements a templated on/off switch whose state lives in the onoff dependency property. The
 * static constructor points WPF at a theme style keyed by this type. BeginInit makes the control
 * its own binding source. OnApplyTemplate sends the template's Off button, On button and text
 * block into one toggle path. Every click through any of them flips onoff and then raises a
 * bubbling Click routed event, so listeners read the new value.
 */
using System.Windows;
using System.Windows.Controls;

namespace LH_WelviNor_Main
{
    /// <summary>
    /// スライド式のCheckBox(オン/オフスイッチ)
    /// </summary>
    ///----------------------------------------------------------------
    public class C_CheckBox : System.Windows.Controls.Control
    {
        //バインディングしたプロパティ
        public static readonly DependencyProperty MethodParameterPropertyT = DependencyProperty.Register("text", typeof(object), typeof(C_CheckBox), new PropertyMetadata(0));
        /// <summary>
        /// Label for the switch; until a caller assigns it, it holds the integer 0 given as the
        /// default metadata value.
        /// </summary>
        public object text
        {
            get { return GetValue(MethodParameterPropertyT); }
            set { SetValue(MethodParameterPropertyT, value); }
        }//スイッチのテキスト
        //--------
                          public static readonly DependencyProperty MethodParameterPropertyO = DependencyProperty.Register("onoff", typeof(object), typeof(C_CheckBox), new PropertyMetadata(false));
        public bool onoff//ユーザーコントロールのスイッチオンorオフ(CheckBoxのオン：true orオフ:false)
        {
            get { return (bool)GetValue(MethodParameterPropertyO); }
            set { SetValue(MethodParameterPropertyO, value); }
        }

        //ルーティングイベント(ルーティングされたイベント)
        public static readonly RoutedEvent ClickEvent = EventManager.RegisterRoutedEvent("Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(C_CheckBox));
        public event RoutedEventHandler Click
        {
            add { this.AddHandler(ClickEvent, value); }
            remove { this.RemoveHandler(ClickEvent, value); }
        }

        //静的コンストラクタ
        static C_CheckBox()
        {
            //デフォルトのスタイルを変更する
            DefaultStyleKeyProperty.OverrideMetadata(typeof(C_CheckBox), new FrameworkPropertyMetadata(typeof(C_CheckBox)));
        }//static C_CheckBox()

        public override void BeginInit()
        {
            base.BeginInit();

            // Setting DataContext to the control itself at the start of XAML initialization lets
            // bindings with no explicit source resolve against text and onoff, in place of any
            // DataContext inherited from the parent.
            DataContext = this;
        }

        //コントロールのテンプレートを取得した直後に呼ばれる
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            //テンプレートコントロールと結び付ける
            //---------------------------------------------------------------
            //コントロールの取得
            var Button_Off = GetTemplateChild("Button_Off") as Button;
            // The template must supply parts named Button_Off, Button_On and TextBlock with these
            // types, because the handlers below are attached without null checks.
            var Button_On = GetTemplateChild("Button_On") as Button;
            var TextBlock = GetTemplateChild("TextBlock") as TextBlock;
            //イベント
            Button_Off.Click   += Button_Click;
            // Both buttons go to the same handler, so pressing either one toggles the state rather
            // than forcing it on or off.
            Button_On.Click    += Button_Click;
            TextBlock.MouseLeftButtonUp += TextBlock_Click;
            //---------------------------------------------------------------
        }//OnApplyTemplate()

        ///ユーザーコントロールのスイッチオンorオフ
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Click_Comm();
        }//private void Button_Click()
        //--------
        private void TextBlock_Click(object sender, RoutedEventArgs e)
        {
            Click_Comm();
        }//private void TextBlock_Click()
        //--------
        private void Click_Comm()
        {
            // The toggle happens before the event is raised, so Click handlers see the new value;
            // for example, off (false) becomes on (true) and only then does Click bubble up.
            onoff = !onoff;//ユーザーコントロールのスイッチオンorオフ

            //ルーティングイベント発行
            RoutedEventArgs return_event = new RoutedEventArgs(ClickEvent);
            RaiseEvent(return_event);

        }//private void Click_Comm()

    }//public class C_CheckBox : System.Windows.Controls.Control
}
