/*
 * Contract for windows that apply a theme, a translation and a licence, and load their data.
 */
namespace Melredor
{
    interface FenetreMelredor
    {
        void AppliquerTheme();
        void AppliquerTraduction();
        void AppliquerLicence();
        void InitialiserDonnees();
    }
}
