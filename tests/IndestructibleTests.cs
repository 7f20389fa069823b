/*
 * After running the plugin's Awake, checks that adding an Indestructible item gives it its own
 * SharedData with durability off, while a plain item keeps the original.
 */
using System.Reflection;
using EpicLoot;
using Xunit;

public class IndestructibleTests
{
    [Fact]
    public void AwakePatchClonesSharedDataOfIndestructibleItemsOnly()
    {
        typeof(ZenviNo.ZenviNo).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(new ZenviNo.ZenviNo(), null);
        ItemDrop.ItemData.SharedData shared = new() { m_useDurability = true };
        ItemDrop.ItemData indestructible = new() { m_shared = shared };
        ItemDrop.ItemData plain = new() { m_shared = shared };
        ItemDataExtensions.Effects[indestructible] = new() { new(MagicEffectType.Indestructible, 0) };
        Inventory inventory = new();
        inventory.AddItem(indestructible, 1, 0, 0);
        inventory.AddItem(plain, 1, 1, 0);
        Assert.False(indestructible.m_shared.m_useDurability);
        // The original staying true proves the item got a copy rather than an in-place edit.
        Assert.True(shared.m_useDurability);
        Assert.Same(shared, plain.m_shared);
    }
}
