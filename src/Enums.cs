public enum MenuPages
{
    Home
}

/// <summary>
/// Each name is also the localization key of the mode's display name.
/// </summary>
public enum GameModes
{
    Classic,
    TimeAttack,
    Dribbling
}

public enum MultiGameModes
{
}

public enum GameBonus
{
}

/// <summary>
/// Stored as ints: 0 means no offer.
/// </summary>
public enum SalePackage
{
    None = 0,
    StarterPack = 1,
    CheapCoin = 2,
    CheapTicket = 3
}
