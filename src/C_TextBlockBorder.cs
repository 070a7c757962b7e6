/*
 * Defines a display-only templated control holding a single text dependency property. The static
 * constructor makes WPF look up a theme style keyed by this type, and BeginInit sets the control
 * as its own DataContext so bindings without a source read text.
 */
using System.Windows;
using System.Windows.Controls;

namespace LH_WelviNor_Main
{
    /// <summary>
    /// テキスト表示用のカスタムコントロール
    /// </summary>
    ///----------------------------------------------------------------
    public class C_TextBlockBorder : System.Windows.Controls.Control
    {
        //バインディングしたプロパティ
        public static readonly DependencyProperty MethodParameterProperty = DependencyProperty.Register("text", typeof(object), typeof(C_TextBlockBorder), new PropertyMetadata(0));
        /// <summary>
        /// Until it is assigned, text holds the integer 0 from the default metadata.
        /// </summary>
        public object text
        {
            get { return GetValue(MethodParameterProperty); }
            set { SetValue(MethodParameterProperty, value); }
        }//表示するテキスト

        //静的コンストラクタ
        static C_TextBlockBorder()
        {
            //デフォルトのスタイルを変更する
            DefaultStyleKeyProperty.OverrideMetadata(typeof(C_TextBlockBorder), new FrameworkPropertyMetadata(typeof(C_TextBlockBorder)));
        }//static C_TextBlockBorder()

        public override void BeginInit()
        {
            base.BeginInit();

            DataContext = this;
        }//public override void BeginInit()
    }//public class C_TextBlockBorder : System.Windows.Controls.Control
}
