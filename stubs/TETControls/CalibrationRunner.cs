// Stands in for the Eye Tribe calibration control library (TETControls).
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Threading;
using TETCSharpClient;

namespace TETControls.Calibration
{
    public class CalibrationRunner
    {
        private Screen screen;

        private System.Drawing.Size area;

        private int numPoints;

        public CalibrationRunner(Screen screen, System.Drawing.Size area, int numPoints)
        {
            this.screen = screen;
            this.area = area;
            this.numPoints = numPoints;
        }

        /// <summary>
        /// In this stub, Start only shows each point for one second on the window's own timer and
        /// records no gaze data, unlike the TETControls runner, which calibrates the tracker
        /// through its server.
        /// </summary>
        public void Start()
        {
            //no tracker to calibrate
            if (!GazeManager.Instance.IsConnected)
                return;

            //9 points are 3 by 3, 12 are 4 by 3, 16 are 4 by 4
            int cols = numPoints == 9 ? 3 : 4, rows = numPoints == 16 ? 4 : 3, index = 0;
            System.Drawing.Rectangle bounds = screen.Bounds;
            Ellipse point = new Ellipse { Width = 20, Height = 20, Fill = Brushes.White };
            Canvas canvas = new Canvas { Background = Brushes.Black };
            canvas.Children.Add(point);
            Window window = new Window
            {
                WindowStyle = WindowStyle.None,
                ResizeMode = ResizeMode.NoResize,
                Topmost = true,
                Left = bounds.Left,
                Top = bounds.Top,
                Width = bounds.Width,
                Height = bounds.Height,
                Content = canvas
            };
            DispatcherTimer timer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(1) };
            EventHandler next = (sender, e) =>
            {
                if (index == numPoints)
                {
                    timer.Stop();
                    window.Close();
                    return;
                }

                //centre of the point's cell, in the area centred on the screen
                Canvas.SetLeft(point, (bounds.Width - area.Width) / 2 + (index % cols + 0.5) * area.Width / cols - 10);
                Canvas.SetTop(point, (bounds.Height - area.Height) / 2 + (index / cols + 0.5) * area.Height / rows - 10);
                index++;
            };
            timer.Tick += next;
            next(null, null);
            timer.Start();
            window.ShowDialog();
        }
    }
}
