/// <summary>
/// One entry of the store catalogue, as SetStoreItems builds it from built-in values and the
/// stored per-item prices and flags.
/// </summary>
public class StoreItem
{
    /// <summary>
    /// The item's number within its category; the tests name stored keys by category and this
    /// number, as in Ball4_Price or Crampon2_Lock.
    /// </summary>
    public int id;
    public string texture;
    public int level;
    public int price;
    public int discount;
    /// <summary>
    /// An int flag. A stored CramponN_Lock of 1 shows up here as 1 until ResetItems puts back the
    /// built-in 0.
    /// </summary>
    public int locked;
    public int open;
    public int available;
    public string bonus;
    public int power;

    /// <summary>
    /// Short form for items with no discount, an empty bonus and zero power; both shorter
    /// constructors end in the full one.
    /// </summary>
    public StoreItem(int id, string texture, int level, int price, int locked, int open, int available)
        : this(id, texture, level, price, 0, locked, open, available)
    {
    }

    public StoreItem(int id, string texture, int level, int price, int discount, int locked, int open, int available)
        : this(id, texture, level, price, discount, locked, open, available, "", 0)
    {
    }

    public StoreItem(int id, string texture, int level, int price, int discount, int locked, int open, int available, string bonus, int power)
    {
        this.id = id;
        this.texture = texture;
        this.level = level;
        this.price = price;
        this.discount = discount;
        this.locked = locked;
        this.open = open;
        this.available = available;
        this.bonus = bonus;
        this.power = power;
    }
}
