/*
 * Adds the names of the fishing game's bottom-slot rewards to the shared list that Areas fills in
 * a fixed order. List then joins that list with the Inventory's collection lists and returns the
 * result as the item icons the sprite folder holds, so SetBottomCatchImage can find each reward's
 * picture by name.
 */
using System.Collections.Generic;

namespace Host
{
    public static partial class Prefabs
    {
        /// <summary>
        /// The item icons of what the fishing game can put in its bottom slots (CharAnimation.ReturnFishingRewardName
        /// names them besides the fish lists), which SetBottomCatchImage finds in the item atlas by name.
        /// </summary>
        static partial void MinesFishingCards(string folder, List<string> names)
        {
            // Only the item-sprite folder gets names, with or without trailing slashes; for any
            // other folder the list is left unchanged. The names are kept in one pipe-joined
            // string, and Split turns each segment into one entry, so a name must never contain
            // '|' or it would be cut in two. Some names, such as Algae, Kelp, Old Boot and Sea
            // Moss, also appear in the Minigames crane list. Because List runs Distinct over
            // everything it gathers for this folder, each icon is still listed once.
            if (folder.TrimEnd('/') == "Items/InventorySprites/itemSprites")
                names.AddRange("Algae|Ancient Shell|Angelfish|Anglerfish|Arctic Eelpout|Arctic Lamprey|Armored Searobin|Black Dragonfish|Blanket Octopus|Blobfish|Blue-Ringed Octopus|Bull Shark|Catfish|Cerith|Chimaera|Chinook Salmon|Clam|Coconut Octopus|Conch|Crab|Crappie|Crested Newt|Day Octopus|Dragonet|Dumbo Octopus|Eel|Elephantnose Fish|Fathead Minnow|Firefly Squid|Giant Clam|Giant Octopus|Goblin Shark|Goonch|Grass Carp|Grayling|Hammerhead|Hardwood Log|Icefish|Kelp|Koi|Lamprey|Large Ancient Shell|Large Angelfish|Large Anglerfish|Large Catfish|Large Cerith|Large Clam|Large Conch|Large Crab|Large Crappie|Large Eel|Large Grayling|Large Hammerhead|Large Lobster|Large Moonfish|Large Octopus|Large Pearl|Large Pearls|Large Perch|Large Pike|Large Puffer|Large Rainbow Trout|Large Salmon|Large Sawfish|Large Sea Cone|Large Seahorse|Large Shark|Large Shell|Large Shrimp|Large Snail|Large Sponge|Large Squid|Large Starfish|Large Trout|Large Turtle|Large Walleye|Largemouth Bass|Leafy Seadragon|Lionfish|Lobster|Log|Longnose Gar|Mimic Octopus|Moonfish|Nori|Octopus|Old Boot|Oranda|Paddlefish|Pearl|Pearls|Perch|Petrified Log|Pike|Piranha|Puffer|Purple Sawfish|Pygmy Octopus|Rainbow Trout|Reef Octopus|Round Goby|Salmon|Sawfish|Sea Cone|Sea Grapes|Sea Moss|Seahorse|Seaweed|Seven-Arm Octopus|Shark|Shell|Shrimp|Shubunkin|Siamese Carp|Slimy Sculpin|Small Ancient Shell|Small Angelfish|Small Anglerfish|Small Catfish|Small Cerith|Small Clam|Small Conch|Small Crab|Small Crappie|Small Eel|Small Grayling|Small Hammerhead|Small Lobster|Small Moonfish|Small Octopus|Small Pearl|Small Pearls|Small Perch|Small Pike|Small Puffer|Small Rainbow Trout|Small Salmon|Small Sawfish|Small Sea Cone|Small Seahorse|Small Shark|Small Shell|Small Shrimp|Small Snail|Small Sponge|Small Squid|Small Starfish|Small Trout|Small Turtle|Small Walleye|Smallmouth Bass|Smoothskin Octopus|Snail|Spikefish|Sponge|Squid|Starfish|Stargazer|Stingray|Stonefish|Stubby Squid|Sturgeon|Tigerfish|Treasure Chest|Trout|Turtle|Two-Spot Octopus|Umbrella Octopus|Vampire Squid|Walleye|Zebra Mussel".Split('|'));
        }
    }
}
