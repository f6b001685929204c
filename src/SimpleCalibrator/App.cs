using System;
using System.Windows;

namespace SimpleCalibrator
{
    public class App : Application
    {
        public static string[] args;

        protected override void OnStartup(StartupEventArgs e)
        {
            args = e.Args;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent()
        {
            this.StartupUri = new System.Uri("MainWindow.xaml", System.UriKind.Relative);
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.STAThreadAttribute()]
        public static void Main()
        {
            SimpleCalibrator.App app = new SimpleCalibrator.App();
            app.InitializeComponent();
            app.Run();
        }
    }
}
