using System.IO;
using System.Linq;
using Host;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Pets and livestock, enemies and combat, the player's EXP: a new game is started as a player would, then the
    /// game's own spawn, feed and hit calls (those its birthday buffs, cheats, slingshot and inventory make) run in it.
    /// </summary>
    public class CreaturesTests
    {
        Game game;
        Inventory inv;

        void NewGame(params string[] then)
        {
            // Each game gets a fresh temporary folder named by a Guid, so saves from different
            // tests never meet. Its console output is thrown away.
            game = new Game(Path.Combine(Path.GetTempPath(), "cornucopia-tests", System.Guid.NewGuid().ToString("N")), TextWriter.Null);
            // With no further steps, the last step of the new-game script is swapped for a
            // two-second wait.
            var lines = then.Length == 0 ? Run.NewGame.Take(Run.NewGame.Length - 1).Append("wait 2") : Run.NewGame.Concat(then);
            game.Run(new StringReader(string.Join("\n", lines)));
            inv = Object.FindObjectOfType<Inventory>();
        }

        // West along the farm's path to the Junction, then south down the mines' path into the Old Mines.
        static readonly string[] ToTheMines = { "press A", "wait 10", "release A", "wait 1", "press S", "wait 3", "release S", "wait 1" };

        /// <summary>The creature that one of the game's spawn calls adds to the scene.</summary>
        T Spawned<T>(System.Action spawn) where T : Object
        {
            // Objects that already existed are subtracted. Single throws if the spawn call added
            // none, or more than one, of T.
            var before = Object.FindObjectsOfType<T>();
            spawn();
            return Object.FindObjectsOfType<T>().Except(before).Single();
        }

        ItemData Food(string name, int stack)
        {
            // The food is built outside the inventory: an object with a RectTransform, a Stack
            // child carrying a text, and an item that heals 1 HP and 1 energy.
            var slot = new GameObject(name, typeof(RectTransform));
            new GameObject("Stack", typeof(RectTransform), typeof(TMPro.TextMeshProUGUI)).transform.SetParent(slot.transform);
            var item = slot.AddComponent<ItemData>();
            item.itemName = name; item.stackAmt = stack; item.isFood = true; item.healHPAmt = 1; item.healEnergyAmt = 1;
            return item;
        }

        /// <summary>From the farm house west to the Junction, north-east to the other farm, to the Veggie Barn's door.</summary>
        static readonly string[] ToTheAnimalStore =
        {
            "press A", "wait 10", "release A", "press D", "press W", "wait 25.5", "release D", "wait 13.5", "release W", "wait 1",
            "press W", "wait 1", "release W", "mouse Zones/OtherFarm Zone/Animal Store - Door", "click", "wait 1",
        };

        [Fact]
        public void OnTheCookingFestivalDayTheAnimalStoresDoorIsLocked()
        {
            var run = Run.Script(Run.NewGame.Concat(ToTheAnimalStore).Append("screen").ToArray());
            inv = Object.FindObjectOfType<Inventory>();
            // The walk has to end in zone 20 for the locked-door message to be the festival's and
            // not some other place's.
            Assert.Equal(20, inv.currentZoneNumber);
            Assert.Contains("Locked during Festival.", run.Output);
            // No buyable creature is owned, so the locked door let no purchase happen.
            Assert.All(Object.FindObjectsOfType<CreatureStats>(true).Where(c => c.canBuy), c => Assert.False(c.playerOwnsPet));
        }

        /// <summary>Into the house, to bed, and asleep to the next morning (day 2, 6:00); out of the house's south door.</summary>
        static readonly string[] SleepToDayTwo =
        {
            "mouse Zones/Farm Zone/Home - Door", "wait 0.2", "click", "wait 4", "mouse Zones/Player Home Zone/Bed", "wait 0.2", "click", "wait 1",
            "mouse Game Canvas/Sleep In Bed/Sleep", "click", "wait 6", "press S", "wait 2", "release S", "wait 1",
        };

        /// <summary>Out of the Veggie Barn, south through the other farm and the Junction, east onto the farm.</summary>
        static readonly string[] BackToTheFarm = { "press S", "wait 2", "release S", "wait 1", "press S", "wait 2", "release S", "wait 1", "press S", "wait 29.85", "release S", "press A", "wait 17", "release A", "wait 3" };

        [Fact]
        public void OnDayTwoAChickenBoughtAtTheVeggieBarnFollowsThePlayerHomeAndStaysOnTheFarm()
        {
            const string Shop = "mouse Zones/Shop Zone/Creatures In Scene/";
            var run = Run.Script(Run.NewGame.Concat(SleepToDayTwo).Concat(ToTheAnimalStore).Concat(new[] {
                "wait 2", Shop + "Chicken/Sprite", "wait 0.5", "click", "wait 1", "screen", "wait 1", Shop + "Cow/Sprite", "wait 0.5", "click", "wait 1",
                Shop + "Chicken/Sprite", "click", "wait 1", "screen" }).Concat(BackToTheFarm).Concat(new[] { "mouse Zones/Following Pets/Chicken/Sprite", "click right", "wait 1" }).ToArray());
            inv = Object.FindObjectOfType<Inventory>();
            Assert.Contains("Bought Chicken for $500", run.Output);
            Assert.Contains("Chicken is now following.", run.Output);
            // The chicken took the gold; with none left, the cow stays in the store.
            Assert.Equal(0, inv.playerStatsReference.money);
            var animals = Object.FindObjectsOfType<CreatureStats>(true);
            var cow = animals.Single(c => c.name == "Cow");
            Assert.True(cow.canBuy);
            Assert.False(cow.playerOwnsPet);
            // Followed the player out to the farm, where the right click left it.
            var chicken = animals.Single(c => c.name == "Chicken");
            Assert.Equal(0, inv.currentZoneNumber);
            Assert.True(chicken.playerOwnsPet);
            Assert.False(chicken.followingPlayer);
            Assert.Equal("Farm Zone", chicken.transform.parent.parent.name);
            // The chicken stays within 3 units of the player once it is no longer following.
            Assert.True(Vector3.Distance(chicken.transform.position, inv.playerReference.transform.position) < 3f);
        }

        [Fact]
        public void PetsEatSkillUpAgeAndBreed()
        {
            NewGame();
            var cow = Spawned<CreatureStats>(() => inv.SpawnPetDebugAtPos("Cow", 8, 0, 0));
            // Twenty frames let the spawned cow finish setting itself up before its type and
            // sprites are read.
            game.Frames(20);
            Assert.Equal(CreatureStats.CreatureTypes.Cow, cow.CreatureType);
            Assert.Equal("Female", cow.gender);
            Assert.NotNull(cow.GetComponentInChildren<creatureAnimation>().sprites[48]);

            // fed: hunger up by one (capped), happier the first time a day, one food used, player EXP
            cow.hunger = 1;
            // Hunger was set to 1 beforehand so that the feed is not capped: 1 rises to 2, and one
            // of the three carrots is used.
            var carrots = Food("Carrot", 3);
            inv.FeedPet(cow.transform.GetChild(0).gameObject, carrots);
            Assert.Equal(2, cow.hunger);
            Assert.Equal(1, cow.fedToday);
            Assert.Equal(78, cow.happiness);
            Assert.Equal(2, carrots.stackAmt);
            Assert.Equal(2, inv.playerExp);
            // At full hunger the feed leaves hunger at the cap. As the second feed of the day, it
            // leaves happiness at 78.
            cow.hunger = cow.hunger_max;
            inv.FeedPet(cow.transform.GetChild(0).gameObject, carrots);
            Assert.Equal(cow.hunger_max, cow.hunger);
            Assert.Equal(78, cow.happiness);

            // skill tree: five ticks make an EXP and five EXP a power level; the third level teaches a debuff
            for (int tick = 1; tick <= 74; tick++) cow.IncreasePetSkill(0);
            // Five ticks make an EXP and five EXP make a level, so a level takes 25 ticks. After
            // 74 ticks the cow is still level 2, and the 75th tick makes level 3.
            Assert.Equal(2, cow.powerSkillLevel);
            Assert.Equal("", cow.DebuffAbility_Name_Enemy ?? "");
            cow.IncreasePetSkill(0);
            Assert.Equal(3, cow.powerSkillLevel);
            Assert.Contains(cow.DebuffAbility_Name_Enemy, cow.ListOf_BuffAbility_Name_Enemy);
            Assert.Equal(0, cow.speedSkillLevel);

            // ageing: a male calf is a bull on its seventh day, hungrier each day
            var calf = Spawned<CreatureStats>(() => inv.SpawnPetDebugAtPos("Calf", 1, 0, 1));
            calf.gender = "Male";
            // After six days the calf is still a calf with hunger 0. The seventh day makes it a
            // bull.
            for (int day = 1; day <= 6; day++) calf.AgeUpByOneDay();
            Assert.Equal(CreatureStats.CreatureTypes.Calf, calf.CreatureType);
            Assert.Equal(0, calf.hunger);
            calf.AgeUpByOneDay();
            Assert.True(calf.fullyGrown);
            Assert.Equal(CreatureStats.CreatureTypes.Bull, calf.CreatureType);
            Assert.Equal("Bull", calf.creatureName);

            // breeding: a cow and a bull fed nuts seek each other; the cow is pregnant
            var herd = new[] { Spawned<CreatureStats>(() => inv.SpawnPetDebugAtPos("Cow", 2, 0, 2)), calf };
            // The herd is a fresh cow and the calf that has just become a bull.
            foreach (var c in herd) inv.FeedPet(c.transform.GetChild(0).gameObject, Food("Kiki Nut", 2));
            Assert.All(herd, c => Assert.True(c.inHeat));
            // Fifteen hundred frames give the pair time to seek each other out and mate.
            game.Frames(1500);
            Assert.True(herd[0].isPregnant);
            Assert.False(herd[1].isPregnant);
            Assert.All(herd, c => Assert.False(c.inHeat));
        }

        /// <summary>
        /// A cow and a bull from the cheat console, each fed a Kiki Nut with Z while it follows (the cow then left with a right
        /// click, and the player a step east so that the bull comes apart from it): they mate, and the cow is pregnant and still
        /// female (the seed makes the calf's sex roll pick the father).
        /// </summary>
        [Fact]
        public void ACowAndABullFedNutsMateAndTheCowStaysFemale()
        {
            // The seed fixes the calf's sex roll, so the cow stays female.
            Random.InitState(6);
            string[] Fed(string pet) => new[] { "mouse Zones/Farm Zone/Creatures In Scene/" + pet + "(Clone)/Sprite", "wait 0.3", "click", "wait 1", "mouse 720 60", "press Z", "wait 0.1", "release Z", "wait 1" };
            var run = Run.Script(Run.QuietNewGame.Concat(Run.Cheat("item kiki nut 2")).Concat(Run.Cheat("pet cow")).Concat(Fed("Cow"))
                .Concat(new[] { "mouse Zones/Following Pets/Cow(Clone)/Sprite", "wait 0.3", "click right", "wait 1" }).Concat(Run.Walk("D", 0.3)).Concat(Run.Cheat("pet bull")).Concat(Fed("Bull")).Append("wait 2").ToArray());
            var cow = Object.FindObjectsOfType<CreatureStats>().Single(c => c.name == "Cow(Clone)");
            Assert.Contains("Baby Genetics", run.Output);
            Assert.True(cow.isPregnant);
            Assert.Equal("Female", cow.gender);
        }

        [Fact]
        public void StatusEffectsChangeTheDamageAnEnemyTakes()
        {
            Random.InitState(2);
            NewGame(ToTheMines);
            // A slime that the Old Mines' spawners made.
            var slime = inv.ZoneReferences[400].transform.Find("Enemies In Scene").GetComponentsInChildren<enemyStats>().First(e => e.name == "Slime");
            Assert.Equal(10, slime.hp);
            slime.status_weakness = true;
            // While weak, a 2-point hit costs 4, taking hp from 10 to 6. With a shield it costs
            // nothing, and healing by 30 stops at hp_max.
            slime.hpChange(-2);
            Assert.Equal(6, slime.hp);
            slime.status_weakness = false;
            slime.status_Shield = true;
            slime.hpChange(-2);
            Assert.Equal(6, slime.hp);
            slime.hpChange(30);
            Assert.Equal(slime.hp_max, slime.hp);
        }

        [Fact]
        public void PoisonTakesTheHpOfAFewTicksUntilItIsRemoved()
        {
            NewGame();
            var player = inv.playerReference.GetComponent<playerStats>();
            int hp = player.hp;
            player.CauseStatusEffect("Poisoned");
            game.Frames(300);
            Assert.True(player.status_poisoned);
            // Over 300 frames poison takes between 2 and 5 HP, depending on how many ticks land.
            Assert.InRange(hp - player.hp, 2, 5);
            player.RemoveAllNegativeStatusEffects();
            Assert.False(player.status_poisoned);
        }

        const string Skills = "Inventory Canvas/Crafting Menu/";
        /// <summary>Q held on the potatoes (hotbar slot 1) until the eating begins, then the eating's two seconds.</summary>
        static readonly string[] Eat = { "mouse 720 60", "press Q", "wait 0.1", "release Q", "wait 1.85" };

        /// <summary>
        /// Two pickaxe hits on the rock beside the player tire it; a potato eaten with Q gives back energy and 2 EXP, which the
        /// EXP hover shows; 23 more potatoes reach the level's 50 EXP. The level's skill point goes to Critical Hits by a click
        /// in the skill tree; a second click, with no point left, is refused.
        /// </summary>
        [Fact]
        public void EatingRestoresEnergyAndGivesExpUntilALevelWhoseSkillPointOneClickSpends()
        {
            // A pickaxe hit's damage is random (a critical one too), and a hit of 2 breaks the rock at once: a fixed seed fixes them.
            Random.InitState(2);
            var hover = new System.Collections.Generic.List<string>();
            // The returned action reads the hover text when the step runs, not when the list is
            // built.
            System.Action Read() => () => hover.Add(Object.FindObjectOfType<Inventory>().petInformationTextReference0.text);
            var steps = new System.Collections.Generic.List<object>();
            steps.AddRange(Run.QuietNewGame.Concat(Run.Cheat("item potato 24")));
            steps.AddRange(new[] { "mouse Zones/Farm Zone/Small Rock/Rock", "click", "wait 0.6", "click", "wait 0.6" });
            foreach (var bar in new[] { "Player Energy", "Player EXP" }) { steps.AddRange(new[] { "mouse Game Canvas/" + bar, "wait 0.2" }); steps.Add(Read()); }
            steps.AddRange(Eat);
            foreach (var bar in new[] { "Player Energy", "Player EXP" }) { steps.AddRange(new[] { "mouse Game Canvas/" + bar, "wait 0.2" }); steps.Add(Read()); }
            // The rock gives 2 EXP and the potatoes 2 each, so 2 + 24 × 2 = 50 reaches the level.
            // EXP then drops to 0, and the next level needs 102.
            steps.AddRange(Enumerable.Repeat(Eat, 23).SelectMany(l => l));
            steps.AddRange(new[] { "wait 0.5", "tap C", "wait 1", "mouse " + Skills + "Combat Skills Tab", "click", "wait 0.5",
                "mouse " + Skills + "Combat Skills/Critical Hits", "frames 3", "click", "wait 0.5" });
            // This records the skill's level, the points left and whether the skills button shows
            // its first sprite, right after the one point is spent.
            steps.Add((System.Action)(() => { var i = Object.FindObjectOfType<Inventory>(); hover.Add(i.playerSkill_CriticalHits + " " + i.playerSkillPointsRemaining + " " + (i.referenceSkillsMenuButton.GetComponent<UnityEngine.UI.Image>().sprite == i.referenceSkillsMenuButtonSprites[0])); }));
            // The second click has no point to spend. The asserts below check that nothing
            // changed.
            steps.AddRange(new[] { "click", "wait 0.5" });
            var run = Run.Steps(steps);
            inv = Object.FindObjectOfType<Inventory>();
            Assert.Equal(new[] { "Energy 98/100", "Exp 2/50", "Energy 100/100", "Exp 4/50", "1 0 True" }, hover);
            Assert.Equal((1, 0, 102), (inv.playerLevel, inv.playerExp, inv.playerExpToLevelUp));
            Assert.Equal((1, 0), (inv.playerSkill_CriticalHits, inv.playerSkillPointsRemaining));
            Assert.Equal(0, inv.ReturnNumberOfItemInInventory("Potato"));
            Assert.DoesNotContain("Exception", run.Output);
        }

        const string PetGUI = "mouse Game Canvas/Pet GUI/Small Pet GUI/petGUISmall(Clone)/";
        const string PetStats = "Game Canvas/Pet Stats/petGUIFull(Clone)/";

        /// <summary>
        /// A chicken from the cheat console follows the player after a click; its small GUI tells its health when hovered and
        /// its skill tree button opens its tree, where a click on a skill spends its point and the pet keeps that skill unlocked;
        /// a second click closes the tree. Its stats button opens its stats window with its name, skill levels and hunger (hovered),
        /// whose close closes it and brings the small GUI back.
        /// It follows the player to bed and ages overnight, a day older and hungrier,
        /// and lays a small egg beside the player, who picks it up; in the morning a carrot fed with Z (hovering the carrots)
        /// fills it up and makes it happier.
        /// </summary>
        [Fact]
        public void AChickenFollowingThePlayerAgesOvernightAndAFedCarrotFillsItUp()
        {
            CreatureStats chicken = null;
            var seen = new System.Collections.Generic.List<string>();
            System.Action Read(System.Func<string> what) => () => seen.Add(what());
            var steps = new System.Collections.Generic.List<object>();
            steps.AddRange(Run.QuietNewGame.Concat(Run.Cheat("item carrot 3")).Concat(Run.Cheat("pet chicken")));
            steps.AddRange(new[] { "mouse Zones/Farm Zone/Creatures In Scene/Chicken(Clone)/Sprite", "wait 0.3", "click", "wait 1", PetGUI + "Health", "wait 0.3" });
            steps.Add(Read(() => Object.FindObjectOfType<Inventory>().petInformationTextReference0.text));
            steps.AddRange(new[] { PetGUI + "Skill Tree", "wait 0.3", "click", "wait 1" });
            steps.Add(Read(() => { chicken = Object.FindObjectOfType<Inventory>().petsReference.GetComponentInChildren<CreatureStats>();
                return string.Join(",", chicken.referencePetGUISkillTree.GetComponentsInChildren<PetSkillTreeNode>().Select(n => n.skillName).OrderBy(n => n)); }));
            steps.AddRange(new[] { "mouse Game Canvas/Pet Skill Tree/PetGUISkillTree(Clone)/PetSkillTreeNode(Clone)", "wait 0.3", "click", "wait 0.5" });
            steps.Add(Read(() => { var node = chicken.referencePetGUISkillTree.GetComponentInChildren<PetSkillTreeNode>();
                return chicken.skillTreePoints + " " + node.skillName + " " + node.unlockedSkill + " " + (chicken.skillTreeArray.Single(d => d.unlockedSkill == 1).skillPositionNumber == node.skillPositionNumber); }));
            steps.AddRange(new[] { PetGUI + "Skill Tree", "wait 0.3", "click", "wait 1", PetGUI + "Stats", "wait 0.3", "click", "wait 1",
                "mouse " + PetStats + "Hunger", "wait 0.3", "screen", "mouse " + PetStats + "Close", "wait 0.3", "click", "wait 1" });
            steps.Add(Read(() => (chicken.referencePetGUISkillTree == null) + " " + (chicken.referencePetGUILarge == null) + " " + Object.FindObjectOfType<Inventory>().petGUIReference.activeSelf));
            steps.AddRange(new[] { "mouse Zones/Farm Zone/Home - Door", "wait 0.2", "click", "wait 4", "mouse Zones/Player Home Zone/Bed", "wait 0.2", "click", "wait 1",
                "mouse Game Canvas/Sleep In Bed/Sleep", "click", "wait 6" });
            steps.Add(Read(() => chicken.daysAged + " " + chicken.hunger + " " + chicken.happiness + " " + chicken.followingPlayer));
            steps.AddRange(new[] { "mouse 720 60", "press Z", "wait 0.1", "release Z", "wait 1" });
            var run = Run.Steps(steps);
            // The expected strings follow the order of the Read steps: health, sorted skill names,
            // the spent skill, the closed windows, then age, hunger, happiness and following after
            // sleep.
            Assert.Equal(new[] { "Health 4/4", "Attack,Attack,Health,Health,Health,Manure,Milkable,Stomp", "0 Attack 1 True", "True True True", "1 2 78 True" }, seen);
            foreach (var shown in new[] { "Name: Chicken", "Skills/Power/Level: 0", "Skills/Speed/Level: 0", "Skills/Skill/Level: 0", "Skills/Bond/Level: 0", "Skills/Racing Rank/Level: 0" })
                Assert.Contains(PetStats + shown, run.Output);
            Assert.Contains("petInformationTextReference0: Hunger: 3/3", run.Output);
            // The carrot fills hunger to its cap of 3 and raises happiness from 78 to 81.
            Assert.Equal((3, 81), (chicken.hunger, chicken.happiness));
            Assert.Equal(2, Object.FindObjectOfType<Inventory>().ReturnNumberOfItemInInventory("Carrot"));
            Assert.Equal(1, Object.FindObjectOfType<Inventory>().ReturnNumberOfItemInInventory("Small Egg"));
            // The chicken followed the player, so it sits under Zones and not under a zone's
            // creature list.
            Assert.Equal("Zones", chicken.transform.parent.parent.name);
            Assert.DoesNotContain("does not exist.", run.Output);
            Assert.DoesNotContain("Exception", run.Output);
        }
    }
}
