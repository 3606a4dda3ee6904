/*
 * Heals the player and their first pet in stages while they stay inside a spa trigger.
 * OnTriggerStay counts physics steps only while no cutscene, screen transition or blocking menu is
 * active, and every 300 counted steps RefillHPAndEnergy runs once. That method advances
 * timeYouHaveRecovered, a per-visit counter reset in OnEnable, which decides which heal, popup and
 * status effect apply; each SpaType has its own schedule. Each schedule heals for a fixed number
 * of refills, grants helpful effects early, then loops over harmful ones for as long as the player
 * stays.
 */
using UnityEngine;

public class SpaRecovery : MonoBehaviour
{
    public bool sfx = true;
    /// <summary>
    /// Chooses which of the three schedules RefillHPAndEnergy follows; a value outside the enum
    /// matches none of them, and refills then do nothing.
    /// </summary>
    public SpaRecovery.SpaTypes SpaType;

    /// <summary>
    /// Opening popup lines; one is picked uniformly at the first refill of a visit.
    /// </summary>
    private string[] messages = {
        "Feeling Renewed and Rejuvenated!",
        "You're Glowing with Vitality!",
        "Ahh, Refreshed and Ready!",
        "Blissfully Restored!",
        "Your Energy is Overflowing!",
        "Zen Mode Activated!",
        "Healed and Harmonized!",
        "You Feel Like a New Person!",
        "Serenity Now, Energy Always!",
        "Revitalized and Raring to Go!",
        "Spa-tacular Recovery!",
        "100% Bliss, 100% Energy!",
        "You're a Well of Wellness!",
        "Feeling Spa-tacular!",
        "Invigorated to the Max!",
        "Bathed in Tranquility!",
        "Energized and Optimized!",
        "You're Floating on Cloud Nine!",
        "So Relaxed, So Restored!",
        "Peaceful Mind, Powerful Body!",
        "You've Found Your Inner Oasis!",
        "Your HP and Spirit Soar Together!",
        "Your Vitality Shines Bright!",
        "Fully Healed, Fully Zen!",
        "Pampered to Perfection!",
        "A Symphony of Recovery!",
        "Your Essence is Radiant!",
        "A Full Reset for Body and Mind!",
        "Feeling Like Royalty!",
        "You're a Master of Relaxation!"
    };

    Inventory inv;
    /// <summary>
    /// Counts physics steps toward the next refill. It is cleared on enable, and on entry only when
    /// sfx is set and nothing blocks; otherwise a later entry resumes the partial count.
    /// </summary>
    int timeInSpaCounter;

    public enum SpaTypes
    {
        Normal = 0,
        Hot = 5,
        Cold = 10
    }

    private void Awake()
    {
        inv = GameLoopHelper.inst.GetInventory();
    }

    private void OnEnable()
    {
        // Re-enabling starts a fresh visit, so the opening popup and the heal phase happen again.
        didRecoveryPopup = false;
        timeInSpaCounter = 0;
        timeYouHaveRecovered = 0;
    }

    void DoTheCode()
    {
        // While any of these blocking states holds, counting pauses rather than resets.
        if (
            inv.InACutscene == false &&
            inv.transitionScreenSpecial_Alpha <= 0.05f &&
            inv.transitionScreen_Alpha <= 0.05f &&
            inv.craftingMenuOpen == false &&
            inv.grandpasJournalMenuOpen == false &&
            inv.scratchCardMenuOpen == false &&
            inv.inventoryOpen == false &&
            inv.inAuction == false
            )
        {
            timeInSpaCounter++;

            // At 300 steps, about 6 seconds at 50 physics steps per second, one refill runs.
            if (timeInSpaCounter >= 300)
            {

                RefillHPAndEnergy();
                
                timeInSpaCounter = 0;
            }
        }
    }

    /// <summary>
    /// Spawns the heal effect and sound at the player. It then passes two independent rolls of 25
    /// to 50 to feedPlayer (the integer bound 51 is excluded), and two fresh rolls to restore on
    /// the first pet if one exists.
    /// </summary>
    void Recover()
    {
        GameObject.Instantiate(inv.HealingSpecialEffect, inv.playerStatsReference.gameObject.transform.position, Quaternion.identity);
        inv.referenceAudioScript.PlaySFX("Slime Heal", inv.playerStatsReference.gameObject.transform.position, 0.5f, 1f);

        inv.playerStatsReference.feedPlayer(Random.Range(25, 51), Random.Range(25, 51));

        if (inv.petsReference.transform.childCount > 0)
        {
            inv.petsReference.transform.GetChild(0).GetComponent<CreatureStats>().restore(Random.Range(25, 51), Random.Range(25, 51));
        }
    }

