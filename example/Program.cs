// The start: the host starts the mod, then a short session prints what the mod put in the game.
using System;
using System.IO;
using System.Linq;

// The work folder sits under the system temp path and is deleted first, so the loader's config and
// plugins folders start empty and nothing from an earlier run is read back.
var work = Path.Combine(Path.GetTempPath(), "warfare-example");
if (Directory.Exists(work)) Directory.Delete(work, true);
// GameHost.Start does nothing if a plug-in already exists; this is the first call in the process,
// so it builds the loader, the game and the player here.
GameHost.Start(work);

var db = ObjectDB.instance;
// This is the PieceTable that GameHost attached to the Hammer's shared item data, so its count
// shows every piece in that table after start.
var hammer = db.GetItemPrefab("Hammer").GetComponent<ItemDrop>().m_itemData.m_shared.m_buildPieces;
Console.WriteLine($"Items: {db.m_items.Count}, recipes: {db.m_recipes.Count}, pieces in the hammer: {hammer.m_pieces.Count}, status effects: {db.m_StatusEffects.Count}");

// Each requirement prints as name, amount and per-level amount, with ", recovered" only when
// m_recover is set. Example: Wood, 10, 2, recovered gives "Wood 10 (+2 per level, recovered)".
string Costs(Piece.Requirement[] resources) =>
    string.Join(", ", resources.Select(r => $"{r.m_resItem.name} {r.m_amount} (+{r.m_amountPerLevel} per level{(r.m_recover ? ", recovered" : "")})"));

var table = ZNetScene.instance.GetPrefab("FletcherTable_TW").GetComponent<Piece>();
Console.WriteLine($"FletcherTable_TW, built at {table.m_craftingStation.name}: {Costs(table.m_resources)}");
// First throws InvalidOperationException if no recipe makes AxeSilver_TW.
var recipe = db.m_recipes.First(r => r.m_item.name == "AxeSilver_TW");
Console.WriteLine($"AxeSilver_TW x{recipe.m_amount}, at {recipe.m_craftingStation.name} level {recipe.m_minStationLevel}: {Costs(recipe.m_resources)}");

var troll = GameHost.Spawn("Troll");
// Max and current health are both set to 1000, so seven hits of 20 blunt, 140 before resistances
// and effects, leave the Troll alive for all seven lines.
troll.m_health = 1000f;
troll.SetHealth(1000f);
var hammerOfWar = GameHost.Equip("BattlehammerDvergr_TW");
// Equip returns a clone of the prefab's item data, so this change reaches only the held item and
// not the prefab.
hammerOfWar.m_shared.m_damages.m_blunt = 20f;
Console.WriteLine("Seven hits on a Troll with BattlehammerDvergr_TW (20 blunt each):");
for (var i = 1; i <= 7; i++)
{
    var before = troll.GetHealth();
    // The health drop is read right after this call, so each line counts only the damage applied
    // during that attack.
    GameHost.Player.StartAttack(troll, false);
    var effects = string.Join(", ", troll.m_seman.m_statusEffects.Select(se => se.name));
    Console.WriteLine($"  hit {i}: {before - troll.GetHealth():0.#} damage; effects on the Troll: {(effects.Length > 0 ? effects : "none")}");
}
