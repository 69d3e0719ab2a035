/*
 * Builds a team-selection window with the library's controls. Two 300-pixel panels across the top
 * hold the Alliance and Empire symbols, three label-and-chooser rows sit beneath them, and Start
 * Game and Close buttons sit at the bottom. The constructor creates each control, calls Init on
 * it, sets its properties and parents it. Registering the finished window with the shared manager
 * is its last step. Callers read the team choice through TeamFavoured, and the two buttons are
 * public with no click handling attached here.
 */
using TomShane.Neoforce.Controls;
using RebEngine.Managers;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RebellionII.GUI
{
    public class TeamSelection
    {
        public Window MainWindow { get; set; }

        /// <summary>
        /// Only comboBox1 is read back, by TeamFavoured; comboBox2 and comboBox3 get no items.
        /// </summary>
        ComboBox comboBox1, comboBox2, comboBox3;
        ImageBox imageBox1, imageBox2;
        Label label1, label2, label3, label4, label5;
        Panel panel1, panel2;
        /// <summary>
        /// Start Game button, exposed with no click handler attached in this class.
        /// </summary>
        public Button ButtonOne { get; set; }
        public Button ButtonTwo { get; set; }

        /// <summary>
        /// The Team Favoured chooser's value: Even is Default, the others the team of that name.
        /// </summary>
        public GameObjects.TeamName TeamFavoured
        {
            get
            {
                // Any text other than Even is parsed as a member name, so the initial "Empire"
                // becomes TeamName.Empire. Text that matches no member, including a difference in
                // letter case, makes Enum.Parse throw ArgumentException.
                return comboBox1.Text == "Even" ? GameObjects.TeamName.Default : (GameObjects.TeamName)System.Enum.Parse(typeof(GameObjects.TeamName), comboBox1.Text);
            }
        }

        /// <summary>
        /// readOnly disables only the three choosers; both buttons stay enabled either way.
        /// </summary>
        public TeamSelection(bool readOnly)
        {
            // The choosers' Enabled value: read-only true gives Enabled false.
            bool bEnabled = !readOnly;
            MainWindow = new Window(InputManager.Manager);
            MainWindow.Init();
            MainWindow.Name = "window1";
            MainWindow.Text = "New Window";
            // The window is 760 by 700, and every child position below is measured inside its
            // parent.
            MainWindow.Width = 760;
            MainWindow.Height = 700;
            MainWindow.Center();

            ButtonOne = new Button(InputManager.Manager);
            ButtonOne.Init();
            ButtonOne.Name = "button1";
            ButtonOne.Text = "Start Game";
            // Both buttons share row 595: Start Game spans 210 to 310 and Close spans 430 to 530.
            ButtonOne.Top = 595;
            ButtonOne.Left = 210;
            ButtonOne.Width = 100;
            ButtonOne.Height = 20;
            ButtonOne.Parent = MainWindow;

            ButtonTwo = new Button(InputManager.Manager);
            ButtonTwo.Init();
            ButtonTwo.Name = "button2";
            ButtonTwo.Text = "Close";
            ButtonTwo.Top = 595;
            ButtonTwo.Left = 430;
            ButtonTwo.Width = 100;
            ButtonTwo.Height = 20;
            ButtonTwo.Parent = MainWindow;

            comboBox1 = new ComboBox(InputManager.Manager);
            comboBox1.Init();
            comboBox1.Name = "comboBox1";
            // Starts on Empire, so TeamFavoured yields Empire until the player picks another item.
            comboBox1.Text = "Empire";
            // The chooser rows at 385, 440 and 500 pair with labels at the same Top, with labels
            // at Left 220 and choosers at Left 315.
            comboBox1.Top = 385;
            comboBox1.Left = 315;
            comboBox1.Width = 100;
            comboBox1.Height = 20;
            comboBox1.Parent = MainWindow;
            comboBox1.Items.Add("Empire");
            comboBox1.Items.Add("Alliance");
            comboBox1.Items.Add("Even");
            // A disabled chooser keeps its text, so TeamFavoured still reads it in read-only mode.
            comboBox1.Enabled = bEnabled;

            comboBox2 = new ComboBox(InputManager.Manager);
            comboBox2.Init();
            comboBox2.Name = "comboBox2";
            comboBox2.Text = "comboBox2";
            comboBox2.Top = 440;
            comboBox2.Left = 315;
            comboBox2.Width = 100;
            comboBox2.Height = 20;
            comboBox2.Parent = MainWindow;
            comboBox2.Enabled = bEnabled;

            comboBox3 = new ComboBox(InputManager.Manager);
            comboBox3.Init();
            comboBox3.Name = "comboBox3";
            comboBox3.Text = "comboBox3";
            comboBox3.Top = 500;
            comboBox3.Left = 315;
            comboBox3.Width = 100;
            comboBox3.Height = 20;
            comboBox3.Parent = MainWindow;
            comboBox3.Enabled = bEnabled;

            label1 = new Label(InputManager.Manager);
            label1.Init();
            label1.Name = "label1";
            label1.Text = "Team Favoured:";
            label1.Top = 385;
            label1.Left = 220;
            label1.Width = 100;
            label1.Height = 20;
            label1.Parent = MainWindow;

            label2 = new Label(InputManager.Manager);
            label2.Init();
            label2.Name = "label2";
            label2.Text = "label2";
            label2.Top = 440;
            label2.Left = 220;
            label2.Width = 100;
            label2.Height = 20;
            label2.Parent = MainWindow;

            label3 = new Label(InputManager.Manager);
            label3.Init();
            label3.Name = "label3";
            label3.Text = "label3";
            label3.Top = 500;
            label3.Left = 220;
            label3.Width = 100;
            label3.Height = 20;
            label3.Parent = MainWindow;

            label4 = new Label(InputManager.Manager);
            label4.Init();
            label4.Name = "label4";
            label4.Text = "label4";
            // label4 and label5 both use 125,210, but each goes in a different panel, so they do
            // not coincide on screen.
            label4.Top = 210;
            label4.Left = 125;
            label4.Width = 100;
            label4.Height = 20;

            label5 = new Label(InputManager.Manager);
            label5.Init();
            label5.Name = "label5";
            label5.Text = "label5";
            label5.Top = 210;
            label5.Left = 125;
            label5.Width = 100;
            label5.Height = 20;

            panel1 = new Panel(InputManager.Manager);
            panel1.Init();
            panel1.Name = "panel1";
            panel1.Text = "panel1";
            panel1.Top = 10;
            // The panels sit side by side: panel1 spans 30 to 330 and panel2 spans 400 to 700 of
            // the 760 width.
            panel1.Left = 30;
            panel1.Width = 300;
            panel1.Height = 300;
            panel1.Parent = MainWindow;
            // label4 is parented only here because panel1 did not exist when the label was built.
            label4.Parent = panel1;

            panel2 = new Panel(InputManager.Manager);
            panel2.Init();
            panel2.Name = "panel2";
            panel2.Text = "panel2";
            panel2.Top = 10;
            panel2.Left = 400;
            panel2.Width = 300;
            panel2.Height = 300;
            panel2.Parent = MainWindow;
            label5.Parent = panel2;

            imageBox1 = new ImageBox(InputManager.Manager);
            imageBox1.Init();
            imageBox1.Name = "imageBox1";
            imageBox1.Text = "imageBox1";
            imageBox1.Top = 20;
            imageBox1.Left = 60;
            imageBox1.Width = 175;
            imageBox1.Height = 175;
            // The as cast gives null if the base texture is not a Texture2D. The Alliance symbol
            // goes in the left panel and the Empire symbol in the right.
            imageBox1.Image = TextureManager.GetTexture("AllianceSymbol").BaseTexture as Texture2D;
            imageBox1.Parent = panel1;
            imageBox1.BringToFront();
            // Stretched scales the texture to fill the 175 by 175 box.
            imageBox1.SizeMode = SizeMode.Stretched;

            imageBox2 = new ImageBox(InputManager.Manager);
            imageBox2.Init();
            imageBox2.Name = "imageBox2";
            imageBox2.Text = "imageBox2";
            imageBox2.Top = 20;
            imageBox2.Left = 65;
            imageBox2.Width = 175;
            imageBox2.Height = 175;
            imageBox2.Image = TextureManager.GetTexture("EmpireSymbol").BaseTexture as Texture2D;
            // Anchors.All ties all four edges to panel2, so this image resizes with it, while
            // imageBox1 has no anchor set.
            imageBox2.Anchor = Anchors.All;
            imageBox2.Parent = panel2;
            imageBox2.SizeMode = SizeMode.Stretched;

            // Added after every control is built and parented, so the manager receives the whole
            // window tree at once.
            InputManager.Manager.Add(MainWindow);
        }
    }
}