    bool didRecoveryPopup = false;
    /// <summary>
    /// Counts the refills in this visit and drives every schedule branch; effect checks run after
    /// it is incremented, while popup and heal checks run before.
    /// </summary>
    int timeYouHaveRecovered;

    void RefillHPAndEnergy()
    {
        // Normal schedule: refills 1 to 16 heal, and Regen, Shield and Magic Shield arrive after
        // the 5th, 10th and 15th. Confused follows after the 30th and Zzz after the 40th, when the
        // counter drops to 16, so Confused and Zzz repeat every 24 refills without further
        // healing.
        if (SpaType.Equals(SpaRecovery.SpaTypes.Normal))
        {
            if (timeYouHaveRecovered == 0)
            {
                int randIndex = Random.Range(0, messages.Length);
                string textMessage = messages[randIndex];

                inv.addPopUpToList("Player Face", 1, true, textMessage, true, 215, false);
            }

            if (timeYouHaveRecovered < 16)
            {
                Recover();
            }
            
            // The warning popups land on the 29th and 39th refills, one refill before Confused and
            // Zzz, and they repeat with that loop.
            if (timeYouHaveRecovered == 28)
            {
                int randIndex = Random.Range(0, messages.Length);
                string textMessage = messages[randIndex];

                inv.addPopUpToList("Player Face", 1, true, "Starting to feel a bit delirious!", true, 215, false);
            }
            
            if (timeYouHaveRecovered == 38)
            {
                int randIndex = Random.Range(0, messages.Length);
                string textMessage = messages[randIndex];

                inv.addPopUpToList("Player Face", 1, true, "Starting to doze off!", true, 215, false);
            }

            timeYouHaveRecovered++;
            if (timeYouHaveRecovered == 5)
            {
                inv.playerStatsReference.CauseStatusEffect("Regen");
                if (inv.petsReference.transform.childCount > 0)
                {
                    inv.petsReference.transform.GetChild(0).GetComponent<CreatureStats>().CauseStatusEffect("Regen", false);
                }
            }
            else if (timeYouHaveRecovered == 10)
            {
                inv.playerStatsReference.CauseStatusEffect("Shield");
                if (inv.petsReference.transform.childCount > 0)
                {
                    inv.petsReference.transform.GetChild(0).GetComponent<CreatureStats>().CauseStatusEffect("Shield", false);
                }
            }
            else if (timeYouHaveRecovered == 15)
            {
                inv.playerStatsReference.CauseStatusEffect("Magic Shield");
                if (inv.petsReference.transform.childCount > 0)
                {
                    inv.petsReference.transform.GetChild(0).GetComponent<CreatureStats>().CauseStatusEffect("Magic Shield", false);
                }
            }
            else if (timeYouHaveRecovered == 30)
            {
                inv.playerStatsReference.CauseStatusEffect("Confused");
                if (inv.petsReference.transform.childCount > 0)
                {
                    inv.petsReference.transform.GetChild(0).GetComponent<CreatureStats>().CauseStatusEffect("Confused", false);
                }
            }
            else if (timeYouHaveRecovered == 40)
            {
                inv.addPopUpToList("Player Face", 1, true, "Feeling Sleepy!", true, 215, false);

                inv.playerStatsReference.CauseStatusEffect("Zzz");
                if (inv.petsReference.transform.childCount > 0)
                {
                    inv.petsReference.transform.GetChild(0).GetComponent<CreatureStats>().CauseStatusEffect("Zzz", false);
                }

                // Resetting to 16 rather than 0 skips the opening popup, heals and buffs, so only
                // the 24-refill loop of warnings, Confused and Zzz replays.
                timeYouHaveRecovered = 16;
            }

        }
        else if (SpaType.Equals(SpaRecovery.SpaTypes.Cold))
        {
            if (timeYouHaveRecovered == 0)
            {
                int randIndex = Random.Range(0, messages.Length);
                string textMessage = messages[randIndex];

                inv.addPopUpToList("Player Face", 1, true, textMessage, true, 215, false);
            }

            if (timeYouHaveRecovered < 10)
            {
                Recover();
            }

            if (timeYouHaveRecovered == 8)
            {
                int randIndex = Random.Range(0, messages.Length);
                string textMessage = messages[randIndex];

                inv.addPopUpToList("Player Face", 1, true, "Feeling Frosty!", true, 215, false);
            }

            timeYouHaveRecovered++;
            if (timeYouHaveRecovered == 5)
            {
                inv.playerStatsReference.CauseStatusEffect("Stoneskin");
                if (inv.petsReference.transform.childCount > 0)
                {
                    inv.petsReference.transform.GetChild(0).GetComponent<CreatureStats>().CauseStatusEffect("Stoneskin", false);
                }
            }
            else if (timeYouHaveRecovered == 10)
            {
                inv.playerStatsReference.CauseStatusEffect("Slowed");
                if (inv.petsReference.transform.childCount > 0)
                {
                    inv.petsReference.transform.GetChild(0).GetComponent<CreatureStats>().CauseStatusEffect("Slowed", false);
                }
            }
            else if (timeYouHaveRecovered == 15)
            {
                inv.playerStatsReference.CauseStatusEffect("Chilled");
                if (inv.petsReference.transform.childCount > 0)
                {
                    inv.petsReference.transform.GetChild(0).GetComponent<CreatureStats>().CauseStatusEffect("Chilled", false);
                }

                // Dropping to 10 means the next refill makes 11, so Slowed never repeats, and
                // Chilled recurs every 5 refills from the 15th on.
                timeYouHaveRecovered = 10;
            }

        }
        else if (SpaType.Equals(SpaRecovery.SpaTypes.Hot))
        {
            if (timeYouHaveRecovered == 0)
            {
                int randIndex = Random.Range(0, messages.Length);
                string textMessage = messages[randIndex];

                inv.addPopUpToList("Player Face", 1, true, textMessage, true, 215, false);
            }

            if (timeYouHaveRecovered < 10)
            {
                Recover();
            }

            if (timeYouHaveRecovered == 8)
            {
                int randIndex = Random.Range(0, messages.Length);
                string textMessage = messages[randIndex];

                inv.addPopUpToList("Player Face", 1, true, "Feeling Hot!", true, 215, false);
            }

            timeYouHaveRecovered++;
            if (timeYouHaveRecovered == 5)
            {
                inv.playerStatsReference.CauseStatusEffect("Haste");
                if (inv.petsReference.transform.childCount > 0)
                {
                    inv.petsReference.transform.GetChild(0).GetComponent<CreatureStats>().CauseStatusEffect("Haste", false);
                }
            }
            else if (timeYouHaveRecovered == 10)
            {
                inv.playerStatsReference.CauseStatusEffect("Weakness");
                if (inv.petsReference.transform.childCount > 0)
                {
                    inv.petsReference.transform.GetChild(0).GetComponent<CreatureStats>().CauseStatusEffect("Weakness", false);
                }
            }
            else if (timeYouHaveRecovered == 15)
            {
                inv.playerStatsReference.CauseStatusEffect("Burning");
                if (inv.petsReference.transform.childCount > 0)
                {
                    inv.petsReference.transform.GetChild(0).GetComponent<CreatureStats>().CauseStatusEffect("Burning", false);
                }

                timeYouHaveRecovered = 10;
            }

        }
    }

    /// <summary>
    /// Called once per physics step for each colliding pair, so every Player-tagged collider inside
    /// the trigger advances the counter.
    /// </summary>
    private void OnTriggerStay(Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            DoTheCode();
        }
    }

    /// <summary>
    /// Entering while nothing blocks clears any partial count when sfx is set, so the first refill
    /// of that visit takes the full 300 steps.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            if (inv.InACutscene == false &&
            inv.transitionScreenSpecial_Alpha <= 0.05f &&
            inv.transitionScreen_Alpha <= 0.05f &&
            inv.craftingMenuOpen == false &&
            inv.grandpasJournalMenuOpen == false &&
            inv.scratchCardMenuOpen == false &&
            inv.inventoryOpen == false &&
            inv.inAuction == false)
            {
                if (sfx)
                {
                    timeInSpaCounter = 0;
                }
            }
        }
    }
}
