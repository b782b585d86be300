/*
 * Checks a typed name and password against an in-memory user list, then unlocks camera control and
 * media playback in a 3D scene. The clock timer turns the camera toward rotAngle in small steps
 * and stops on arrival, while mediaClock advances the position slider every 100 ms during
 * playback. The login flag, set by a match, enables wheel zoom and arrow-key rotation.
 */
using System;
using System.Windows.Controls;

namespace MojaKocka
{
    public partial class Window1 : System.Windows.Window
    {
        System.Collections.ArrayList userList = new System.Collections.ArrayList();

        System.Windows.Threading.DispatcherTimer clock = new System.Windows.Threading.DispatcherTimer();
        System.Windows.Threading.DispatcherTimer mediaClock = new System.Windows.Threading.DispatcherTimer();

        /// <summary>
        /// Set only by a matching login; until then wheel zoom and arrow keys do nothing.
        /// </summary>
        bool login = false;
        /// <summary>
        /// Target camera angle in degrees that clock_Tick steps toward; the menu buttons set it to
        /// 180 or 270.
        /// </summary>
        double rotAngle = 90;

        public Window1()
        {
            userList.Add(new User("Alex", "crash", "burn"));
            userList.Add(new User("Chris D.", "james", "black"));
            
            InitializeComponent();
     
            //Binding listview s username i passowrd
            System.Windows.Data.Binding b = new System.Windows.Data.Binding();
            b.Source = userList;
            listview.SetBinding(ListView.ItemsSourceProperty, b);
     
            //Zoom
            this.Loaded += new System.Windows.RoutedEventHandler(Window1_Loaded);
            this.MouseWheel +=new System.Windows.Input.MouseWheelEventHandler(Global_MouseWheel);
        }

        private void Window1_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            this.clock.Tick += new EventHandler(clock_Tick);
            clock.Interval = new TimeSpan(0, 0, 0, 0, 10); // odgoda 10 milisekundi

            mediaClock.Tick += mediaClock_Tick;
            // Each tick adds 100 to the slider, so this interval keeps the slider value roughly in
            // milliseconds of playback.
            mediaClock.Interval = TimeSpan.FromMilliseconds(100);
     
            VolSlider.ToolTip = "Vol.";
            PositionSlider.ToolTip = "Seek";
        }
     
        private void mediaClock_Tick(object sender, EventArgs e)
        {
            PositionSlider.Value += 100;
            mediaPlayer.ToolTip = TimeSpan.FromMilliseconds(PositionSlider.Value);
        }

        private void Global_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            if (login)
            {
                // One wheel notch reports a Delta of 120, so d is 5 degrees per notch; a Delta of
                // -240 gives -10.
                double d = (e.Delta / 120.0) * 5;
     
                // The change is applied only if the result stays within 29 to 59; from 57, a +5
                // notch is refused rather than clamped.
                if (((camera.FieldOfView + d) >= 29) && ((camera.FieldOfView + d) <= 59))
                    camera.FieldOfView += d;
            }
        } 
      
        private void clock_Tick(object sender, EventArgs e)
        {
            // Moves at most 3 degrees per 10 ms tick and clamps the last step to the remaining
            // gap, so going from 90 to 180 takes 30 ticks and ends exactly on the target.
            double step = Math.Min(3, Math.Abs(rotAngle - camRotation.Angle));
            camRotation.Angle += (rotAngle > camRotation.Angle) ? step : -step;
            if (camRotation.Angle == rotAngle)
                clock.Stop();
        }
     
        //Login
        private void Button_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            for (int i = 0; i < userList.Count; i++)
            {
                // The name and the password must both equal one entry exactly, case included; the
                // first match starts the rotation and sets login.
                if (textBox1.Text.Equals(((User)userList[i]).Username) && passwordBox1.Password.Equals(((User)userList[i]).Pass))
                {
                    clock.Start();
                    login = true;
                    break;
                }
            }
        }

        private void play_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // With no source loaded nothing starts, so the slider does not advance on its own.
            if (mediaPlayer.Source != null)
                mediaClock.Start();
            if (mediaPlayer.Source != null)
                mediaPlayer.Play();
        } 

        //Keyboard events
        protected override void OnKeyDown(System.Windows.Input.KeyEventArgs e)
        {
            base.OnKeyDown(e);
            double rotStep = 9;
     
            if (login)
            {
                if (e.Key == System.Windows.Input.Key.Left)
                {
                    // Keeps the angle within 0 to 360: from 5, a left press gives 5 + 351 = 356
                    // instead of -4.
                    if (camRotation.Angle < rotStep)
                        camRotation.Angle += (360 - rotStep);
                    else
                        camRotation.Angle -= rotStep;
                }
                else if (e.Key == System.Windows.Input.Key.Right)
                {
                    // Wraps past 360, so 355 becomes 364 % 360 = 4.
                    camRotation.Angle = (camRotation.Angle + rotStep) % 360;
                }
            }
        }
     
        private void PlayMovie_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            rotAngle = 180;
            clock.Start();
        } 

        private void SeeOthers_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            rotAngle = 270;
            clock.Start();
        }
     
        private void ChooseFile_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            Microsoft.Win32.OpenFileDialog openFile = new Microsoft.Win32.OpenFileDialog();
            openFile.Multiselect = false;
            openFile.Filter = "Audio Files (*.wma;*.mp3;*.wav;*.ogg)|*.wma;*.mp3;*.wav;*.ogg|" +
                "Video Files (*.wmv;*.mpg;*.avi)|*.wmv;*.mpg;*.avi|" + "All Files (*.*)|*.*";
     
            if (openFile.ShowDialog() == true)
            {
                mediaPlayer.Source = new Uri(openFile.FileName, UriKind.Absolute);
                PositionSlider.Value = 0;
                System.IO.FileInfo finfo = new System.IO.FileInfo(openFile.FileName);
                // Shows the file name without its extension, so song.mp3 becomes song.
                nowPlaying.Content = finfo.Name.Substring(0, finfo.Name.Length - finfo.Extension.Length);
            }
        }

        private void stop_Click(object sender, System.Windows.RoutedEventArgs e) 
        {
          mediaPlayer.Stop(); 
          mediaClock.Stop();
          PositionSlider.Value = 0;
        } 
     
        private void pause_Click(object sender, System.Windows.RoutedEventArgs e)
        {
          mediaPlayer.Pause(); 
          mediaClock.Stop();
        } 

        private void Element_MediaOpened(object sender, System.Windows.RoutedEventArgs e)
        {
            PositionSlider.Maximum = mediaPlayer.NaturalDuration.TimeSpan.TotalMilliseconds;
        } 
     
        private void Element_MediaEnded(object sender, System.Windows.RoutedEventArgs e)
        {
            // Rewinds the slider and halts its timer so it does not keep counting past the end.
            PositionSlider.Value = 0;
            mediaClock.Stop();
        } 
     
        private void PositionSlider_DragCompleted(object sender, System.Windows.Controls.Primitives.DragCompletedEventArgs e)
        {
            // Seeks only when a drag ends, turning the slider's millisecond value back into a
            // TimeSpan.
            mediaPlayer.Position = TimeSpan.FromMilliseconds(PositionSlider.Value);
        }
    }
}
