namespace Melredor
{
    partial class FRM_configurationAppareil
    {
    }
}
