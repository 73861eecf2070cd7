/// <summary>
/// The two sides, as the log's camps index them. Attack advances along +z and Defense along -z.
/// </summary>
public enum BattleCampDefine
{
    Attack,
    Defense,
}
