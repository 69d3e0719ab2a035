using System;
using TomShane.Neoforce.Controls;
using RebEngine.Managers;

namespace RebellionII.GUI
{
    /// <summary>
    /// Two-button dialog that adds itself to the GUI manager when constructed; callers must remove
    /// or close MainWindow.
    /// </summary>
    public class MessageWindow
    {
        public Window MainWindow { get; set; }
        public Button btn1 { get; set; }
        public Button btn2 { get; set; }
        TextBox lbl1;

        /// <summary>
        /// A Basic 2 Button window for yes/no and the like. You can register events on the buttons using btn1.Click and btn2.Click
        /// </summary>
        /// <param name="message">Message that it should display to the user</param>
        /// <param name="sBtn1">string name of button one</param>
        /// <param name="sBtn2">String name of button two</param>
        public MessageWindow(string message, string sBtn1, string sBtn2)
        {
            MainWindow = new Window(InputManager.Manager);
            MainWindow.Init();
            // Centering happens before the size is set, so it uses the window's earlier size and
            // the 500 by 200 window is not centered exactly.
            MainWindow.Center();
            MainWindow.Height = 200;
            MainWindow.Width = 500;
            // Registering with the manager is what makes the window appear, so there is no
            // separate show call.
            InputManager.Manager.Add(MainWindow);

            btn1 = new Button(InputManager.Manager);
            btn1.Init();
            btn1.Top = 110;
            // The buttons sit at x 105 to 205 and 245 to 345 inside a 500-pixel window, which puts
            // them left of centre.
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

            // A read-only, borderless TextBox is used as the label, presumably for wrapping the
            // long message inside 460 by 80.
            lbl1 = new TextBox(InputManager.Manager);
            lbl1.Top = 15;
            lbl1.Left = 10;
            lbl1.Width = 460;
            lbl1.Height = 80;
            lbl1.Text = message;
            lbl1.ReadOnly = true;
            lbl1.DrawBorders = false;
            MainWindow.Add(lbl1);
        }
    }
}
