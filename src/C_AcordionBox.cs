/*
 * Defines a WPF templated control that flips its onoff state when its template button is pressed
 * and passes the press on as its own bubbling Click event.
 */
using System.CodeDom;
using System.Windows;
using System.Windows.Controls;

namespace LH_WelviNor_Main
{
    /// <summary>
    /// Lookless control whose template must supply a Button part named "Button"; pressing it
    /// toggles onoff and raises Click. Its content (the panel) is shown while onoff is true.
    /// </summary>
    public class C_AcordionBox : System.Windows.Controls.ContentControl
    {

        public static readonly DependencyProperty MethodParameterPropertyT;
        public static readonly DependencyProperty MethodParameterPropertyO;

        static C_AcordionBox()
        {
            // Because the type is object, text defaults to the int 0. The onoff getter casts to
            // bool, so only bool values may be stored there.
            MethodParameterPropertyT = DependencyProperty.Register("text", typeof(object), typeof(C_AcordionBox), new PropertyMetadata(0));
            MethodParameterPropertyO = DependencyProperty.Register("onoff", typeof(object), typeof(C_AcordionBox), new PropertyMetadata(false));

            ClickEvent = EventManager.RegisterRoutedEvent("Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(C_AcordionBox));

            // Makes WPF take the control's default template from the style keyed by this type.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(C_AcordionBox),
            new FrameworkPropertyMetadata(typeof(C_AcordionBox)));
        }

        public object text
        {
            get
            {
                return GetValue(MethodParameterPropertyT);
            }
            set
            {
                SetValue(MethodParameterPropertyT, value);
            }
        }

        public bool onoff
        {
            get { return (bool)GetValue(MethodParameterPropertyO); }
            set { SetValue(MethodParameterPropertyO, value); }
        }
         
        public static readonly RoutedEvent ClickEvent;

        public event RoutedEventHandler Click
        {
            add { AddHandler(ClickEvent, value); }
            remove { RemoveHandler(ClickEvent, value); }
        }

        public override void BeginInit()
        {
            base.BeginInit();
            // With the control as its own DataContext, bindings in the template and content can
            // reach text and onoff by property path.
            DataContext = this;
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            var button = this.GetTemplateChild("Button") as Button;
            button.Click += Button_Click;     
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // The state is toggled before Click is raised, so handlers read the new onoff value.
            // The event bubbles up to ancestor elements.
            onoff = !onoff;
            RoutedEventArgs arg = new RoutedEventArgs(ClickEvent);
            this.RaiseEvent(arg);
        }
    }
}
