/*
 * Enumerates three table kinds: Valeur, Statistiques and Alarmes.
 */
namespace Campagnes
{
    public enum TypeTableau { Valeur, Statistiques, Alarmes }
}
