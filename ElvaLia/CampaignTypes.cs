/*
 * Numbers campaign kinds from 1, and KISTOCK shares Temporelle_Auto's value.
 */
namespace ElvaLia
{
	public enum CampaignTypes
	{
		Temporelle_Auto = 1,
		Temporelle_Manuelle,
		Ponctuelle,
		KISTOCK = Temporelle_Auto
	}
}
