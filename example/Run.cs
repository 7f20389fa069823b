/*
 * Calls the plugin's private Awake, adds one item per argument with that argument as its effect,
 * and prints each item's durability flag.
 */
#:project ../src/ZenviNo.csproj
#:property PublishAot=false
using System.Reflection;
using EpicLoot;

typeof(ZenviNo.ZenviNo).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic)!.Invoke(new ZenviNo.ZenviNo(), null);
Inventory inventory = new();
// Every item starts sharing this one object.
ItemDrop.ItemData.SharedData shared = new() { m_useDurability = true };
for (int i = 0; i < args.Length; i++)
{
    ItemDrop.ItemData item = new() { m_shared = shared };
    ItemDataExtensions.Effects[item] = new() { new(args[i], 0) };
    inventory.AddItem(item, 1, i, 0);
    Console.WriteLine($"{args[i]} {item.m_shared.m_useDurability}");
}
