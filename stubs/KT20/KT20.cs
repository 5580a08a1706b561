// Stand-in for the vendor KT20 library (KT20.dll, not available): the KT20 logger as a Kistock,
// with Close() releasing its link. Compiled into the program (it derives from
// Produits.Kistock), not into Stubs, and never as a file named KT20.dll: the program shows its KT20
// commands only when that file is present, so they stay hidden.
using Produits;

namespace KT20
{
    public class KT20 : Kistock
    {
        /// <summary>Ferme la liaison avec l'appareil</summary>
        public void Close()
        {
            if (Communication != null)
            {
                Communication.Fermer();
            }
        }
    }
}
