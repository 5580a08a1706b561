using System.Windows.Forms;

namespace Melredor
{
    /// <summary>
    /// Arbre des voies de la fenêtre des campagnes (cases à cocher, développer et réduire tout) :
    /// un TreeView.
    /// </summary>
    public class CTRL_TreeViewExtensions : TreeView
    {
    }
}
