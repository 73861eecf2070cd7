/// <summary>
/// The soldier type of a main-city army area. The values are the soldier type ids that
/// MainCityTomNpcManager uses (SOLDIER_TYPE[id - 1]).
/// </summary>
public enum MainCityArmyType
{
    Bubing = 1,
    Qibing = 2,
    Gongbing = 3,
    Gongchengbing = 4,
}
