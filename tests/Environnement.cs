using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Global;
using Microsoft.Win32;

// Prépare ce que ferait l'installeur : registre (code d'installation, sans clé de licence, dossier
// « Documents partagés » pointé sur un dossier temporaire) ; puis le premier démarrage du programme
// (FRM_main) crée les bases MELREDOR.sdf et GLOBAL.sdf et charge les options et les traductions.
// Le programme lit Images\, Langues\, Theme\ et Ressources\ dans StartupPath, qui est ici le dossier
// de testhost : les fichiers livrés y sont copiés (à la place de ceux d'un essai précédent) le temps
// des tests.
static class Environnement
{
    public const string MotDePasseBase = "<DATABASE_PASSWORD>";
    public const string CleInstallation = @"SOFTWARE\Melredor\Melredor";
    public static readonly string Racine = Path.Combine(Path.GetTempPath(), "melredor-tests-" + Guid.NewGuid().ToString("N"));
    static bool _pret;

    public static void Preparer()
    {
        if (_pret) return;
        CopierRessources();
        Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Racine, "registre"));
        Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders").SetValue("Common Documents", Racine);
        Installer();
        new Melredor.FRM_main().Dispose();
        if (!File.Exists(OptionsGenerales.CheminBaseUtilisateurs) || !File.Exists(OptionsGenerales.CheminBaseGLOBAL))
            throw new InvalidOperationException("Démarrage");
        _pret = true;
    }

    static void CopierRessources()
    {
        List<string> copies = new List<string>();
        foreach (string dossier in new[] { "Images", "Langues", "Theme", "Ressources" })
        {
            string cible = Path.Combine(Application.StartupPath, dossier);
            if (!Directory.Exists(cible)) copies.Add(Directory.CreateDirectory(cible).FullName);
            foreach (string f in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, dossier)))
            {
                string c = Path.Combine(cible, Path.GetFileName(f));
                if (!File.Exists(c)) copies.Insert(0, c);
                File.Copy(f, c, true);
            }
        }
        copies.Add(Racine);
        EventHandler nettoyer = (s, e) => copies.ForEach(c => { if (File.Exists(c)) File.Delete(c); else if (Directory.Exists(c)) Directory.Delete(c, true); });
        AppDomain.CurrentDomain.ProcessExit += nettoyer;
        AppDomain.CurrentDomain.DomainUnload += nettoyer;
    }

    // La file « Melredor » de .ci/run écrit chaque travail qu'elle reçoit (PostScript) dans ce fichier
    public const string Impression = "/tmp/melredor-impression.ps";

    // Texte du dernier travail, une fois traité par CUPS (file vide), lu par ps2ascii
    public static string TexteImprime()
    {
        for (int i = 0; i < 100 && Sortie("lpstat", "-o Melredor") != ""; i++) System.Threading.Thread.Sleep(100);
        return Sortie("ps2ascii", Impression);
    }

    static string Sortie(string programme, string arguments)
    {
        using (Process p = Process.Start(new ProcessStartInfo(programme, arguments) { UseShellExecute = false, RedirectStandardOutput = true }))
        {
            string texte = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return texte;
        }
    }

    public static void Installer()
    {
        Registry.LocalMachine.CreateSubKey(CleInstallation).SetValue("InstallKey", "12345678901234567");
    }

    // Base vide + script de création embarqué (ressource CreationBaseMelredor), pour le dossier d'une
    // licence levée en mémoire seulement
    public static BaseSQLCE CreerBase(string dossier)
    {
        Directory.CreateDirectory(dossier);
        byte[] script = (byte[])typeof(BaseSQLCE).Assembly.GetType("Properties.Ressources")
            .GetProperty("CreationBaseMelredor", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        BaseSQLCE b = BaseSQLCE.CreerBaseVide(dossier + "\\MELREDOR.sdf", MotDePasseBase);
        if (!b.ExecuterScript(new MemoryStream(script)))
            throw new InvalidOperationException("CreationBaseMelredor");
        return b;
    }
}
