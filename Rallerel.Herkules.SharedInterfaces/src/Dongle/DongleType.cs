namespace Rallerel.Herkules.SharedInterfaces.Dongle
{
    /// <summary>
    /// Art des Kopierschutzdongles
    /// </summary>
    public enum DongleType
    {
        None = 0,
        Standard = 1,
        Demo = 2,
        Master = 3
    }
}
