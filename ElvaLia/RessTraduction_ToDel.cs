/*
 * Looks up a translated text for a code in a shared ResourceManager, and returns the code itself
 * when the lookup finds nothing or fails.
 */
using System.Resources;

namespace ElvaLia
{
    public static class RessTraduction_ToDel
    {
        public static ResourceManager ressourceTraduction = null;

        /// <summary>Get translation from a code</summary>
        public static string GetTraduction(string codeTraduction)
        {
            // Any exception ends in the catch and returns the code unchanged, including the one
            // thrown while the shared manager is still null.
            try
            {
                if (RessTraduction_ToDel.ressourceTraduction.GetObject(codeTraduction) != null)
                    return RessTraduction_ToDel.ressourceTraduction.GetObject(codeTraduction).ToString();
                return codeTraduction;
            }
            catch (System.Exception) { }
            return codeTraduction;
        }
    }
}
