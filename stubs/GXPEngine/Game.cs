// Stand-in for GXPEngine (no registry serves the engine and its native parts can't run here):
// the one game, its frame, and a Windows Forms window that runs the frames, draws them and takes the keys.
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace GXPEngine
{
    public class Game : GameObject
    {
        internal static Game main;
        public readonly int width, height;
        internal readonly List<GameObject> members = new List<GameObject>();
        internal readonly List<GameObject> marked = new List<GameObject>();

        public Game(int width, int height, bool fullScreen, bool vSync = true, int realWidth = -1, int realHeight = -1, bool pixelArt = false) : base(false)
        {
            main = this;
            this.width = width;
            this.height = height;
            inGame = true;
            members.Add(this);
        }

        // One frame: every Update of the display list as it stands now, then the objects marked with LateDestroy go.
        public void Step(int deltaTime)
        {
            Time.deltaTime = deltaTime;
            foreach (GameObject member in members.ToArray())
            {
                if (member.inGame) member.CallUpdate();
            }
            foreach (GameObject member in marked.ToArray()) member.Destroy();
            marked.Clear();
            Input.EndFrame();
        }

        // Opens the window and runs about 60 frames a second until the window is closed or the game destroyed.
        public void Start()
        {
            using (Window window = new Window(this))
            {
                window.Show();
                Stopwatch clock = Stopwatch.StartNew();
                long lastFrame = 0;
                while (true)
                {
                    Application.DoEvents();
                    if (window.IsDisposed || destroyed) return;
                    long now = clock.ElapsedMilliseconds;
                    if (now - lastFrame < 1000 / 60)
                    {
                        Thread.Sleep(1);
                        continue;
                    }
                    Step((int)(now - lastFrame));
                    lastFrame = now;
                    window.Refresh();
                }
            }
        }
    }

    class Window : Form
    {
        readonly Game game;

        public Window(Game game)
        {
            this.game = game;
            Text = game.GetType().Name;
            ClientSize = new Size(game.width, game.height);
            StartPosition = FormStartPosition.Manual;
            DoubleBuffered = true;
            KeyDown += (sender, e) => Input.PressKey((int)e.KeyCode);
            KeyUp += (sender, e) => Input.ReleaseKey((int)e.KeyCode);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(Color.Black);
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
            game.Render(e.Graphics);
        }
    }
}
