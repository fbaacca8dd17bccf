namespace GARRALIA.SharedClasses.Enums
{
    /// <summary>
    /// Family of a GARRALIA unit. None comes first, so an unset field means no unit.
    /// </summary>
    public enum DeviceFamilyType
    {
        None,
        GARRALIA2xx,
        GARRALIA280,
        GARRALIA340
    };
}
