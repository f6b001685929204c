/*
 * Connects to the eye-tracking server in push mode, runs a calibration sized to the window's
 * current screen, then disconnects and closes the window. Command-line arguments of the form
 * key=value, read from App.args, can shrink the calibration area or pick the point count before
 * the runner starts. If no connection exists, a message is shown and the window closes without
 * calibrating.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Media;
using TETCSharpClient;
using TETControls.Calibration;

namespace SimpleCalibrator
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        private Screen screen;

        private System.Drawing.Size area;

        private int numPoints = 9;

        public MainWindow()
        {
            //connect to eyetribe-server and swtich to push-mode
            GazeManager.Instance.Activate(GazeManager.ApiVersion.VERSION_1_0, GazeManager.ClientMode.Push);

            InitializeComponent();

            // Checked after Activate, so a missing server is caught before any calibration is
            // attempted.
            if (!GazeManager.Instance.IsConnected)
            {
                System.Windows.MessageBox.Show("EyeTribe Server has not been started");
                Close();
                return;
            }

            Calibrate();

            //turn off connection to eyetribe
            GazeManager.Instance.Deactivate();
            Close();
        }

        /// <summary>
        /// The screen is found from this window's handle, so this runs after InitializeComponent;
        /// ParseArguments must come after the screen and area are set because it checks against
        /// screen bounds and overwrites area.
        /// </summary>
        private void Calibrate()
        {
            //current screen and its size
            screen = Screen.FromHandle(new System.Windows.Interop.WindowInteropHelper(this).Handle);
            // The area starts as the full screen; arguments can only make it smaller.
            area = new System.Drawing.Size(screen.Bounds.Width, screen.Bounds.Height);


            //parse arguments 
            ParseArguments();


            //start new calibration runner
            CalibrationRunner runner = new CalibrationRunner(screen, area, numPoints);
            runner.Start();
        }


        /// <summary>
        /// For example, "width=800" on a 1920-wide screen sets the width to 800, while "width=2000"
        /// is ignored.
        /// </summary>
        private void ParseArguments()
        {
            foreach (string arg in App.args)
            {
                if (string.IsNullOrEmpty(arg))
                    continue;

                //check for formats -> arg=xxx
                string[] splits = arg.Split(new char[] { '=' });
                if (splits.Length < 2)
                    continue;

                string key = splits[0], value = splits[1];

                int valInt = 0;
                int.TryParse(value, out valInt);
                // Non-numeric text parses to 0, so it is skipped along with an explicit zero.
                if (string.IsNullOrEmpty(key) || valInt == 0)
                    continue;


                switch (key)
                {

                    // A rejected value hits continue, which moves to the next argument and leaves
                    // the field unchanged.
                    case "width":
                        //check if too big for current screen
                        if (valInt >= screen.Bounds.Width)
                            continue;

                        area.Width = valInt;
                        break;

                    case "height":
                        //check if too big for current screen
                        if (valInt >= screen.Bounds.Height)
                            continue;

                        area.Height = valInt;
                        break;

                    case "numpoints":
                        //only accepts 9,12 or 16
                        switch (valInt)
                        {
                            case 9:
                            case 12:
                            case 16:
                                // Any other count leaves the default of 9.
                                numPoints = valInt;
                                break;
                            default:
                                continue;
                        }

                        break;

                }
            }
        }
    }
}
