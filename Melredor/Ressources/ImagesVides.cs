// Outil de construction (hors programme) : écrit les images vides qui tiennent lieu des images
// absentes, là où une image manquante arrêterait un écran, dans Images_<catégorie>.resources.
// Usage : mono ImagesVides.exe <dossier de sortie>
using System.Drawing;
using System.IO;
using System.Resources;

static class ImagesVides
{
    // catégorie, puis les clés que le code demande
    static readonly string[][] _images =
    {
        new[] { "menus", "ouvrir", "page1" },
    };

    static void Main(string[] args)
    {
        Directory.CreateDirectory(args[0]);
        foreach (string[] categorie in _images)
        {
            using (ResourceWriter writer = new ResourceWriter(Path.Combine(args[0], "Images_" + categorie[0] + ".resources")))
            {
                for (int i = 1; i < categorie.Length; i++)
                {
                    writer.AddResource(categorie[i], new Bitmap(16, 16));
                }
            }
        }
    }
}
