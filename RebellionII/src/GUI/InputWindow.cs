using System;
using TomShane.Neoforce.Controls;
using RebEngine.Managers;

namespace RebellionII.GUI
{
    /// <summary>
    /// Two-button dialog with a single-line text box; txtBox.Text holds the user's entry.
    /// </summary>
    public class InputWindow
    {
        public Window MainWindow { get; set; }
        public Button btn1 { get; set; }
        public Button btn2 { get; set; }
        public TextBox txtBox { get; set; }
        public Label lbl1;

        /// <summary>
        /// A Basic 2 Button window with a text box for user input. You can register events on the buttons using btn1.Click and btn2.Click
        /// </summary>
        /// <param name="message">Message that it should display to the user</param>
        /// <param name="sBtn1">string name of button one</param>
        /// <param name="sBtn2">String name of button two</param>
        public InputWindow(string message, string sBtn1, string sBtn2)
        {
            MainWindow = new Window(InputManager.Manager);
            MainWindow.Init();
            // Centered before resizing to 400 by 200, so centering uses the window's earlier size.
            MainWindow.Center();
            MainWindow.Height = 200;
            MainWindow.Width = 400;
            InputManager.Manager.Add(MainWindow);

            btn1 = new Button(InputManager.Manager);
            btn1.Init();
            btn1.Top = 110;
            btn1.Left = 105;
            btn1.Width = 100;
            btn1.Height = 30;
            btn1.Text = sBtn1;
            MainWindow.Add(btn1);

            btn2 = new Button(InputManager.Manager);
            btn2.Init();
            btn2.Top = 110;
            btn2.Left = 245;
            btn2.Width = 100;
            btn2.Height = 30;
            btn2.Text = sBtn2;
            MainWindow.Add(btn2);

            // The label spans x 10 to 160 and the text box x 170 to 290, so a longer message may
            // be clipped by the 150-pixel label.
            lbl1 = new Label(InputManager.Manager);
            lbl1.Top = 15;
            lbl1.Left = 10;
            lbl1.Width = 150;
            lbl1.Height = 30;
            lbl1.Text = message;
            MainWindow.Add(lbl1);

            txtBox = new TextBox(InputManager.Manager);
            // The TextBox is initialized here, while MessageWindow leaves its read-only TextBox
            // uninitialized.
            txtBox.Init();
            txtBox.Top = 15;
            txtBox.Left = 170;
            txtBox.Width = 120;
            txtBox.Height = 30;
            MainWindow.Add(txtBox);
        }
    }
}
