using System.Runtime.CompilerServices;
using System.Windows;

// Generic.xaml under Themes/ holds the templates of the C_* controls
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]

// The tests reach the internal plain classes (Archive, Locale, Conv)
[assembly: InternalsVisibleTo("LH_WelviNor_Main.Tests")]
