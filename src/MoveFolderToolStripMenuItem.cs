/*
 * A menu item that also carries a folder path string.
 */
using System;
using System.Windows.Forms;

namespace LocalManga
{
    class MoveFolderToolStripMenuItem : ToolStripMenuItem
    {
        public String path = "";
    }
}
