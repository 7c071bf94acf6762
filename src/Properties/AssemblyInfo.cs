using System.Windows;

// The generic theme dictionary, Themes/Generic.xaml, is in this assembly.
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
