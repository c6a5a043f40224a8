/*
 * Keeps one shared instance that tracks the selected node and grid item and refreshes the graph
 * panel and then the view through Control, which must be set before RefreshControl runs.
 */
using System.Windows.Forms;

namespace Fenvarex.BM.Texgen
{
    class Manager
    {
        static Manager instance_ = new Manager();
        public static Manager Instance { get { return instance_; } }

        public Node SelectedNode { get; set; }
        public GridItem SelectedGridItem { get; set; }
        
        public Control Control { get; set; }

        private Manager()
        {
        }

        public void RefreshControl()
        {
            Control.RefreshGraphPanel();
            Control.RefreshView();
        }
    }
}
