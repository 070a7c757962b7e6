/*
 * Implements a templated slide switch with a label, storing its state in the onoff dependency
 * property. The static constructor selects a theme style keyed by this type. BeginInit makes the
 * control its own DataContext so that sourceless bindings can reach text and onoff.
 * OnApplyTemplate routes both buttons and the label to one toggle method, which inverts onoff and
 * then raises a bubbling Click routed event.
 */
using System.Windows;
using System.Windows.Controls;

namespace LH_WelviNor_Main
{
    /// <summary>
    /// テキスト付きのスライド式オン/オフスイッチ
    /// </summary>
    ///----------------------------------------------------------------
    public class C_TextBlockSlide : System.Windows.Controls.Control
    {
        //バインディングしたプロパティ
        public static readonly DependencyProperty MethodParameterPropertyT = DependencyProperty.Register("text", typeof(object), typeof(C_TextBlockSlide), new PropertyMetadata(0));
        /// <summary>
        /// Label for the switch; it holds the integer 0 from the default metadata until assigned.
        /// </summary>
        public object text
        {
            get { return GetValue(MethodParameterPropertyT); }
            set { SetValue(MethodParameterPropertyT, value); }
        }//スイッチのテキスト
         //--------
        public static readonly DependencyProperty MethodParameterPropertyO = DependencyProperty.Register("onoff", typeof(object), typeof(C_TextBlockSlide), new PropertyMetadata(false));
        public bool onoff//ユーザーコントロールのスイッチオンorオフ(オン：true orオフ:false)
        {
            get { return (bool)GetValue(MethodParameterPropertyO); }
            set { SetValue(MethodParameterPropertyO, value); }
        }

        //ルーティングイベント(ルーティングされたイベント)
        public static readonly RoutedEvent ClickEvent = EventManager.RegisterRoutedEvent("Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(C_TextBlockSlide));
        public event RoutedEventHandler Click
        {
            add { this.AddHandler(ClickEvent, value); }
            remove { this.RemoveHandler(ClickEvent, value); }
        }

        //静的コンストラクタ
        static C_TextBlockSlide()
        {
            //デフォルトのスタイルを変更する
            DefaultStyleKeyProperty.OverrideMetadata(typeof(C_TextBlockSlide), new FrameworkPropertyMetadata(typeof(C_TextBlockSlide)));
        }//static C_TextBlockSlide()

        public override void BeginInit()
        {
            base.BeginInit();

            // The control becomes its own DataContext during XAML initialization, replacing
            // whatever the parent would pass down.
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
            // The named parts Button_Off, Button_On and TextBlock must exist in the template with
            // these types, because the handlers are attached without null checks.
            var Button_On = GetTemplateChild("Button_On") as Button;
            var TextBlock = GetTemplateChild("TextBlock") as TextBlock;
            //イベント
            Button_Off.Click   += Button_Click;
            // The On and Off buttons share one handler, so either press flips the state instead of
            // setting a fixed value.
            Button_On.Click    += Button_Click;
            // Releasing the left mouse button over the label flips the state too.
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
            // Flipping comes first and the event second, so a Click handler reading onoff gets the
            // new state; starting from false, one click leaves true and a second returns it to
            // false.
            onoff = !onoff;//ユーザーコントロールのスイッチオンorオフ

            //ルーティングイベント発行
            RoutedEventArgs return_event = new RoutedEventArgs(ClickEvent);
            RaiseEvent(return_event);

        }//private void Click_Comm()

    }//public class C_TextBlockSlide : System.Windows.Controls.Control
}
