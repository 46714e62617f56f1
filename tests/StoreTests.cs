/*
 * Checks that per-item values in PlayerPrefs override the built-in store catalogue when Init
 * builds it, and that ResetItems puts the built-in values back and removes the stored keys.
 * GetItemsAvl returns a JSON object of item name to int for the available items, which ItemsAvl
 * reads back.
 */
using System.Collections.Generic;
using System.Text.Json;
using UnityEngine;
using Xunit;

public class StoreTests : SettingTestBase
{
    static Dictionary<string, int> ItemsAvl()
    {
        return JsonSerializer.Deserialize<Dictionary<string, int>>(Setting.GetItemsAvl());
    }

    [Fact]
    public void StoredValuesReplaceBuiltInOnesUntilReset()
    {
        // A stored price replaces the built-in one. Ball5_Avl 0 takes Ball5 out of the list, and
        // Jersey3_Avl 1 puts Jersey3 in with the value 0.
        PlayerPrefs.SetInt("Ball4_Price", 42);
        PlayerPrefs.SetInt("Ball5_Avl", 0);
        PlayerPrefs.SetInt("Jersey3_Avl", 1);
        PlayerPrefs.SetInt("Crampon2_Lock", 1);
        Setting.Init();

        Dictionary<string, int> items = ItemsAvl();
        Assert.Equal(42, items["Ball4"]);
        Assert.False(items.ContainsKey("Ball5"));
        Assert.Equal(0, items["Jersey3"]);
        Assert.False(items.ContainsKey("Jersey0"));
        Assert.Equal(2 + 26 + 1, items.Count);
        Assert.Equal(1, Setting.storeCrampon[2].locked);

        Setting.ResetItems();

        items = ItemsAvl();
        Assert.Equal(5000, items["Ball4"]);
        Assert.Equal(20000, items["Ball5"]);
        Assert.False(items.ContainsKey("Jersey3"));
        Assert.Equal(0, Setting.storeCrampon[2].locked);
        // -1 is the default here, so the key is gone from the store.
        Assert.Equal(-1, PlayerPrefs.GetInt("Ball4_Price", -1));
    }
}
