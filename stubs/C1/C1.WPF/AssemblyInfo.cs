// Stand-in for the ComponentOne WPF libraries, written for this project: the XAML namespace
// that the views use (xmlns:c1) maps to the viewer and chart stand-ins here.
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.componentone.com/winfx/2006/xaml", "C1.WPF.FlexViewer")]
[assembly: XmlnsDefinition("http://schemas.componentone.com/winfx/2006/xaml", "C1.WPF.Chart")]
