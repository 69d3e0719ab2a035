using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RebellionII.GameObjects.Map;

namespace RebEngine
{
    /// <summary>
    /// The universe editor's window: the panel the device draws into, and beside it a system panel
    /// that shows the selected system's fields and lets them be changed.
    /// </summary>
    public class UniverseEditorForm : Form
    {
        public Panel XNAPanel;
        public Universe testUniverse;

        /// <summary>
        /// Key into testUniverse.dUniverse of the system the system panel shows.
        /// </summary>
        public int currentSelectedPlanet;

        PropertyGrid pgSystemPanel;

        public UniverseEditorForm()
        {
            // The same cached object that GameServer.GenerateUniverse gets.
            testUniverse = RebEngine.ContentManager.Load<Universe>("Content/XML/Universe");
            currentSelectedPlanet = testUniverse.dUniverse.Keys.FirstOrDefault();

            XNAPanel = new Panel();
            XNAPanel.Location = new Point(0, 0);
            XNAPanel.Size = new Size(1024, 768);
            Controls.Add(XNAPanel);

            pgSystemPanel = new PropertyGrid();
            pgSystemPanel.Location = new Point(1024, 0);
            pgSystemPanel.Size = new Size(240, 768);
            Controls.Add(pgSystemPanel);

            ClientSize = new Size(1264, 768);
            StartPosition = FormStartPosition.Manual;
            Location = new Point(0, 0);
            UpdateSystemPanel();
        }

        /// <summary>
        /// Shows the system whose key is currentSelectedPlanet in the system panel, or nothing in an
        /// empty universe.
        /// </summary>
        public void UpdateSystemPanel()
        {
            pgSystemPanel.SelectedObject = testUniverse.dUniverse.ContainsKey(currentSelectedPlanet) ? testUniverse.dUniverse[currentSelectedPlanet] : null;
        }
    }
}
