/*
 * Settles the outcome of a mating attempt between this creature and matingTarget, treating this
 * creature as the mother and the partner's CreatureStats as the father. Cow–bull and mare–stallion
 * pairs fill this component's baby_* gene fields, and a female also becomes pregnant; a
 * chicken–rooster pair instead spawns a Fertilized Egg item that carries the chick's gender, body
 * color and part type. Each gene starts from one parent by coin flip, may be blended or
 * randomized, can be forced by nuts listed in either parent's nutUsed, then is mutated and
 * clamped. Every branch finishes by resetting heat, love status, AI state and mating links on both
 * creatures.
 */
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.SceneManagement;
using TMPro;

public partial class CreatureStats : MonoBehaviour
{
    /// <summary>
    /// Expects matingTarget to reference a GameObject carrying CreatureStats, since it is
    /// dereferenced without a check. The instance running the method plays the mother side of every
    /// inheritance roll and reference_creatureStats the father side. Nothing is returned: results
    /// land in this object's baby_* fields, in a spawned egg item, or in state changed on both
    /// creatures.
    /// </summary>
    public void CheckToBecomePregnant()
    {
        // An already pregnant creature skips everything below. On that path neither creature's
        // heat, love status, AI state or matingTarget is touched, so the pair stays linked exactly
        // as it was before the call.
        if (isPregnant == false)
        {
            // The partner's CreatureStats is fetched once here and used as the father side of
            // every later coin flip, blend and nut tally. The species checks below still read the
            // partner's CreatureType through matingTarget directly.
            CreatureStats reference_creatureStats = matingTarget.GetComponent<CreatureStats>();
            //Cows
            if (CreatureType.Equals(CreatureTypes.Cow) && matingTarget.GetComponent<CreatureStats>().CreatureType.Equals(CreatureTypes.Bull))
            {
                // Only a female runs the pregnancy, popup, reaction and happiness steps inside
                // this block. The genetics rolls and the resets after it run for any cow paired
                // with a bull, whatever gender holds. The pair test needs this creature to be a
                // Cow and the partner a Bull, so a bull calling the method matches none of the
                // three species branches and nothing changes.
                if (gender == "Female")
                {
                    if ((happiness + reference_creatureStats.happiness) / 2 < 95)
                    {
                        if (Random.Range(0, ((int)(happiness + reference_creatureStats.happiness) / 2)) >= 85)
                        {
                            if ((Random.Range(0, 100 + 1)) <= 85)
                            {
                            }
                        }
                        else if (Random.Range(0, ((int)(happiness + reference_creatureStats.happiness) / 2)) >= 75)
                        {
                            if ((Random.Range(0, 100 + 1)) <= 75)
                            {
                            }
                        }
                        else if (Random.Range(0, ((int)(happiness + reference_creatureStats.happiness) / 2)) >= 65)
                        {
                            if ((Random.Range(0, 100 + 1)) <= 65)
                            {
                            }
                        }
                        else if (Random.Range(0, ((int)(happiness + reference_creatureStats.happiness) / 2)) >= 55)
                        {
                            if ((Random.Range(0, 100 + 1)) <= 55)
                            {
                            }
                        }
                        else if (Random.Range(0, ((int)(happiness + reference_creatureStats.happiness) / 2)) >= 45)
                        {
                            if ((Random.Range(0, 100 + 1)) <= 45)
                            {
                            }
                        }
                        else if (Random.Range(0, ((int)(happiness + reference_creatureStats.happiness) / 2)) >= 35)
                        {
                            if ((Random.Range(0, 100 + 1)) <= 35)
                            {
                            }
                        }
                        else if (Random.Range(0, ((int)(happiness + reference_creatureStats.happiness) / 2)) >= 25)
                        {
                            if ((Random.Range(0, 100 + 1)) <= 25)
                            {
                            }
                        }
                        else if (Random.Range(0, ((int)(happiness + reference_creatureStats.happiness) / 2)) >= 15)
                        {
                            if ((Random.Range(0, 100 + 1)) <= 15)
                            {
                            }
                        }
                    }

                    //Mark the Mother-To-Be as Pregnant.
                    isPregnant = true;

                    //Reset the number of DaysPregnant
                    daysPregnant = 0;

                    //Give the mother-to-be the status of being Pregnant, so a baby icon shows above their head.
                    CauseStatusEffect("Pregnant");


                    // Queues a popup anchored on this creature's GameObject. The two phrases go
                    // through inv.TRRef.T separately and are joined around creatureName with
                    // single spaces, so the creature's name itself is never passed to the
                    // translator and stays as typed.
                    inv.addPopUpToList3(this.gameObject, "BoughtChicken", 1, true, inv.TRRef.T("Exciting!", true)
                            + " " + creatureName + " " + inv.TRRef.T("eagerly awaits a little one. Cheers!", true), true, 400);

                    // Twenty passes schedule forty delayed Mating reaction effects, one for each
                    // creature per pass, so the effects trickle out over a few seconds instead of
                    // all appearing in the same frame.
                    for (int i = 0; i < 20; i++)
                    {
                        // Delay is i times 0.2 seconds plus a jitter drawn from 0 to 0.1: pass 0
                        // fires between 0 and 0.1 s, pass 19 between 3.8 and 3.9 s. Each call
                        // starts its own coroutine on this MonoBehaviour, so deactivating or
                        // destroying this creature's GameObject stops the effects still waiting.
                        StartCoroutine(inv.Delay_AddReactionEffect((float)i * 0.2f + Random.Range(0.0f, 0.1f),
                        transform.gameObject, Inventory.ReactionEffectTypes.Mating));

                        // The partner gets the same schedule with its own jitter draw, so the two
                        // creatures' effects do not fire in lockstep. These coroutines also run on
                        // this creature rather than on the partner, so they share this creature's
                        // lifetime.
                        StartCoroutine(inv.Delay_AddReactionEffect((float)i * 0.2f + Random.Range(0.0f, 0.1f),
                        matingTarget.transform.gameObject, Inventory.ReactionEffectTypes.Mating));
                    }


                    // Both partners receive the same ChangeHappiness(10, -1) call, partner first.
                    // It happens after the effects are queued, and nothing later in the method
                    // reads happiness, so the change does not influence any of the genetics rolls
                    // below.
                    reference_creatureStats.ChangeHappiness(10, -1);
                    ChangeHappiness(10, -1);

                }

                //Generate Baby Genetics
                string gender_temp = "Female";
                // Fair coin for the calf's gender: Random.Range with integer bounds excludes its
                // upper bound, so it yields 0 or 1 and each gender has a 50% chance. The later
                // coins below are fresh draws, independent of this one.
                if (Random.Range(0, 2) == 0) //0 = Mother
                {
                    gender_temp = "Female";
                }
                else //1 == Father
                {
                    gender_temp = "Male";
                }



                //Head Parts And Body Shape Color Pattern Type
                if (Random.Range(0, 2) == 0) //0 = Mother
                {
                    // Head pattern type starts as one parent's cowType, chosen by a new coin
                    // independent of the gender flip. It is only a starting value: any nut roll in
                    // the head chain further down that succeeds replaces it.
                    baby_cowType = cowType;
                    Debug.Log("Generating Baby Genetics: Head Pattern Type Inherited From Mother. " + baby_cowType.ToString());
                }
                else //1 == Father
                {
                    baby_cowType = reference_creatureStats.cowType;
                    Debug.Log("Generating Baby Genetics: Head Pattern Type Inherited From Father. " + baby_cowType.ToString());
                }

                //Big Body Pattern Type
                if (Random.Range(0, 2) == 0) //0 = Mother
                {
                    // Body pattern type is decided by its own coin, so a calf can take its head
                    // pattern from one parent and its body pattern from the other. The body nut
                    // rolls further down may still replace it with 4 or 5.
                    baby_bodyPatternType = bodyPatternType;
                    Debug.Log("Generating Baby Genetics: Body Pattern Type Inherited From Mother.");
                }
                else //1 == Father
                {
                    baby_bodyPatternType = reference_creatureStats.bodyPatternType;
                    Debug.Log("Generating Baby Genetics: Body Pattern Type Inherited From Father.");
                }


                //Texture Offset
                if (Random.Range(0, 2) == 0) //0 = Mother
                {
                    // Both texture offset axes come from the same parent at this stage, keeping
                    // the X and Y pair together. The blend and random steps that follow may break
                    // the pair apart again.
                    baby_textureOffsetX = textureOffsetX;
                    baby_textureOffsetY = textureOffsetY;

                    Debug.Log("Generating Baby Genetics: Texture Offset Inherited From Mother.");
                }
                else //1 == Father
                {
                    baby_textureOffsetX = reference_creatureStats.textureOffsetX;
                    baby_textureOffsetY = reference_creatureStats.textureOffsetY;

                    Debug.Log("Generating Baby Genetics: Texture Offset Inherited From Father.");
                }


                //Texture Offset - Mixed Between Mother-And-Father
                if (Random.Range(0, 2) == 0)
                {
                    // Half of the time the inherited offset is replaced by an integer between the
                    // two parents' values; the +1 makes the partner's value reachable because the
                    // integer Random.Range excludes its maximum. Example: this creature X = -2,
                    // partner X = 3 gives Random.Range(-2, 4), which returns any of -2, -1, 0, 1,
                    // 2 or 3.
                    baby_textureOffsetX = Random.Range(textureOffsetX, reference_creatureStats.textureOffsetX + 1);
                    // Y is drawn separately from X, so a blended offset pair need not match either
                    // parent's pair even when each axis lies between the parents' values.
                    baby_textureOffsetY = Random.Range(textureOffsetY, reference_creatureStats.textureOffsetY + 1);

                    Debug.Log("Generating Baby Genetics: Texture Offset - Random Location Between the Mother and Father.");
                }

                //Texture Offset - Random
                if (Random.Range(0, 3) == 0)
                {
                    // One chance in three, checked after the blend, to discard whatever stood and
                    // draw each axis from -6 through 6 inclusive. This draw ignores both parents
                    // entirely, so roughly a third of calves get an offset unrelated to their
                    // parents.
                    baby_textureOffsetX = Random.Range(-6, 6 + 1);
                    baby_textureOffsetY = Random.Range(-6, 6 + 1);

                    Debug.Log("Generating Baby Genetics: Texture Offset - Totally Random.");
                }

                //Clamp Values
                if (baby_textureOffsetX < -6)
                    baby_textureOffsetX = -6;
                else if (baby_textureOffsetX > 6)
                    baby_textureOffsetX = 6;

                // The clamps keep the offset inside -6..6 whatever the earlier steps produced; the
                // fully random draw already stays in range, so only inherited or blended values
                // can be moved. Example: an inherited Y of 8 is stored as 6, and -9 as -6.
                if (baby_textureOffsetY < -6)
                    baby_textureOffsetY = -6;
                else if (baby_textureOffsetY > 6)
                    baby_textureOffsetY = 6;



                //Pattern Color
                if (Random.Range(0, 2) == 0) //0 = Mother
                {
                    // One coin decides all six pattern channels, so head and body pattern colors
                    // always come from the same parent at this stage. The six values are copied
                    // field by field from this creature's genetics_* pattern fields.
                    baby_genetics_head_patternColorR = genetics_head_patternColorR;
                    baby_genetics_head_patternColorG = genetics_head_patternColorG;
                    baby_genetics_head_patternColorB = genetics_head_patternColorB;

                    baby_genetics_body_patternColorR = genetics_body_patternColorR;
                    baby_genetics_body_patternColorG = genetics_body_patternColorG;
                    baby_genetics_body_patternColorB = genetics_body_patternColorB;

                    Debug.Log("Generating Baby Genetics: Head Pattern Color Inherited From Mother.");
                }
                else
                {
                    baby_genetics_head_patternColorR = reference_creatureStats.genetics_head_patternColorR;
                    baby_genetics_head_patternColorG = reference_creatureStats.genetics_head_patternColorG;
                    baby_genetics_head_patternColorB = reference_creatureStats.genetics_head_patternColorB;

                    baby_genetics_body_patternColorR = reference_creatureStats.genetics_body_patternColorR;
                    baby_genetics_body_patternColorG = reference_creatureStats.genetics_body_patternColorG;
                    baby_genetics_body_patternColorB = reference_creatureStats.genetics_body_patternColorB;

                    Debug.Log("Generating Baby Genetics: Head Pattern Color Inherited From Father.");
                }

                //Pattern Color - Mixed Between Mother-And-Father
                if (Random.Range(0, 2) == 0)
                {
                    // Half of the time every pattern channel is replaced by an independent float
                    // draw between the two parents' values for that channel. The float
                    // Random.Range includes both ends, so a channel can equal either parent's
                    // value. Because R, G and B are drawn separately, the mixed color can be a hue
                    // neither parent shows.
                    baby_genetics_head_patternColorR = Random.Range(genetics_head_patternColorR, reference_creatureStats.genetics_head_patternColorR);
                    baby_genetics_head_patternColorG = Random.Range(genetics_head_patternColorG, reference_creatureStats.genetics_head_patternColorG);
                    baby_genetics_head_patternColorB = Random.Range(genetics_head_patternColorB, reference_creatureStats.genetics_head_patternColorB);

                    // Body pattern channels use the same blend as the head ones under the same
                    // coin, each channel with its own draw, so head and body stay blended or
                    // unblended together.
                    baby_genetics_body_patternColorR = Random.Range(genetics_body_patternColorR, reference_creatureStats.genetics_body_patternColorR);
                    baby_genetics_body_patternColorG = Random.Range(genetics_body_patternColorG, reference_creatureStats.genetics_body_patternColorG);
                    baby_genetics_body_patternColorB = Random.Range(genetics_body_patternColorB, reference_creatureStats.genetics_body_patternColorB);
                    Debug.Log("Generating Baby Genetics: Head Pattern Color Random Mix Between Mother and Father.");
                }



                //Body Color
                if (Random.Range(0, 2) == 0) //0 = Mother
                {
                    // Base body color: one coin chooses which parent supplies all three channels.
                    // The Eho roll, the mutation passes and the clamp further down may still
                    // change each channel.
                    baby_geneticBodyColorR = geneticBodyColorR;
                    baby_geneticBodyColorG = geneticBodyColorG;
                    baby_geneticBodyColorB = geneticBodyColorB;
                    Debug.Log("Generating Baby Genetics: Body Color Inherited From Mother.");
                }
                else //1 == Father
                {
                    baby_geneticBodyColorR = reference_creatureStats.geneticBodyColorR;
                    baby_geneticBodyColorG = reference_creatureStats.geneticBodyColorG;
                    baby_geneticBodyColorB = reference_creatureStats.geneticBodyColorB;
                    Debug.Log("Generating Baby Genetics: Body Color Inherited From Father.");
                }



                // Holders for each head nut's chance of forcing its fixed head type; odds_of_Total
                // serves the Kiki roll. They are reset to zero just below before any tally.
                float odds_of_Total;
                float odds_of_Lusi;
                float odds_of_Rahr;
                float odds_of_Yumi;
                float odds_of_Puta;
                float odds_of_Tula;
                float odds_of_Pira;
                float odds_of_Mipta;
                float odds_of_Gubu;


                // ---------------
                //   Head Parts
                // ---------------
                // Total
                odds_of_Total = 0.0f;
                // Each chance starts at zero. Every parent whose nutUsed contains the nut's name
                // adds 0.25, so a chance ends at 0, 0.25 or 0.5 depending on whether none, one or
                // both parents used that nut.
                odds_of_Lusi = 0.0f;
                odds_of_Rahr = 0.0f;
                odds_of_Yumi = 0.0f;
                odds_of_Puta = 0.0f;
                odds_of_Tula = 0.0f;
                odds_of_Pira = 0.0f;
                odds_of_Mipta = 0.0f;
                odds_of_Gubu = 0.0f;

                // KiKi
                if (nutUsed.Contains("Kiki"))
                {
                    // A Kiki entry in this creature's nutUsed adds the first quarter to the Kiki
                    // chance.
                    odds_of_Total += 0.25f;
                }
                // The partner's nutUsed counts the same way, so both parents using Kiki brings the
                // chance to 0.5.
                if (reference_creatureStats.nutUsed.Contains("Kiki"))
                {
                    odds_of_Total += 0.25f;
                }

                // Compares a float drawn from 0 to 1 against the accumulated chance: with 0.25
                // about a quarter of draws pass, with 0.5 about half. A pass forces baby_cowType
                // to 1, replacing the value inherited from either parent.
                if (Random.Range(0.0f, 1.00f) <= odds_of_Total)
                {
                    // 1 = KiKi
                    baby_cowType = 1;
                    Debug.Log("Odds of cowType" + baby_cowType.ToString() + " were: " + odds_of_Total.ToString() + "    Success!");
                }
                else
                {
                    // The failure log prints only when at least one parent used the nut, so pairs
                    // without nuts add nothing to the console. It reports the baby_cowType that
                    // stays in place, not the value the nut would have set.
                    if (odds_of_Total > 0.0f)
                    {
                        Debug.Log("Odds of cowType" + baby_cowType.ToString() + " were: " + odds_of_Total.ToString() + "    Fail!");
                    }
                }



                // Lusi
                if (nutUsed.Contains("Lusi"))
                {
                    // Lusi uses its own accumulator with the same 0.25 per parent rule, tallied
                    // only now, after the Kiki roll has been made.
                    odds_of_Lusi += 0.25f;
                }
                if (reference_creatureStats.nutUsed.Contains("Lusi"))
                {
                    odds_of_Lusi += 0.25f;
                }

                // Each nut gets an independent roll in a fixed order, so a later success
                // overwrites an earlier one. Example: if both the Kiki and the Lusi rolls pass,
                // the calf ends with head type 2, not 1.
                if (Random.Range(0.0f, 1.00f) <= odds_of_Lusi)
                {
                    // 2 = Lusi
                    baby_cowType = 2;
                    Debug.Log("Odds of cowType" + baby_cowType.ToString() + " were: " + odds_of_Lusi.ToString() + "    Success!");
                }
                else
                {
                    if (odds_of_Lusi > 0.0f)
                    {
                        Debug.Log("Odds of cowType" + baby_cowType.ToString() + " were: " + odds_of_Lusi.ToString() + "    Fail!");
                    }
                }



                // Rahr
                if (nutUsed.Contains("Rahr"))
                {
                    odds_of_Rahr += 0.25f;
                }
                if (reference_creatureStats.nutUsed.Contains("Rahr"))
                {
                    odds_of_Rahr += 0.25f;
                }

                // Rahr sets 3 on success; as with the others, a pass here erases any earlier Kiki
                // or Lusi result, and later nuts can erase it in turn.
                if (Random.Range(0.0f, 1.00f) <= odds_of_Rahr)
                {
                    // 3 = Rahr
                    baby_cowType = 3;
                    Debug.Log("Odds of cowType" + baby_cowType.ToString() + " were: " + odds_of_Rahr.ToString() + "    Success!");
                }
                else
                {
                    if (odds_of_Rahr > 0.0f)
                    {
                        Debug.Log("Odds of cowType" + baby_cowType.ToString() + " were: " + odds_of_Rahr.ToString() + "    Fail!");
                    }
                }



                // Yumi
                if (nutUsed.Contains("Yumi"))
                {
                    odds_of_Yumi += 0.25f;
                }
                if (reference_creatureStats.nutUsed.Contains("Yumi"))
                {
                    odds_of_Yumi += 0.25f;
                }


                // Yumi sets 4 on success. The chance of the calf getting 4 also depends on none of
                // the later head nuts passing.
                if (Random.Range(0.0f, 1.00f) <= odds_of_Yumi)
                {
                    // 4 = Yumi
                    baby_cowType = 4;
                    Debug.Log("Odds of cowType" + baby_cowType.ToString() + " were: " + odds_of_Yumi.ToString() + "    Success!");
                }
                else
                {
                    if (odds_of_Yumi > 0.0f)
                    {
                        Debug.Log("Odds of cowType" + baby_cowType.ToString() + " were: " + odds_of_Yumi.ToString() + "    Fail!");
                    }
                }



                // Puta
                if (nutUsed.Contains("Puta"))
                {
                    odds_of_Puta += 0.25f;
                }
                if (reference_creatureStats.nutUsed.Contains("Puta"))
                {
                    odds_of_Puta += 0.25f;
                }

                // Puta sets 5 on success, under the same tally and override rule as the rolls
                // above.
                if (Random.Range(0.0f, 1.00f) <= odds_of_Puta)
                {
                    // 5 = Puta
                    baby_cowType = 5;
                    Debug.Log("Odds of cowType" + baby_cowType.ToString() + " were: " + odds_of_Puta.ToString() + "    Success!");
                }
                else
                {
                    if (odds_of_Puta > 0.0f)
                    {
                        Debug.Log("Odds of cowType" + baby_cowType.ToString() + " were: " + odds_of_Puta.ToString() + "    Fail!");
                    }
                }



                // Tula
                if (nutUsed.Contains("Tula"))
                {
                    odds_of_Tula += 0.25f;
                }
                if (reference_creatureStats.nutUsed.Contains("Tula"))
                {
                    odds_of_Tula += 0.25f;
                }

                // Tula sets 6 on success.
                if (Random.Range(0.0f, 1.00f) <= odds_of_Tula)
                {
                    // 6 = Tula
                    baby_cowType = 6;
                    Debug.Log("Odds of cowType" + baby_cowType.ToString() + " were: " + odds_of_Tula.ToString() + "    Success!");
                }
                else
                {
                    if (odds_of_Tula > 0.0f)
                    {
                        Debug.Log("Odds of cowType" + baby_cowType.ToString() + " were: " + odds_of_Tula.ToString() + "    Fail!");
                    }
                }



                // Pira
                if (nutUsed.Contains("Pira"))
                {
                    odds_of_Pira += 0.25f;
                }
                if (reference_creatureStats.nutUsed.Contains("Pira"))
                {
                    odds_of_Pira += 0.25f;
                }

                // Pira sets 7 on success.
                if (Random.Range(0.0f, 1.00f) <= odds_of_Pira)
                {
                    // 7 = Pira
                    baby_cowType = 7;
                    Debug.Log("Odds of cowType" + baby_cowType.ToString() + " were: " + odds_of_Pira.ToString() + "    Success!");
                }
                else
                {
                    if (odds_of_Pira > 0.0f)
                    {
                        Debug.Log("Odds of cowType" + baby_cowType.ToString() + " were: " + odds_of_Pira.ToString() + "    Fail!");
                    }
                }



                // Mipta
                if (nutUsed.Contains("Mipta"))
                {
                    odds_of_Mipta += 0.25f;
                }
                if (reference_creatureStats.nutUsed.Contains("Mipta"))
                {
                    odds_of_Mipta += 0.25f;
                }

                // Mipta and then Gubu are the last fixed-value head overrides; the four nuts after
                // them can still replace their result with a type drawn from a range.
                if (Random.Range(0.0f, 1.00f) <= odds_of_Mipta)
                {
                    // 8 = Mipta
                    baby_cowType = 8;
                    Debug.Log("Odds of cowType" + baby_cowType.ToString() + " were: " + odds_of_Mipta.ToString() + "    Success!");
                }
                else
                {
                    if (odds_of_Mipta > 0.0f)
                    {
                        Debug.Log("Odds of cowType" + baby_cowType.ToString() + " were: " + odds_of_Mipta.ToString() + "    Fail!");
                    }
                }



                // Gubu
                if (nutUsed.Contains("Gubu"))
                {
                    odds_of_Gubu += 0.25f;
                }
                if (reference_creatureStats.nutUsed.Contains("Gubu"))
                {
                    odds_of_Gubu += 0.25f;
                }

                // Gubu success sets 9, the highest fixed head type this chain assigns.
                if (Random.Range(0.0f, 1.00f) <= odds_of_Gubu)
                {
                    // 9 = Gubu
                    baby_cowType = 9;
                    Debug.Log("Odds of cowType" + baby_cowType.ToString() + " were: " + odds_of_Gubu.ToString() + "    Success!");
                }
                else
                {
                    if (odds_of_Gubu > 0.0f)
                    {
                        Debug.Log("Odds of cowType" + baby_cowType.ToString() + " were: " + odds_of_Gubu.ToString() + "    Fail!");
                    }
                }



                // Four more accumulators for the nuts whose success picks a head type from a range
                // rather than a fixed value. They follow the same 0.25 per parent tally.
                float odds_of_Dudu = 0.0f;
                float odds_of_Pae = 0.0f;
                float odds_of_Jub = 0.0f;
                float odds_of_Lala = 0.0f;

                // Dudu - Love. Random
                if (nutUsed.Contains("Dudu"))
                {
                    odds_of_Dudu += 0.25f;
                }
                if (reference_creatureStats.nutUsed.Contains("Dudu"))
                {
                    odds_of_Dudu += 0.25f;
                }

                // Dudu success draws 0, 1 or 2, since the integer upper bound 3 is excluded. The
                // success log prints the value actually drawn.
                if (Random.Range(0.0f, 1.00f) <= odds_of_Dudu)
                {
                    baby_cowType = Random.Range(0, 3);
                    Debug.Log("Odds of cowType" + baby_cowType.ToString() + " were: " + odds_of_Dudu.ToString() + "    Success!");
                }
                else
                {
                    if (odds_of_Dudu > 0.0f)
                    {
                        Debug.Log("Odds of cowType" + baby_cowType.ToString() + " were: " + odds_of_Dudu.ToString() + "    Fail!");
                    }
                }



                // Pae - Honesty. Random
                if (nutUsed.Contains("Pae"))
                {
                    odds_of_Pae += 0.25f;
                }
                if (reference_creatureStats.nutUsed.Contains("Pae"))
                {
                    odds_of_Pae += 0.25f;
                }

                if (Random.Range(0.0f, 1.00f) <= odds_of_Pae)
                {
                    // Pae success draws 2, 3 or 4, overlapping Dudu's range at 2.
                    baby_cowType = Random.Range(2, 5);
                    Debug.Log("Odds of cowType" + baby_cowType.ToString() + " were: " + odds_of_Pae.ToString() + "    Success!");
                }
                else
                {
                    if (odds_of_Pae > 0.0f)
                    {
                        Debug.Log("Odds of cowType" + baby_cowType.ToString() + " were: " + odds_of_Pae.ToString() + "    Fail!");
                    }
                }



                //Jub - Generosity. Random
                if (nutUsed.Contains("Jub"))
                {
                    odds_of_Jub += 0.25f;
                }
                if (reference_creatureStats.nutUsed.Contains("Jub"))
                {
                    odds_of_Jub += 0.25f;
                }

                if (Random.Range(0.0f, 1.00f) <= odds_of_Jub)
                {
                    // Jub success draws 4, 5 or 6.
                    baby_cowType = Random.Range(4, 7);
                    Debug.Log("Odds of cowType" + baby_cowType.ToString() + " were: " + odds_of_Jub.ToString() + "    Success!");
                }
                else
                {
                    if (odds_of_Jub > 0.0f)
                    {
                        Debug.Log("Odds of cowType" + baby_cowType.ToString() + " were: " + odds_of_Jub.ToString() + "    Fail!");
                    }
                }


                //Lala - Majesty. Random
                if (nutUsed.Contains("Lala"))
                {
                    odds_of_Lala += 0.25f;
                }
                if (reference_creatureStats.nutUsed.Contains("Lala"))
                {
                    odds_of_Lala += 0.25f;
                }

                // Lala is rolled last, so its success overrides every other head result.
                // Random.Range(0, 10) spans 0 through 9, the widest range in the chain.
                if (Random.Range(0.0f, 1.00f) <= odds_of_Lala)
                {
                    baby_cowType = Random.Range(0, 10);
                    Debug.Log("Odds of cowType" + baby_cowType.ToString() + " were: " + odds_of_Lala.ToString() + "    Success!");
                }
                else
                {
                    if (odds_of_Lala > 0.0f)
                    {
                        Debug.Log("Odds of cowType" + baby_cowType.ToString() + " were: " + odds_of_Lala.ToString() + "    Fail!");
                    }
                }



                // ---------------
                // Body Pattern
                // ---------------
                float odds_of_Body_KiKi = 0.0f;
                // Body-pattern chances are tallied separately from the head chances above, even
                // for the same nut, so one nut gets two independent rolls: one for head type and
                // one for body pattern.
                float odds_of_Body_Lusi = 0.0f;
                float odds_of_Body_Rahr = 0.0f;
                float odds_of_Body_Yumi = 0.0f;
                float odds_of_Body_Puta = 0.0f;
                float odds_of_Body_Tula = 0.0f;
                float odds_of_Body_Pira = 0.0f;
                float odds_of_Body_Mipta = 0.0f;
                float odds_of_Body_Gubu = 0.0f;
                float odds_of_Body_Dudu = 0.0f;
                float odds_of_Body_Pae = 0.0f;
                float odds_of_Body_Jub = 0.0f;

                //Body
                // 0. Regular
                // 1. Patched
                // 2. Snouted
                // 3. Longback
                // 4. Blessed
                // 5. Random

                // KiKi
                if (nutUsed.Contains("Kiki"))
                {
                    // All twelve body accumulators are filled before any of them is rolled. The
                    // tally uses the same 0.25 per parent rule as the head chain, and Lala has no
                    // body accumulator.
                    odds_of_Body_KiKi += 0.25f;
                }
                if (reference_creatureStats.nutUsed.Contains("Kiki"))
                {
                    odds_of_Body_KiKi += 0.25f;
                }

                // Lusi
                if (nutUsed.Contains("Lusi"))
                {
                    odds_of_Body_Lusi += 0.25f;
                }
                if (reference_creatureStats.nutUsed.Contains("Lusi"))
                {
                    odds_of_Body_Lusi += 0.25f;
                }

                // Rahr
                if (nutUsed.Contains("Rahr"))
                {
                    odds_of_Body_Rahr += 0.25f;
                }
                if (reference_creatureStats.nutUsed.Contains("Rahr"))
                {
                    odds_of_Body_Rahr += 0.25f;
                }

                // Yumi
                if (nutUsed.Contains("Yumi"))
                {
                    odds_of_Body_Yumi += 0.25f;
                }
                if (reference_creatureStats.nutUsed.Contains("Yumi"))
                {
                    odds_of_Body_Yumi += 0.25f;
                }

                // Puta
                if (nutUsed.Contains("Puta"))
                {
                    odds_of_Body_Puta += 0.25f;
                }
                if (reference_creatureStats.nutUsed.Contains("Puta"))
                {
                    odds_of_Body_Puta += 0.25f;
                }

                // Tula
                if (nutUsed.Contains("Tula"))
                {
                    odds_of_Body_Tula += 0.25f;
                }
                if (reference_creatureStats.nutUsed.Contains("Tula"))
                {
                    odds_of_Body_Tula += 0.25f;
                }

                // Pira
                if (nutUsed.Contains("Pira"))
                {
                    odds_of_Body_Pira += 0.25f;
                }
                if (reference_creatureStats.nutUsed.Contains("Pira"))
                {
                    odds_of_Body_Pira += 0.25f;
                }

                // Mipta
                if (nutUsed.Contains("Mipta"))
                {
                    odds_of_Body_Mipta += 0.25f;
                }
                if (reference_creatureStats.nutUsed.Contains("Mipta"))
                {
                    odds_of_Body_Mipta += 0.25f;
                }

                // Gubu
                if (nutUsed.Contains("Gubu"))
                {
                    odds_of_Body_Gubu += 0.25f;
                }
                if (reference_creatureStats.nutUsed.Contains("Gubu"))
                {
                    odds_of_Body_Gubu += 0.25f;
                }

                // Dudu
                if (nutUsed.Contains("Dudu"))
                {
                    odds_of_Body_Dudu += 0.25f;
                }
                if (reference_creatureStats.nutUsed.Contains("Dudu"))
                {
                    odds_of_Body_Dudu += 0.25f;
                }

                // Pae
                if (nutUsed.Contains("Pae"))
                {
                    odds_of_Body_Pae += 0.25f;
                }
                if (reference_creatureStats.nutUsed.Contains("Pae"))
                {
                    odds_of_Body_Pae += 0.25f;
                }

                // Jub
                if (nutUsed.Contains("Jub"))
                {
                    odds_of_Body_Jub += 0.25f;
                }
                if (reference_creatureStats.nutUsed.Contains("Jub"))
                {
                    odds_of_Body_Jub += 0.25f;
                }



                // ---------------
                // KiKi
                // ---------------
                if (Random.Range(0.0f, 1.00f) <= odds_of_Body_KiKi)
                {
                    // Blessed
                    baby_bodyPatternType = 4;
                    // KiKi is the only body nut with its own result, 4, and it is rolled first, so
                    // any later body nut that passes replaces the 4 with 5.
                    Debug.Log("Odds of bodyPatternType" + baby_bodyPatternType.ToString() + " were: " + odds_of_Body_KiKi.ToString() + "    Success!");
                }
                else
                {
                    if (odds_of_Body_KiKi > 0.0f)
                    {
                        Debug.Log("Odds of bodyPatternType" + baby_bodyPatternType.ToString() + " were: " + odds_of_Body_KiKi.ToString() + "    Fail!");
                    }
                }



                // ---------------
                // Lusi
                // ---------------
                if (Random.Range(0.0f, 1.00f) <= odds_of_Body_Lusi)
                {
                    // Random
                    baby_bodyPatternType = 5;
                    // Lusi through Jub all set 5, so the order among them does not change the
                    // result; one pass from any of them is enough.
                    Debug.Log("Odds of bodyPatternType" + baby_bodyPatternType.ToString() + " were: " + odds_of_Body_Lusi.ToString() + "    Success!");
                }
                else
                {
                    if (odds_of_Body_Lusi > 0.0f)
                    {
                        Debug.Log("Odds of bodyPatternType" + baby_bodyPatternType.ToString() + " were: " + odds_of_Body_Lusi.ToString() + "    Fail!");
                    }
                }



                // ---------------
                // Rahr
                // ---------------
                if (Random.Range(0.0f, 1.00f) <= odds_of_Body_Rahr)
                {
                    // Random
                    baby_bodyPatternType = 5;
                    // Several nuts combine through independent rolls rather than by adding their
                    // chances. Example: one parent using Rahr, Yumi and Puta gives three rolls at
                    // 0.25 each, so the chance that at least one sets 5 is 1 − 0.75 × 0.75 × 0.75
                    // ≈ 0.58.
                    Debug.Log("Odds of bodyPatternType" + baby_bodyPatternType.ToString() + " were: " + odds_of_Body_Rahr.ToString() + "    Success!");
                }
                else
                {
                    if (odds_of_Body_Rahr > 0.0f)
                    {
                        Debug.Log("Odds of bodyPatternType" + baby_bodyPatternType.ToString() + " were: " + odds_of_Body_Rahr.ToString() + "    Fail!");
                    }
                }



                // ---------------
                // Yumi
                // ---------------
                if (Random.Range(0.0f, 1.00f) <= odds_of_Body_Yumi)
                {
                    // Random
                    baby_bodyPatternType = 5;
                    // A Yumi pass also sets 5, the same value as its neighbours.
                    Debug.Log("Odds of bodyPatternType" + baby_bodyPatternType.ToString() + " were: " + odds_of_Body_Yumi.ToString() + "    Success!");
                }
                else
                {
                    if (odds_of_Body_Yumi > 0.0f)
                    {
                        Debug.Log("Odds of bodyPatternType" + baby_bodyPatternType.ToString() + " were: " + odds_of_Body_Yumi.ToString() + "    Fail!");
                    }
                }



                // ---------------
                // Puta
                // ---------------
                if (Random.Range(0.0f, 1.00f) <= odds_of_Body_Puta)
                {
                    // Random
                    baby_bodyPatternType = 5;
                    // Puta, like the rest of this group, only ever sets 5.
                    Debug.Log("Odds of bodyPatternType" + baby_bodyPatternType.ToString() + " were: " + odds_of_Body_Puta.ToString() + "    Success!");
                }
                else
                {
                    if (odds_of_Body_Puta > 0.0f)
                    {
                        Debug.Log("Odds of bodyPatternType" + baby_bodyPatternType.ToString() + " were: " + odds_of_Body_Puta.ToString() + "    Fail!");
                    }
                }



                // ---------------
                // Tula
                // ---------------
                if (Random.Range(0.0f, 1.00f) <= odds_of_Body_Tula)
                {
                    // Random
                    baby_bodyPatternType = 5;
                    // Tula sets 5 on success.
                    Debug.Log("Odds of bodyPatternType" + baby_bodyPatternType.ToString() + " were: " + odds_of_Body_Tula.ToString() + "    Success!");
                }
                else
                {
                    if (odds_of_Body_Tula > 0.0f)
                    {
                        Debug.Log("Odds of bodyPatternType" + baby_bodyPatternType.ToString() + " were: " + odds_of_Body_Tula.ToString() + "    Fail!");
                    }
                }



                // ---------------
                // Pira
                // ---------------
                if (Random.Range(0.0f, 1.00f) <= odds_of_Body_Pira)
                {
                    // Random
                    baby_bodyPatternType = 5;
                    // Pira sets 5 on success.
                    Debug.Log("Odds of bodyPatternType" + baby_bodyPatternType.ToString() + " were: " + odds_of_Body_Pira.ToString() + "    Success!");
                }
                else
                {
                    if (odds_of_Body_Pira > 0.0f)
                    {
                        Debug.Log("Odds of bodyPatternType" + baby_bodyPatternType.ToString() + " were: " + odds_of_Body_Pira.ToString() + "    Fail!");
                    }
                }



                // ---------------
                // Mipta
                // ---------------
                if (Random.Range(0.0f, 1.00f) <= odds_of_Body_Mipta)
                {
                    // Random
                    baby_bodyPatternType = 5;
                    // Mipta sets 5 on success.
                    Debug.Log("Odds of bodyPatternType" + baby_bodyPatternType.ToString() + " were: " + odds_of_Body_Mipta.ToString() + "    Success!");
                }
                else
                {
                    if (odds_of_Body_Mipta > 0.0f)
                    {
                        Debug.Log("Odds of bodyPatternType" + baby_bodyPatternType.ToString() + " were: " + odds_of_Body_Mipta.ToString() + "    Fail!");
                    }
                }



                // ---------------
                // Gubu
                // ---------------
                if (Random.Range(0.0f, 1.00f) <= odds_of_Body_Gubu)
                {
                    // Random
                    baby_bodyPatternType = 5;
                    // Gubu sets 5 on success.
                    Debug.Log("Odds of bodyPatternType" + baby_bodyPatternType.ToString() + " were: " + odds_of_Body_Gubu.ToString() + "    Success!");
                }
                else
                {
                    if (odds_of_Body_Gubu > 0.0f)
                    {
                        Debug.Log("Odds of bodyPatternType" + baby_bodyPatternType.ToString() + " were: " + odds_of_Body_Gubu.ToString() + "    Fail!");
                    }
                }



                // ---------------
                // Dudu
                // ---------------
                if (Random.Range(0.0f, 1.00f) <= odds_of_Body_Dudu)
                {
                    // Random
                    baby_bodyPatternType = 5;
                    // Dudu's body roll sets 5, separate from its head roll above, which drew a
                    // random head type.
                    Debug.Log("Odds of bodyPatternType" + baby_bodyPatternType.ToString() + " were: " + odds_of_Body_Dudu.ToString() + "    Success!");
                }
                else
                {
                    if (odds_of_Body_Dudu > 0.0f)
                    {
                        Debug.Log("Odds of bodyPatternType" + baby_bodyPatternType.ToString() + " were: " + odds_of_Body_Dudu.ToString() + "    Fail!");
                    }
                }



                // ---------------
                // Pae
                // ---------------
                if (Random.Range(0.0f, 1.00f) <= odds_of_Body_Pae)
                {
                    // Random
                    baby_bodyPatternType = 5;
                    // Pae's body roll sets 5.
                    Debug.Log("Odds of bodyPatternType" + baby_bodyPatternType.ToString() + " were: " + odds_of_Body_Pae.ToString() + "    Success!");
                }
                else
                {
                    if (odds_of_Body_Pae > 0.0f)
                    {
                        Debug.Log("Odds of bodyPatternType" + baby_bodyPatternType.ToString() + " were: " + odds_of_Body_Pae.ToString() + "    Fail!");
                    }
                }



                // ---------------
                // Jub
                // ---------------
                if (Random.Range(0.0f, 1.00f) <= odds_of_Body_Jub)
                {
                    // Random
                    baby_bodyPatternType = 5;
                    // Jub is the last body roll; its pass sets 5 as well, so the final body
                    // pattern is 5 if any of the eleven nuts from Lusi to Jub passed.
                    Debug.Log("Odds of bodyPatternType" + baby_bodyPatternType.ToString() + " were: " + odds_of_Body_Jub.ToString() + "    Success!");
                }
                else
                {
                    if (odds_of_Body_Jub > 0.0f)
                    {
                        Debug.Log("Odds of bodyPatternType" + baby_bodyPatternType.ToString() + " were: " + odds_of_Body_Jub.ToString() + "    Fail!");
                    }
                }



                // ---------------
                // BODY COLOR
                // ---------------
                float odds_of_Eho_Body = 0.0f;
                // Eho is the only nut that changes body color; each parent using it adds 0.25 to
                // the chance, as with the other nuts.
                if (nutUsed.Contains("Eho"))
                {
                    odds_of_Eho_Body += 0.25f;
                }
                if (reference_creatureStats.nutUsed.Contains("Eho"))
                {
                    odds_of_Eho_Body += 0.25f;
                }

                if (Random.Range(0.0f, 1.00f) <= odds_of_Eho_Body)
                {
                    // A pass discards the inherited color and draws each channel uniformly from 0
                    // to 1, so the result is unrelated to either parent.
                    baby_geneticBodyColorR = Random.Range(0.0f, 1.0f);
                    baby_geneticBodyColorG = Random.Range(0.0f, 1.0f);
                    baby_geneticBodyColorB = Random.Range(0.0f, 1.0f);
                    Debug.Log("Eho Nut Totally Randomized Body Colors!       Success!");
                }
                else
                {
                    if (odds_of_Eho_Body > 0.0f)
                    {
                        Debug.Log("Eho Nut Fail!");
                    }
                }

                //Allow Slight Mutations
                if (Random.Range(0, 100) < 10)
                {
                    // Large mutation: each channel independently has a 10% chance, draws 0 to 9
                    // out of 0..99, of shifting by a float from −0.15 to +0.15.
                    baby_geneticBodyColorR = baby_geneticBodyColorR + Random.Range(-0.15f, 0.15f);
                }
                if (Random.Range(0, 100) < 10)
                {
                    baby_geneticBodyColorG = baby_geneticBodyColorG + Random.Range(-0.15f, 0.15f);
                }
                if (Random.Range(0, 100) < 10)
                {
                    baby_geneticBodyColorB = baby_geneticBodyColorB + Random.Range(-0.15f, 0.15f);
                }

                if (Random.Range(0, 100) < 25)
                {
                    // Small mutation after the large one: 25% per channel, shift up to ±0.03. A
                    // channel can receive both mutations, moving at most 0.18 in total.
                    baby_geneticBodyColorR = baby_geneticBodyColorR + Random.Range(-0.03f, 0.03f);
                }
                if (Random.Range(0, 100) < 25)
                {
                    baby_geneticBodyColorG = baby_geneticBodyColorG + Random.Range(-0.03f, 0.03f);
                }
                if (Random.Range(0, 100) < 25)
                {
                    baby_geneticBodyColorB = baby_geneticBodyColorB + Random.Range(-0.03f, 0.03f);
                }

                //Clamp Values
                if (baby_geneticBodyColorR < 0.0f)
                    baby_geneticBodyColorR = 0.0f;
                // Clamping runs after both mutation passes so every channel ends inside 0..1.
                // Example: 0.95 + 0.12 = 1.07 is stored as 1.0, and 0.02 − 0.10 is stored as 0.
                if (baby_geneticBodyColorG < 0.0f)
                    baby_geneticBodyColorG = 0.0f;
                if (baby_geneticBodyColorB < 0.0f)
                    baby_geneticBodyColorB = 0.0f;

                if (baby_geneticBodyColorR > 1.0f)
                    baby_geneticBodyColorR = 1.0f;
                if (baby_geneticBodyColorG > 1.0f)
                    baby_geneticBodyColorG = 1.0f;
                if (baby_geneticBodyColorB > 1.0f)
                    baby_geneticBodyColorB = 1.0f;



                //Heat Reset
                inHeat = false;
                // Heat state is cleared on both creatures, whichever gender ran the block above,
                // so neither partner stays in heat after this attempt.
                inHeatCounter = 0;
                // The partner's heat flag and counter are reached through matingTarget, which must
                // still be set here; it is only cleared at the end of the branch.
                matingTarget.GetComponent<CreatureStats>().inHeat = false;
                matingTarget.transform.GetComponent<CreatureStats>().inHeatCounter = 0;

                //Status - Love Reset
                status_seekinglove = false;
                // The visuals refresh comes after status_seekinglove is cleared on this creature,
                // so it runs with the flag already false. The partner's flag is cleared on the
                // next line.
                AddRemoveAllStatusEffectsVisuals();
                matingTarget.GetComponent<CreatureStats>().status_seekinglove = false;

                //For Mother
                matingTarget.GetComponentInChildren<creatureAnimation>().aiStateCounter = 0;
                // On each creature aiStateCounter is zeroed before ChangeAIState, so both enter
                // JustMated with a fresh counter. The partner's creatureAnimation is looked up on
                // its object or children.
                matingTarget.GetComponentInChildren<creatureAnimation>().ChangeAIState(creatureAnimation.aiStates.JustMated);
                creatureAnimationRef.aiStateCounter = 0;
                creatureAnimationRef.ChangeAIState(creatureAnimation.aiStates.JustMated);

                //Mate Reset
                matingTarget.transform.GetComponent<CreatureStats>().matingTarget = null;
                // The partner's link must be cleared first because it is reached through
                // matingTarget; nulling this field earlier would make that line throw. Once it is
                // null, the chicken and horse checks below stay safe, since their && tests this
                // creature's own type first and a Cow fails it.
                matingTarget = null;
            }


            //Chickens
            if (CreatureType.Equals(CreatureTypes.Chicken) && matingTarget.GetComponent<CreatureStats>().CreatureType.Equals(CreatureTypes.Rooster))
            {
                // Female-only block for chickens: popup, reaction effects and happiness. Unlike
                // the cow and horse branches it sets no pregnancy flag, and the egg below is
                // spawned for any chicken paired with a rooster.
                if (gender == "Female")
                {
                    if ((happiness + reference_creatureStats.happiness) / 2 < 95)
                    {
                        if (Random.Range(0, ((int)(happiness + reference_creatureStats.happiness) / 2)) >= 85)
                        {
                            if ((Random.Range(0, 100 + 1)) <= 85)
                            {
                            }
                        }
                        else if (Random.Range(0, ((int)(happiness + reference_creatureStats.happiness) / 2)) >= 75)
                        {
                            if ((Random.Range(0, 100 + 1)) <= 75)
                            {
                            }
                        }
                        else if (Random.Range(0, ((int)(happiness + reference_creatureStats.happiness) / 2)) >= 65)
                        {
                            if ((Random.Range(0, 100 + 1)) <= 65)
                            {
                            }
                        }
                        else if (Random.Range(0, ((int)(happiness + reference_creatureStats.happiness) / 2)) >= 55)
                        {
                            if ((Random.Range(0, 100 + 1)) <= 55)
                            {
                            }
                        }
                        else if (Random.Range(0, ((int)(happiness + reference_creatureStats.happiness) / 2)) >= 45)
                        {
                            if ((Random.Range(0, 100 + 1)) <= 45)
                            {
                            }
                        }
                        else if (Random.Range(0, ((int)(happiness + reference_creatureStats.happiness) / 2)) >= 35)
                        {
                            if ((Random.Range(0, 100 + 1)) <= 35)
                            {
                            }
                        }
                        else if (Random.Range(0, ((int)(happiness + reference_creatureStats.happiness) / 2)) >= 25)
                        {
                            if ((Random.Range(0, 100 + 1)) <= 25)
                            {
                            }
                        }
                        else if (Random.Range(0, ((int)(happiness + reference_creatureStats.happiness) / 2)) >= 15)
                        {
                            if ((Random.Range(0, 100 + 1)) <= 15)
                            {
                            }
                        }
                    }

                    // Same popup mechanism as the cow path, with the egg-laying phrases translated
                    // separately around creatureName.
                    inv.addPopUpToList3(this.gameObject, "BoughtChicken", 1, true, inv.TRRef.T("Hooray!", true)
                            + " " + creatureName + " " + inv.TRRef.T("has successfully laid a fertile egg.", true), true, 400);

                    // Twenty passes, 0.2 seconds apart with up to 0.1 s of jitter, give each bird
                    // twenty Mating effects, the last starting between 3.8 and 3.9 s after the
                    // call.
                    for (int i = 0; i < 20; i++)
                    {
                        StartCoroutine(inv.Delay_AddReactionEffect((float)i * 0.2f + Random.Range(0.0f, 0.1f),
                        transform.gameObject, Inventory.ReactionEffectTypes.Mating));
                        // The rooster's effects are also started as coroutines on this hen's
                        // component, so they stop if the hen's GameObject is deactivated.
                        StartCoroutine(inv.Delay_AddReactionEffect((float)i * 0.2f + Random.Range(0.0f, 0.1f),
                        matingTarget.transform.gameObject, Inventory.ReactionEffectTypes.Mating));
                    }


                    // Both birds receive ChangeHappiness(10, -1), partner first, exactly as in the
                    // other branches.
                    reference_creatureStats.ChangeHappiness(10, -1);
                    ChangeHappiness(10, -1);
                }



                //Create the Eggie! :)

                //Generate the Egg Genetics
                string gender_temp = "Female";

                // feetShape_KiKi, feetShape_Lusi and feetShape_Rahr carry the chick's body color
                // R, G and B and end up in the egg's chickenBodyColor fields. Their 1.0 starting
                // value is always replaced by the coin flip below.
                float feetShape_KiKi = 1.0f;
                float feetShape_Lusi = 1.0f;
                float feetShape_Rahr = 1.0f;

                // body_KiKi holds the single type number that is later written to the egg's beak,
                // head, body and feet types alike.
                int body_KiKi = 0;



                // FEMALE OR MALE

                //Gender
                if (Random.Range(0, 2) == 0) //0 = Mother
                {
                    // Coin flip for the chick's gender; on this path the value is stored on the
                    // egg item further down.
                    gender_temp = "Female";
                }
                else //1 == Father
                {
                    gender_temp = "Male";
                }



                //Body Color
                if (Random.Range(0, 2) == 0) //0 = Mother
                {
                    // Base body color comes from one parent's chickenBodyColor channels, all three
                    // together.
                    feetShape_KiKi = this.chickenBodyColorR;
                    feetShape_Lusi = this.chickenBodyColorG;
                    feetShape_Rahr = this.chickenBodyColorB;
                }
                else //1 == Father
                {
                    feetShape_KiKi = reference_creatureStats.chickenBodyColorR;
                    feetShape_Lusi = reference_creatureStats.chickenBodyColorG;
                    feetShape_Rahr = reference_creatureStats.chickenBodyColorB;
                }

                //Body Color - Mixed Between Mother-And-Father
                if (Random.Range(0, 2) == 0)
                {
                    // Half of the time each channel is redrawn as a float between the two parents'
                    // values, independently per channel. Example: parent red 0.3 and 0.9 gives any
                    // red from 0.3 to 0.9.
                    feetShape_KiKi = Random.Range(this.chickenBodyColorR, reference_creatureStats.chickenBodyColorR);
                    feetShape_Lusi = Random.Range(this.chickenBodyColorG, reference_creatureStats.chickenBodyColorG);
                    feetShape_Rahr = Random.Range(this.chickenBodyColorB, reference_creatureStats.chickenBodyColorB);
                }



                //Body Shape
                if (Random.Range(0, 2) == 0) //0 = Mother
                {
                    // The base type for the chick is the chosen parent's chickenHeadType; the nut
                    // rolls below may replace it.
                    body_KiKi = this.chickenHeadType;
                }
                else //1 == Father
                {
                    body_KiKi = reference_creatureStats.chickenHeadType;
                }

                Random.Range(0, 2);



                // Accumulators for the chicken type chain, tallied with the same 0.25 per parent
                // rule as in the cow branch.
                float odds_of_KiKi;
                float odds_of_Lusi;
                float odds_of_Rahr;
                float odds_of_Yumi;
                float odds_of_Puta;
                float odds_of_Tula;
                float odds_of_Pira;
                float odds_of_Mipta;
                float odds_of_Gubu;


                // ---------------
                //   Chicken Type
                // ---------------
                odds_of_KiKi = 0.0f;
                // Every accumulator starts at zero, so a parent pair without nuts keeps the
                // inherited type unchanged.
                odds_of_Lusi = 0.0f;
                odds_of_Rahr = 0.0f;
                odds_of_Yumi = 0.0f;
                odds_of_Puta = 0.0f;
                odds_of_Tula = 0.0f;
                odds_of_Pira = 0.0f;
                odds_of_Mipta = 0.0f;
                odds_of_Gubu = 0.0f;

                // Dudu is declared with the range nuts, but in this chain its success forces the
                // fixed type 10 instead of drawing from a range.
                float odds_of_Dudu = 0.0f;
                float odds_of_Pae = 0.0f;
                float odds_of_Jub = 0.0f;
                float odds_of_Lala = 0.0f;

                // KiKi
                if (nutUsed.Contains("Kiki"))
                {
                    odds_of_KiKi += 0.25f;
                }
                if (reference_creatureStats.nutUsed.Contains("Kiki"))
                {
                    odds_of_KiKi += 0.25f;
                }

                // A pass sets type 1 for the chick. As in the cow head chain, each later success
                // overwrites the earlier one, so the fixed order Kiki, Lusi, …, Lala decides what
                // survives when several nuts pass.
                if (Random.Range(0.0f, 1.00f) <= odds_of_KiKi)
                {
                    // 1 = KiKi
                    body_KiKi = 1;
                    Debug.Log("Odds of chickType" + body_KiKi.ToString() + " were: " + odds_of_KiKi.ToString() + "    Success!");
                }
                else
                {
                    if (odds_of_KiKi > 0.0f)
                    {
                        Debug.Log("Odds of chickType" + body_KiKi.ToString() + " were: " + odds_of_KiKi.ToString() + "    Fail!");
                    }
                }

                // Lusi
                if (nutUsed.Contains("Lusi"))
                {
                    odds_of_Lusi += 0.25f;
                }
                if (reference_creatureStats.nutUsed.Contains("Lusi"))
                {
                    odds_of_Lusi += 0.25f;
                }

                // Lusi success sets 2.
                if (Random.Range(0.0f, 1.00f) <= odds_of_Lusi)
                {
                    // 2 = Lusi
                    body_KiKi = 2;
                    Debug.Log("Odds of chickType" + body_KiKi.ToString() + " were: " + odds_of_Lusi.ToString() + "    Success!");
                }
                else
                {
                    if (odds_of_Lusi > 0.0f)
                    {
                        Debug.Log("Odds of chickType" + body_KiKi.ToString() + " were: " + odds_of_Lusi.ToString() + "    Fail!");
                    }
                }

                // Rahr
                if (nutUsed.Contains("Rahr"))
                {
                    odds_of_Rahr += 0.25f;
                }
                if (reference_creatureStats.nutUsed.Contains("Rahr"))
                {
                    odds_of_Rahr += 0.25f;
                }

                // Rahr success sets 3.
                if (Random.Range(0.0f, 1.00f) <= odds_of_Rahr)
                {
                    // 3 = Rahr
                    body_KiKi = 3;
                    Debug.Log("Odds of chickType" + body_KiKi.ToString() + " were: " + odds_of_Rahr.ToString() + "    Success!");
                }
                else
                {
                    if (odds_of_Rahr > 0.0f)
                    {
                        Debug.Log("Odds of chickType" + body_KiKi.ToString() + " were: " + odds_of_Rahr.ToString() + "    Fail!");
                    }
                }

                // Yumi
                if (nutUsed.Contains("Yumi"))
                {
                    odds_of_Yumi += 0.25f;
                }
                if (reference_creatureStats.nutUsed.Contains("Yumi"))
                {
                    odds_of_Yumi += 0.25f;
                }

                // Yumi success sets 4.
                if (Random.Range(0.0f, 1.00f) <= odds_of_Yumi)
                {
                    // 4 = Yumi
                    body_KiKi = 4;
                    Debug.Log("Odds of chickType" + body_KiKi.ToString() + " were: " + odds_of_Yumi.ToString() + "    Success!");
                }
                else
                {
                    if (odds_of_Yumi > 0.0f)
                    {
                        Debug.Log("Odds of chickType" + body_KiKi.ToString() + " were: " + odds_of_Yumi.ToString() + "    Fail!");
                    }
                }

                // Puta
                if (nutUsed.Contains("Puta"))
                {
                    odds_of_Puta += 0.25f;
                }
                if (reference_creatureStats.nutUsed.Contains("Puta"))
                {
                    odds_of_Puta += 0.25f;
                }

                // Puta success sets 5.
                if (Random.Range(0.0f, 1.00f) <= odds_of_Puta)
                {
                    // 5 = Puta
                    body_KiKi = 5;
                    Debug.Log("Odds of chickType" + body_KiKi.ToString() + " were: " + odds_of_Puta.ToString() + "    Success!");
                }
                else
                {
                    if (odds_of_Puta > 0.0f)
                    {
                        Debug.Log("Odds of chickType" + body_KiKi.ToString() + " were: " + odds_of_Puta.ToString() + "    Fail!");
                    }
                }

                // Tula
                if (nutUsed.Contains("Tula"))
                {
                    odds_of_Tula += 0.25f;
                }
                if (reference_creatureStats.nutUsed.Contains("Tula"))
                {
                    odds_of_Tula += 0.25f;
                }

                // Tula success sets 6.
                if (Random.Range(0.0f, 1.00f) <= odds_of_Tula)
                {
                    // 6 = Tula
                    body_KiKi = 6;
                    Debug.Log("Odds of chickType" + body_KiKi.ToString() + " were: " + odds_of_Tula.ToString() + "    Success!");
                }
                else
                {
                    if (odds_of_Tula > 0.0f)
                    {
                        Debug.Log("Odds of chickType" + body_KiKi.ToString() + " were: " + odds_of_Tula.ToString() + "    Fail!");
                    }
                }

                // Pira
                if (nutUsed.Contains("Pira"))
                {
                    odds_of_Pira += 0.25f;
                }
                if (reference_creatureStats.nutUsed.Contains("Pira"))
                {
                    odds_of_Pira += 0.25f;
                }

                // Pira success sets 7.
                if (Random.Range(0.0f, 1.00f) <= odds_of_Pira)
                {
                    // 7 = Pira
                    body_KiKi = 7;
                    Debug.Log("Odds of chickType" + body_KiKi.ToString() + " were: " + odds_of_Pira.ToString() + "    Success!");
                }
                else
                {
                    if (odds_of_Pira > 0.0f)
                    {
                        Debug.Log("Odds of chickType" + body_KiKi.ToString() + " were: " + odds_of_Pira.ToString() + "    Fail!");
                    }
                }

                // Mipta
                if (nutUsed.Contains("Mipta"))
                {
                    odds_of_Mipta += 0.25f;
                }
                if (reference_creatureStats.nutUsed.Contains("Mipta"))
                {
                    odds_of_Mipta += 0.25f;
                }

                // Mipta success sets 8.
                if (Random.Range(0.0f, 1.00f) <= odds_of_Mipta)
                {
                    // 8 = Mipta
                    body_KiKi = 8;
                    Debug.Log("Odds of chickType" + body_KiKi.ToString() + " were: " + odds_of_Mipta.ToString() + "    Success!");
                }
                else
                {
                    if (odds_of_Mipta > 0.0f)
                    {
                        Debug.Log("Odds of chickType" + body_KiKi.ToString() + " were: " + odds_of_Mipta.ToString() + "    Fail!");
                    }
                }

                // Gubu
                if (nutUsed.Contains("Gubu"))
                {
                    odds_of_Gubu += 0.25f;
                }
                if (reference_creatureStats.nutUsed.Contains("Gubu"))
                {
                    odds_of_Gubu += 0.25f;
                }

                // Gubu success sets 9.
                if (Random.Range(0.0f, 1.00f) <= odds_of_Gubu)
                {
                    // 9 = Gubu
                    body_KiKi = 9;
                    Debug.Log("Odds of chickType" + body_KiKi.ToString() + " were: " + odds_of_Gubu.ToString() + "    Success!");
                }
                else
                {
                    if (odds_of_Gubu > 0.0f)
                    {
                        Debug.Log("Odds of chickType" + body_KiKi.ToString() + " were: " + odds_of_Gubu.ToString() + "    Fail!");
                    }
                }

                // Dudu
                if (nutUsed.Contains("Dudu"))
                {
                    odds_of_Dudu += 0.25f;
                }
                if (reference_creatureStats.nutUsed.Contains("Dudu"))
                {
                    odds_of_Dudu += 0.25f;
                }

                // Dudu success sets 10, the highest fixed chicken type.
                if (Random.Range(0.0f, 1.00f) <= odds_of_Dudu)
                {
                    // 10 = Dudu
                    body_KiKi = 10;
                    Debug.Log("Odds of chickType" + body_KiKi.ToString() + " were: " + odds_of_Dudu.ToString() + "    Success!");
                }
                else
                {
                    if (odds_of_Dudu > 0.0f)
                    {
                        Debug.Log("Odds of chickType" + body_KiKi.ToString() + " were: " + odds_of_Dudu.ToString() + "    Fail!");
                    }
                }

                // Pae - Honesty. Random
                if (nutUsed.Contains("Pae"))
                {
                    odds_of_Pae += 0.25f;
                }
                if (reference_creatureStats.nutUsed.Contains("Pae"))
                {
                    odds_of_Pae += 0.25f;
                }

                if (Random.Range(0.0f, 1.00f) <= odds_of_Pae)
                {
                    // Pae success draws 0 through 5, since the integer upper bound 6 is excluded.
                    body_KiKi = Random.Range(0, 6);
                    Debug.Log("Odds of chickType" + body_KiKi.ToString() + " were: " + odds_of_Pae.ToString() + "    Success!");
                }
                else
                {
                    if (odds_of_Pae > 0.0f)
                    {
                        Debug.Log("Odds of chickType" + body_KiKi.ToString() + " were: " + odds_of_Pae.ToString() + "    Fail!");
                    }
                }

                //Jub - Generosity. Random
                if (nutUsed.Contains("Jub"))
                {
                    odds_of_Jub += 0.25f;
                }
                if (reference_creatureStats.nutUsed.Contains("Jub"))
                {
                    odds_of_Jub += 0.25f;
                }

                if (Random.Range(0.0f, 1.00f) <= odds_of_Jub)
                {
                    // Jub success draws 5 through 10.
                    body_KiKi = Random.Range(5, 11);
                    Debug.Log("Odds of chickType" + body_KiKi.ToString() + " were: " + odds_of_Jub.ToString() + "    Success!");
                }
                else
                {
                    if (odds_of_Jub > 0.0f)
                    {
                        Debug.Log("Odds of chickType" + body_KiKi.ToString() + " were: " + odds_of_Jub.ToString() + "    Fail!");
                    }
                }

                //Lala - Majesty. Random
                if (nutUsed.Contains("Lala"))
                {
                    odds_of_Lala += 0.25f;
                }
                if (reference_creatureStats.nutUsed.Contains("Lala"))
                {
                    odds_of_Lala += 0.25f;
                }

                if (Random.Range(0.0f, 1.00f) <= odds_of_Lala)
                {
                    // Lala, rolled last, draws 0 through 10, every value this chain can otherwise
                    // produce, and overrides all earlier nut results.
                    body_KiKi = Random.Range(0, 11);
                    Debug.Log("Odds of chickType" + body_KiKi.ToString() + " were: " + odds_of_Lala.ToString() + "    Success!");
                }
                else
                {
                    if (odds_of_Lala > 0.0f)
                    {
                        Debug.Log("Odds of chickType" + body_KiKi.ToString() + " were: " + odds_of_Lala.ToString() + "    Fail!");
                    }
                }



                // ---------------
                // BODY COLOR
                // ---------------
                float odds_of_Eho_Body = 0.0f;
                // Eho roll as in the cow path, 0.25 per parent, acting on the
                // baby_geneticBodyColor fields.
                if (nutUsed.Contains("Eho"))
                {
                    odds_of_Eho_Body += 0.25f;
                }
                if (reference_creatureStats.nutUsed.Contains("Eho"))
                {
                    odds_of_Eho_Body += 0.25f;
                }

                if (Random.Range(0.0f, 1.00f) <= odds_of_Eho_Body)
                {
                    // A pass draws each of the three channels uniformly from 0 to 1.
                    baby_geneticBodyColorR = Random.Range(0.0f, 1.0f);
                    baby_geneticBodyColorG = Random.Range(0.0f, 1.0f);
                    baby_geneticBodyColorB = Random.Range(0.0f, 1.0f);
                    Debug.Log("Eho Nut Random Color     Success!");
                }
                else
                {
                    if (odds_of_Eho_Body > 0.0f)
                    {
                        Debug.Log("Eho Nut    Fail!");
                    }
                }

                //Allow Slight Mutations
                if (Random.Range(0, 100) < 10)
                {
                    // Same two-stage mutation as the cow path: 10% per channel for up to ±0.15,
                    // then 25% for up to ±0.03.
                    baby_geneticBodyColorR = baby_geneticBodyColorR + Random.Range(-0.15f, 0.15f);
                }
                if (Random.Range(0, 100) < 10)
                {
                    baby_geneticBodyColorG = baby_geneticBodyColorG + Random.Range(-0.15f, 0.15f);
                }
                if (Random.Range(0, 100) < 10)
                {
                    baby_geneticBodyColorB = baby_geneticBodyColorB + Random.Range(-0.15f, 0.15f);
                }

                if (Random.Range(0, 100) < 25)
                {
                    baby_geneticBodyColorR = baby_geneticBodyColorR + Random.Range(-0.03f, 0.03f);
                }
                if (Random.Range(0, 100) < 25)
                {
                    baby_geneticBodyColorG = baby_geneticBodyColorG + Random.Range(-0.03f, 0.03f);
                }
                if (Random.Range(0, 100) < 25)
                {
                    baby_geneticBodyColorB = baby_geneticBodyColorB + Random.Range(-0.03f, 0.03f);
                }

                //Clamp Values
                if (baby_geneticBodyColorR < 0.0f)
                    baby_geneticBodyColorR = 0.0f;
                // Clamping keeps each channel within 0..1 after both mutation stages.
                if (baby_geneticBodyColorG < 0.0f)
                    baby_geneticBodyColorG = 0.0f;
                if (baby_geneticBodyColorB < 0.0f)
                    baby_geneticBodyColorB = 0.0f;

                if (baby_geneticBodyColorR > 1.0f)
                    baby_geneticBodyColorR = 1.0f;
                if (baby_geneticBodyColorG > 1.0f)
                    baby_geneticBodyColorG = 1.0f;
                if (baby_geneticBodyColorB > 1.0f)
                    baby_geneticBodyColorB = 1.0f;



                // The item name is used three ways below: as itemName, as the key passed to
                // setExtraItemInfo, and as the GameObject name.
                string item_temp = "Fertilized Egg";
                // Base spawn location 2 units above the hen's position.
                Vector3 location_temp = transform.position + new Vector3(0, 2.0f, 0);
                // dropAmount_temp is 1, so the scatter block below always runs.
                int dropAmount_temp = 1;
                // Radius floor for the scatter offset; the actual distance is drawn from 0.25 to
                // 0.45.
                float randomCircleSize_temp = 0.25f;
                bool isSuction_temp = false;

                // A stack of one egg, with all durability and fuel values zero.
                int stack_temp = 1;
                int dura_temp = 0;
                int duraMax_temp = 0;
                int dura2_temp = 0;
                int dura2Max_temp = 0;
                int feul_temp = 0;

                // Zero offset unless the scatter block below replaces it.
                Vector3 spawnOffset_temp = new Vector3(0.0f, 0.0f, 0.0f);

                //Offset the drops to appear next to each other.
                if (dropAmount_temp != 0)
                {
                    // A random point inside the unit circle is normalized to a unit direction,
                    // then scaled to 0.25..0.45 for a horizontal scatter. Example: direction (0.6,
                    // 0.8) scaled by 0.3 gives an offset of 0.18 on X and 0.24 on Z.
                    Vector2 RandomPointInCircle_temp = Random.insideUnitCircle;
                    RandomPointInCircle_temp.Normalize();

                    RandomPointInCircle_temp *= Random.Range(randomCircleSize_temp, randomCircleSize_temp + 0.2f);
                    // The 2D direction maps onto X and Z, and Y is set to 50 so the ray below
                    // starts well above the spawn spot.
                    spawnOffset_temp = new Vector3(RandomPointInCircle_temp.x, 50.0f, RandomPointInCircle_temp.y);
                }

                // to_temp is the ray origin; testToGround_temp starts at the same point and gets
                // its height replaced by the ground height on a hit.
                Vector3 to_temp = location_temp + spawnOffset_temp;
                Vector3 testToGround_temp = location_temp + spawnOffset_temp;
                bool touchedGround_temp = false;

                RaycastHit groundHit6_temp;
                // Downward ray of length 100 against inv.terrainMask. Starting about 52 units
                // above the hen, it reaches about 48 below her. The mask is cast to int because
                // Physics.Raycast takes the layer mask as an int.
                if (Physics.Raycast(new Ray(to_temp, Vector3.down), out groundHit6_temp, 100, (int)inv.terrainMask))
                {
                    testToGround_temp.y = groundHit6_temp.point.y;
                    touchedGround_temp = true;
                }

                // jitterTimeRef_temp serves only as a 0.42 upward lift applied to every spawn
                // point below.
                float jitterTimeRef_temp = 0.42f;
                Vector3 startSpot_temp;

                if (touchedGround_temp == true)
                {
                    // If the ground under the scatter point is at least 0.5 above the player, the
                    // egg spawns at the player instead, moved 0.1 back on Z. Example: player y 10,
                    // hit y 10.6 spawns at the player; hit y 10.3 spawns at the hit point.
                    if (groundHit6_temp.point.y >= playerReference.transform.position.y + 0.5f)
                    {
                        //Spawn at Player
                        startSpot_temp = playerReference.transform.position;
                        startSpot_temp.y += jitterTimeRef_temp;
                        startSpot_temp.z += -0.1f;
                    }
                    else
                    {
                        //Spawn at raycast point
                        startSpot_temp = groundHit6_temp.point;
                        // Usual case: the egg appears 0.42 above the ground point the ray found.
                        startSpot_temp.y += jitterTimeRef_temp;
                    }
                }
                else
                {
                    //Spawn in Front of Player
                    startSpot_temp = playerReference.transform.position;
                    // When the ray hits nothing within 100 units, the player's position, raised
                    // 0.42 and moved 0.1 back on Z, is the fallback.
                    startSpot_temp.y += jitterTimeRef_temp;
                    startSpot_temp.z += -0.1f;
                }

                if (isSuction_temp == true)
                {
                    startSpot_temp = location_temp;
                }


                //Spawn the item
                GameObject newItem6_temp = Instantiate(Spawn.Load("Items/Default Item") as GameObject, startSpot_temp, Quaternion.identity);
                // Every assignment below goes through the ItemData component of the spawned
                // prefab, so that component must be present on it.
                ItemData newItem3Info6_temp = newItem6_temp.GetComponent<ItemData>();


                //Setup item from Resources
                newItem3Info6_temp.itemName = item_temp;
                // setExtraItemInfo and setSprite run only after itemName has been assigned, and
                // the item is then parented under inv.referenceToSceneData and renamed.
                newItem3Info6_temp.setExtraItemInfo(item_temp);
                newItem3Info6_temp.setSprite();
                newItem6_temp.transform.parent = inv.referenceToSceneData.transform;
                newItem6_temp.name = item_temp;

                //Some Data Setup
                newItem3Info6_temp.stackAmt = stack_temp;
                newItem3Info6_temp.durabilityAmt = dura_temp;
                newItem3Info6_temp.durabilityAmtMax = duraMax_temp;
                // CalculateValue runs after the stack and first durability values are set, but
                // before the second durability and fuel are written.
                newItem3Info6_temp.CalculateValue();
                newItem3Info6_temp.durabilityAmt2 = dura2_temp;
                newItem3Info6_temp.durabilityAmtMax2 = dura2Max_temp;
                newItem3Info6_temp.fuelAmt = feul_temp;

                if (isSuction_temp == true)
                {
                    //Give the item its own suction script. Since this is a one time event. 
                    newItem6_temp.transform.GetComponent<suctionPickup>().suction = true;
                }

                //Gender Data
                newItem3Info6_temp.gender = gender_temp;

                //Chicken Data
                newItem3Info6_temp.chickenBeakColorR = 1.0f;
                // Beak, head and feet colors are fixed at white (1, 1, 1); only the body color
                // carries inherited values.
                newItem3Info6_temp.chickenBeakColorG = 1.0f;
                newItem3Info6_temp.chickenBeakColorB = 1.0f;
                newItem3Info6_temp.chickenHeadColorR = 1.0f;
                newItem3Info6_temp.chickenHeadColorG = 1.0f;
                newItem3Info6_temp.chickenHeadColorB = 1.0f;
                // The body color channels take the feetShape values built above from the parents'
                // chickenBodyColor.
                newItem3Info6_temp.chickenBodyColorR = feetShape_KiKi;
                newItem3Info6_temp.chickenBodyColorG = feetShape_Lusi;
                newItem3Info6_temp.chickenBodyColorB = feetShape_Rahr;

                newItem3Info6_temp.chickenFeetColorR = 1.0f;
                newItem3Info6_temp.chickenFeetColorG = 1.0f;
                newItem3Info6_temp.chickenFeetColorB = 1.0f;

                // The one type number from the nut chain is written to all four part types, so
                // every part of the chick shares the same type.
                newItem3Info6_temp.chickenBeakType = body_KiKi;
                newItem3Info6_temp.chickenHeadType = body_KiKi;
                newItem3Info6_temp.chickenBodyType = body_KiKi;
                newItem3Info6_temp.chickenFeetType = body_KiKi;


                //Heat Reset
                inHeat = false;
                // Reset sequence matching the cow path: heat on both birds, love status, JustMated
                // AI state, then the partner's link before this one's.
                inHeatCounter = 0;
                matingTarget.GetComponent<CreatureStats>().inHeat = false;
                matingTarget.transform.GetComponent<CreatureStats>().inHeatCounter = 0;

                //Status - Love Reset
                status_seekinglove = false;
                // Visuals refresh after this bird's status_seekinglove is already false.
                AddRemoveAllStatusEffectsVisuals();
                matingTarget.GetComponent<CreatureStats>().status_seekinglove = false;

                //For Mother
                matingTarget.GetComponentInChildren<creatureAnimation>().aiStateCounter = 0;
                // Both birds' aiStateCounter is zeroed before the switch to JustMated.
                matingTarget.GetComponentInChildren<creatureAnimation>().ChangeAIState(creatureAnimation.aiStates.JustMated);
                creatureAnimationRef.aiStateCounter = 0;
                creatureAnimationRef.ChangeAIState(creatureAnimation.aiStates.JustMated);

                //Mate Reset
                matingTarget.transform.GetComponent<CreatureStats>().matingTarget = null;
                // After this line matingTarget is null; the horse check below stays safe only
                // because a Chicken fails the first comparison of its &&.
                matingTarget = null;
            }

            //Horses
            if (CreatureType.Equals(CreatureTypes.Mare) && matingTarget.GetComponent<CreatureStats>().CreatureType.Equals(CreatureTypes.Stallion))
            {
                // Mare path: pregnancy, popup, reaction effects and happiness for a female; the
                // genetics and resets afterward run for any mare paired with a stallion.
                if (gender == "Female")
                {
                    if ((happiness + reference_creatureStats.happiness) / 2 < 95)
                    {
                        if (Random.Range(0, ((int)(happiness + reference_creatureStats.happiness) / 2)) >= 85)
                        {
                            if ((Random.Range(0, 100 + 1)) <= 85)
                            {
                            }
                        }
                        else if (Random.Range(0, ((int)(happiness + reference_creatureStats.happiness) / 2)) >= 75)
                        {
                            if ((Random.Range(0, 100 + 1)) <= 75)
                            {
                            }
                        }
                        else if (Random.Range(0, ((int)(happiness + reference_creatureStats.happiness) / 2)) >= 65)
                        {
                            if ((Random.Range(0, 100 + 1)) <= 65)
                            {
                            }
                        }
                        else if (Random.Range(0, ((int)(happiness + reference_creatureStats.happiness) / 2)) >= 55)
                        {
                            if ((Random.Range(0, 100 + 1)) <= 55)
                            {
                            }
                        }
                        else if (Random.Range(0, ((int)(happiness + reference_creatureStats.happiness) / 2)) >= 45)
                        {
                            if ((Random.Range(0, 100 + 1)) <= 45)
                            {
                            }
                        }
                        else if (Random.Range(0, ((int)(happiness + reference_creatureStats.happiness) / 2)) >= 35)
                        {
                            if ((Random.Range(0, 100 + 1)) <= 35)
                            {
                            }
                        }
                        else if (Random.Range(0, ((int)(happiness + reference_creatureStats.happiness) / 2)) >= 25)
                        {
                            if ((Random.Range(0, 100 + 1)) <= 25)
                            {
                            }
                        }
                        else if (Random.Range(0, ((int)(happiness + reference_creatureStats.happiness) / 2)) >= 15)
                        {
                            if ((Random.Range(0, 100 + 1)) <= 15)
                            {
                            }
                        }
                    }



                    //Mark the Mother-To-Be as Pregnant.
                    isPregnant = true;

                    //Reset the number of DaysPregnant
                    daysPregnant = 0;

                    //Give the mother-to-be the status of being Pregnant, so a baby icon shows above their head.
                    CauseStatusEffect("Pregnant");

                    // Same popup text and mechanism as the cow path.
                    inv.addPopUpToList3(this.gameObject, "BoughtChicken", 1, true, inv.TRRef.T("Exciting!", true)
                            + " " + creatureName + " " + inv.TRRef.T("eagerly awaits a little one. Cheers!", true), true, 400);

                    // Reaction schedule matches the other branches: forty coroutines on this
                    // creature, the last firing between 3.8 and 3.9 s.
                    for (int i = 0; i < 20; i++)
                    {
                        StartCoroutine(inv.Delay_AddReactionEffect((float)i * 0.2f + Random.Range(0.0f, 0.1f),
                        transform.gameObject, Inventory.ReactionEffectTypes.Mating));

                        StartCoroutine(inv.Delay_AddReactionEffect((float)i * 0.2f + Random.Range(0.0f, 0.1f),
                        matingTarget.transform.gameObject, Inventory.ReactionEffectTypes.Mating));
                    }

                    // Both horses receive the same happiness change, partner first.
                    reference_creatureStats.ChangeHappiness(10, -1);
                    ChangeHappiness(10, -1);
                }


                //Generate Baby Genetics
                string gender_temp = "Female";
                // Gender coin as in the cow path.
                if (Random.Range(0, 2) == 0) //0 = Mother
                {
                    gender_temp = "Female";
                }
                else //1 == Father
                {
                    gender_temp = "Male";
                }



                //Head Parts And Body Shape Color Pattern Type
                if (Random.Range(0, 2) == 0) //0 = Mother
                {
                    // The foal's head type is stored in baby_cowType, the same field the cow path
                    // uses, inherited from one parent's cowType.
                    baby_cowType = cowType;
                    Debug.Log("Generating Baby Genetics: Head Pattern Type Inherited From Mother. " + baby_cowType.ToString());
                }
                else //1 == Father
                {
                    baby_cowType = reference_creatureStats.cowType;
                    Debug.Log("Generating Baby Genetics: Head Pattern Type Inherited From Father. " + baby_cowType.ToString());
                }

                //Big Body Pattern Type
                if (Random.Range(0, 2) == 0) //0 = Mother
                {
                    // Body pattern inherited from one parent, as in the cow path.
                    baby_bodyPatternType = bodyPatternType;
                    Debug.Log("Generating Baby Genetics: Body Pattern Type Inherited From Mother.");
                }
                else //1 == Father
                {
                    baby_bodyPatternType = reference_creatureStats.bodyPatternType;
                    Debug.Log("Generating Baby Genetics: Body Pattern Type Inherited From Father.");
                }


                //Texture Offset
                if (Random.Range(0, 2) == 0) //0 = Mother
                {
                    // Both offset axes are taken from the same parent here.
                    baby_textureOffsetX = textureOffsetX;
                    baby_textureOffsetY = textureOffsetY;

                    Debug.Log("Generating Baby Genetics: Texture Offset Inherited From Mother.");
                }
                else //1 == Father
                {
                    baby_textureOffsetX = reference_creatureStats.textureOffsetX;
                    baby_textureOffsetY = reference_creatureStats.textureOffsetY;

                    Debug.Log("Generating Baby Genetics: Texture Offset Inherited From Father.");
                }


                //Texture Offset - Mixed Between Mother-And-Father
                if (Random.Range(0, 2) == 0)
                {
                    // Offset blend: Random.Range(a, b + 1) on integers covers a through b.
                    // Example: parents at 1 and 4 yield 1, 2, 3 or 4.
                    baby_textureOffsetX = Random.Range(textureOffsetX, reference_creatureStats.textureOffsetX + 1);
                    baby_textureOffsetY = Random.Range(textureOffsetY, reference_creatureStats.textureOffsetY + 1);

                    Debug.Log("Generating Baby Genetics: Texture Offset - Random Location Between the Mother and Father.");
                }

                //Texture Offset - Random
                if (Random.Range(0, 3) == 0)
                {
                    // After inheritance and the 50% blend, this one-in-three draw replaces
                    // whatever stood, so about a third of foals get offsets drawn without regard
                    // to either parent.
                    baby_textureOffsetX = Random.Range(-6, 6 + 1);
                    baby_textureOffsetY = Random.Range(-6, 6 + 1);

                    Debug.Log("Generating Baby Genetics: Texture Offset - Totally Random.");
                }

                //Clamp Values
                if (baby_textureOffsetX < -6)
                    baby_textureOffsetX = -6;
                else if (baby_textureOffsetX > 6)
                    baby_textureOffsetX = 6;

                // Y is clamped to −6..6 just as X is above.
                if (baby_textureOffsetY < -6)
                    baby_textureOffsetY = -6;
                else if (baby_textureOffsetY > 6)
                    baby_textureOffsetY = 6;

                //Pattern Color
                if (Random.Range(0, 2) == 0) //0 = Mother
                {
                    // Pattern colors for head and body come from one parent together.
                    baby_genetics_head_patternColorR = genetics_head_patternColorR;
                    baby_genetics_head_patternColorG = genetics_head_patternColorG;
                    baby_genetics_head_patternColorB = genetics_head_patternColorB;

                    baby_genetics_body_patternColorR = genetics_body_patternColorR;
                    baby_genetics_body_patternColorG = genetics_body_patternColorG;
                    baby_genetics_body_patternColorB = genetics_body_patternColorB;

                    Debug.Log("Generating Baby Genetics: Head Pattern Color Inherited From Mother.");
                }
                else
                {
                    baby_genetics_head_patternColorR = reference_creatureStats.genetics_head_patternColorR;
                    baby_genetics_head_patternColorG = reference_creatureStats.genetics_head_patternColorG;
                    baby_genetics_head_patternColorB = reference_creatureStats.genetics_head_patternColorB;

                    baby_genetics_body_patternColorR = reference_creatureStats.genetics_body_patternColorR;
                    baby_genetics_body_patternColorG = reference_creatureStats.genetics_body_patternColorG;
                    baby_genetics_body_patternColorB = reference_creatureStats.genetics_body_patternColorB;

                    Debug.Log("Generating Baby Genetics: Head Pattern Color Inherited From Father.");
                }

                //Pattern Color - Mixed Between Mother-And-Father
                if (Random.Range(0, 2) == 0)
                {
                    // Per-channel blend as in the cow path. Example: parent red channels 0.2 and
                    // 0.6 give any red from 0.2 to 0.6.
                    baby_genetics_head_patternColorR = Random.Range(genetics_head_patternColorR, reference_creatureStats.genetics_head_patternColorR);
                    baby_genetics_head_patternColorG = Random.Range(genetics_head_patternColorG, reference_creatureStats.genetics_head_patternColorG);
                    baby_genetics_head_patternColorB = Random.Range(genetics_head_patternColorB, reference_creatureStats.genetics_head_patternColorB);

                    baby_genetics_body_patternColorR = Random.Range(genetics_body_patternColorR, reference_creatureStats.genetics_body_patternColorR);
                    baby_genetics_body_patternColorG = Random.Range(genetics_body_patternColorG, reference_creatureStats.genetics_body_patternColorG);
                    baby_genetics_body_patternColorB = Random.Range(genetics_body_patternColorB, reference_creatureStats.genetics_body_patternColorB);
                    Debug.Log("Generating Baby Genetics: Head Pattern Color Random Mix Between Mother and Father.");
                }


                //Body Color
                if (Random.Range(0, 2) == 0) //0 = Mother
                {
                    // Base body color: all three channels from one parent.
                    baby_geneticBodyColorR = geneticBodyColorR;
                    baby_geneticBodyColorG = geneticBodyColorG;
                    baby_geneticBodyColorB = geneticBodyColorB;
                    Debug.Log("Generating Baby Genetics: Body Color Inherited From Mother.");
                }
                else //1 == Father
                {
                    baby_geneticBodyColorR = reference_creatureStats.geneticBodyColorR;
                    baby_geneticBodyColorG = reference_creatureStats.geneticBodyColorG;
                    baby_geneticBodyColorB = reference_creatureStats.geneticBodyColorB;
                    Debug.Log("Generating Baby Genetics: Body Color Inherited From Father.");
                }

                //Mane Color
                if (Random.Range(0, 2) == 0) //0 = Mother
                {
                    // Mane color is read from the parents' horseManeColor fields and stored in
                    // baby_geneticHorseManeColor, all three channels from one parent.
                    baby_geneticHorseManeColorR = horseManeColorR;
                    baby_geneticHorseManeColorG = horseManeColorG;
                    baby_geneticHorseManeColorB = horseManeColorB;
                    Debug.Log("Generating Baby Genetics: Body Color Inherited From Mother.");
                }
                else //1 == Father
                {
                    baby_geneticHorseManeColorR = reference_creatureStats.horseManeColorR;
                    baby_geneticHorseManeColorG = reference_creatureStats.horseManeColorG;
                    baby_geneticHorseManeColorB = reference_creatureStats.horseManeColorB;
                    Debug.Log("Generating Baby Genetics: Body Color Inherited From Father.");
                }
                //Mouth Color
                if (Random.Range(0, 2) == 0) //0 = Mother
                {
                    // Mouth color follows the same pattern with its own coin, so mane and mouth
                    // may come from different parents.
                    baby_geneticHorseMouthColorR = horseMouthColorR;
                    baby_geneticHorseMouthColorG = horseMouthColorG;
                    baby_geneticHorseMouthColorB = horseMouthColorB;
                    Debug.Log("Generating Baby Genetics: Body Color Inherited From Mother.");
                }
                else //1 == Father
                {
                    baby_geneticHorseMouthColorR = reference_creatureStats.horseMouthColorR;
                    baby_geneticHorseMouthColorG = reference_creatureStats.horseMouthColorG;
                    baby_geneticHorseMouthColorB = reference_creatureStats.horseMouthColorB;
                    Debug.Log("Generating Baby Genetics: Body Color Inherited From Father.");
                }



                // Head chain matching the cow one: fixed types 1 to 9 for Kiki through Gubu, each
                // later success overriding earlier ones.
                float odds_of_Total;
                float odds_of_Lusi;
                float odds_of_Rahr;
                float odds_of_Yumi;
                float odds_of_Puta;
                float odds_of_Tula;
                float odds_of_Pira;
                float odds_of_Mipta;
                float odds_of_Gubu;


                // ---------------
                //   Head Parts
                // ---------------
                // Total
                odds_of_Total = 0.0f;
                odds_of_Lusi = 0.0f;
                odds_of_Rahr = 0.0f;
                odds_of_Yumi = 0.0f;
                odds_of_Puta = 0.0f;
                odds_of_Tula = 0.0f;
                odds_of_Pira = 0.0f;
                odds_of_Mipta = 0.0f;
                odds_of_Gubu = 0.0f;

                // KiKi
                if (nutUsed.Contains("Kiki"))
                {
                    odds_of_Total += 0.25f;
                }
                if (reference_creatureStats.nutUsed.Contains("Kiki"))
                {
                    odds_of_Total += 0.25f;
                }

                // With both parents on Kiki the chance is 0.5; with one parent, 0.25.
                if (Random.Range(0.0f, 1.00f) <= odds_of_Total)
                {
                    // 1 = KiKi
                    baby_cowType = 1;
                    Debug.Log("Odds of cowType" + baby_cowType.ToString() + " were: " + odds_of_Total.ToString() + "    Success!");
                }
                else
                {
                    if (odds_of_Total > 0.0f)
                    {
                        Debug.Log("Odds of cowType" + baby_cowType.ToString() + " were: " + odds_of_Total.ToString() + "    Fail!");
                    }
                }



                // Lusi
                if (nutUsed.Contains("Lusi"))
                {
                    odds_of_Lusi += 0.25f;
                }
                if (reference_creatureStats.nutUsed.Contains("Lusi"))
                {
                    odds_of_Lusi += 0.25f;
                }

                // Lusi success sets 2.
                if (Random.Range(0.0f, 1.00f) <= odds_of_Lusi)
                {
                    // 2 = Lusi
                    baby_cowType = 2;
                    Debug.Log("Odds of cowType" + baby_cowType.ToString() + " were: " + odds_of_Lusi.ToString() + "    Success!");
                }
                else
                {
                    if (odds_of_Lusi > 0.0f)
                    {
                        Debug.Log("Odds of cowType" + baby_cowType.ToString() + " were: " + odds_of_Lusi.ToString() + "    Fail!");
                    }
                }



                // Rahr
                if (nutUsed.Contains("Rahr"))
                {
                    odds_of_Rahr += 0.25f;
                }
                if (reference_creatureStats.nutUsed.Contains("Rahr"))
                {
                    odds_of_Rahr += 0.25f;
                }

                // Rahr success sets 3.
                if (Random.Range(0.0f, 1.00f) <= odds_of_Rahr)
                {
                    // 3 = Rahr
                    baby_cowType = 3;
                    Debug.Log("Odds of cowType" + baby_cowType.ToString() + " were: " + odds_of_Rahr.ToString() + "    Success!");
                }
                else
                {
                    if (odds_of_Rahr > 0.0f)
                    {
                        Debug.Log("Odds of cowType" + baby_cowType.ToString() + " were: " + odds_of_Rahr.ToString() + "    Fail!");
                    }
                }



                // Yumi
                if (nutUsed.Contains("Yumi"))
                {
                    odds_of_Yumi += 0.25f;
                }
                if (reference_creatureStats.nutUsed.Contains("Yumi"))
                {
                    odds_of_Yumi += 0.25f;
                }


                // Yumi success sets 4.
                if (Random.Range(0.0f, 1.00f) <= odds_of_Yumi)
                {
                    // 4 = Yumi
                    baby_cowType = 4;
                    Debug.Log("Odds of cowType" + baby_cowType.ToString() + " were: " + odds_of_Yumi.ToString() + "    Success!");
                }
                else
                {
                    if (odds_of_Yumi > 0.0f)
                    {
                        Debug.Log("Odds of cowType" + baby_cowType.ToString() + " were: " + odds_of_Yumi.ToString() + "    Fail!");
                    }
                }



                // Puta
                if (nutUsed.Contains("Puta"))
                {
                    odds_of_Puta += 0.25f;
                }
                if (reference_creatureStats.nutUsed.Contains("Puta"))
                {
                    odds_of_Puta += 0.25f;
                }

                // Puta success sets 5.
                if (Random.Range(0.0f, 1.00f) <= odds_of_Puta)
                {
                    // 5 = Puta
                    baby_cowType = 5;
                    Debug.Log("Odds of cowType" + baby_cowType.ToString() + " were: " + odds_of_Puta.ToString() + "    Success!");
                }
                else
                {
                    if (odds_of_Puta > 0.0f)
                    {
                        Debug.Log("Odds of cowType" + baby_cowType.ToString() + " were: " + odds_of_Puta.ToString() + "    Fail!");
                    }
                }



                // Tula
                if (nutUsed.Contains("Tula"))
                {
                    odds_of_Tula += 0.25f;
                }
                if (reference_creatureStats.nutUsed.Contains("Tula"))
                {
                    odds_of_Tula += 0.25f;
                }

                // Tula success sets 6.
                if (Random.Range(0.0f, 1.00f) <= odds_of_Tula)
                {
                    // 6 = Tula
                    baby_cowType = 6;
                    Debug.Log("Odds of cowType" + baby_cowType.ToString() + " were: " + odds_of_Tula.ToString() + "    Success!");
                }
                else
                {
                    if (odds_of_Tula > 0.0f)
                    {
                        Debug.Log("Odds of cowType" + baby_cowType.ToString() + " were: " + odds_of_Tula.ToString() + "    Fail!");
                    }
                }



                // Pira
                if (nutUsed.Contains("Pira"))
                {
                    odds_of_Pira += 0.25f;
                }
                if (reference_creatureStats.nutUsed.Contains("Pira"))
                {
                    odds_of_Pira += 0.25f;
                }

                // Pira success sets 7.
                if (Random.Range(0.0f, 1.00f) <= odds_of_Pira)
                {
                    // 7 = Pira
                    baby_cowType = 7;
                    Debug.Log("Odds of cowType" + baby_cowType.ToString() + " were: " + odds_of_Pira.ToString() + "    Success!");
                }
                else
                {
                    if (odds_of_Pira > 0.0f)
                    {
                        Debug.Log("Odds of cowType" + baby_cowType.ToString() + " were: " + odds_of_Pira.ToString() + "    Fail!");
                    }
                }



                // Mipta
                if (nutUsed.Contains("Mipta"))
                {
                    odds_of_Mipta += 0.25f;
                }
                if (reference_creatureStats.nutUsed.Contains("Mipta"))
                {
                    odds_of_Mipta += 0.25f;
                }

                // Mipta success sets 8.
                if (Random.Range(0.0f, 1.00f) <= odds_of_Mipta)
                {
                    // 8 = Mipta
                    baby_cowType = 8;
                    Debug.Log("Odds of cowType" + baby_cowType.ToString() + " were: " + odds_of_Mipta.ToString() + "    Success!");
                }
                else
                {
                    if (odds_of_Mipta > 0.0f)
                    {
                        Debug.Log("Odds of cowType" + baby_cowType.ToString() + " were: " + odds_of_Mipta.ToString() + "    Fail!");
                    }
                }



                // Gubu
                if (nutUsed.Contains("Gubu"))
                {
                    odds_of_Gubu += 0.25f;
                }
                if (reference_creatureStats.nutUsed.Contains("Gubu"))
                {
                    odds_of_Gubu += 0.25f;
                }

                // Gubu success sets 9.
                if (Random.Range(0.0f, 1.00f) <= odds_of_Gubu)
                {
                    // 9 = Gubu
                    baby_cowType = 9;
                    Debug.Log("Odds of cowType" + baby_cowType.ToString() + " were: " + odds_of_Gubu.ToString() + "    Success!");
                }
                else
                {
                    if (odds_of_Gubu > 0.0f)
                    {
                        Debug.Log("Odds of cowType" + baby_cowType.ToString() + " were: " + odds_of_Gubu.ToString() + "    Fail!");
                    }
                }



                // Range nuts rolled after the fixed ones: Dudu 0–2, Pae 2–4, Jub 4–6, Lala 0–9, in
                // that order.
                float odds_of_Dudu = 0.0f;
                float odds_of_Pae = 0.0f;
                float odds_of_Jub = 0.0f;
                float odds_of_Lala = 0.0f;

                // Dudu - Love. Random
                if (nutUsed.Contains("Dudu"))
                {
                    odds_of_Dudu += 0.25f;
                }
                if (reference_creatureStats.nutUsed.Contains("Dudu"))
                {
                    odds_of_Dudu += 0.25f;
                }

                if (Random.Range(0.0f, 1.00f) <= odds_of_Dudu)
                {
                    // Dudu's draw excludes 3.
                    baby_cowType = Random.Range(0, 3);
                    Debug.Log("Odds of cowType" + baby_cowType.ToString() + " were: " + odds_of_Dudu.ToString() + "    Success!");
                }
                else
                {
                    if (odds_of_Dudu > 0.0f)
                    {
                        Debug.Log("Odds of cowType" + baby_cowType.ToString() + " were: " + odds_of_Dudu.ToString() + "    Fail!");
                    }
                }



                // Pae - Honesty. Random
                if (nutUsed.Contains("Pae"))
                {
                    odds_of_Pae += 0.25f;
                }
                if (reference_creatureStats.nutUsed.Contains("Pae"))
                {
                    odds_of_Pae += 0.25f;
                }

                if (Random.Range(0.0f, 1.00f) <= odds_of_Pae)
                {
                    // Pae's draw excludes 5.
                    baby_cowType = Random.Range(2, 5);
                    Debug.Log("Odds of cowType" + baby_cowType.ToString() + " were: " + odds_of_Pae.ToString() + "    Success!");
                }
                else
                {
                    if (odds_of_Pae > 0.0f)
                    {
                        Debug.Log("Odds of cowType" + baby_cowType.ToString() + " were: " + odds_of_Pae.ToString() + "    Fail!");
                    }
                }



                //Jub - Generosity. Random
                if (nutUsed.Contains("Jub"))
                {
                    odds_of_Jub += 0.25f;
                }
                if (reference_creatureStats.nutUsed.Contains("Jub"))
                {
                    odds_of_Jub += 0.25f;
                }

                if (Random.Range(0.0f, 1.00f) <= odds_of_Jub)
                {
                    // Jub's draw excludes 7.
                    baby_cowType = Random.Range(4, 7);
                    Debug.Log("Odds of cowType" + baby_cowType.ToString() + " were: " + odds_of_Jub.ToString() + "    Success!");
                }
                else
                {
                    if (odds_of_Jub > 0.0f)
                    {
                        Debug.Log("Odds of cowType" + baby_cowType.ToString() + " were: " + odds_of_Jub.ToString() + "    Fail!");
                    }
                }


                //Lala - Majesty. Random
                if (nutUsed.Contains("Lala"))
                {
                    odds_of_Lala += 0.25f;
                }
                if (reference_creatureStats.nutUsed.Contains("Lala"))
                {
                    odds_of_Lala += 0.25f;
                }

                if (Random.Range(0.0f, 1.00f) <= odds_of_Lala)
                {
                    // Lala, last in the chain, overrides every earlier head result when it passes.
                    baby_cowType = Random.Range(0, 10);
                    Debug.Log("Odds of cowType" + baby_cowType.ToString() + " were: " + odds_of_Lala.ToString() + "    Success!");
                }
                else
                {
                    if (odds_of_Lala > 0.0f)
                    {
                        Debug.Log("Odds of cowType" + baby_cowType.ToString() + " were: " + odds_of_Lala.ToString() + "    Fail!");
                    }
                }



                // ---------------
                // Body Pattern
                // ---------------
                float odds_of_Body_KiKi = 0.0f;
                // Body pattern tally as in the cow path: twelve accumulators filled first and
                // rolled afterward.
                float odds_of_Body_Lusi = 0.0f;
                float odds_of_Body_Rahr = 0.0f;
                float odds_of_Body_Yumi = 0.0f;
                float odds_of_Body_Puta = 0.0f;
                float odds_of_Body_Tula = 0.0f;
                float odds_of_Body_Pira = 0.0f;
                float odds_of_Body_Mipta = 0.0f;
                float odds_of_Body_Gubu = 0.0f;
                float odds_of_Body_Dudu = 0.0f;
                float odds_of_Body_Pae = 0.0f;
                float odds_of_Body_Jub = 0.0f;

                //Body
                // 0. Regular
                // 1. Patched
                // 2. Snouted
                // 3. Longback
                // 4. Blessed
                // 5. Random

                // KiKi
                if (nutUsed.Contains("Kiki"))
                {
                    // Each parent's Kiki adds 0.25 toward the Blessed body result.
                    odds_of_Body_KiKi += 0.25f;
                }
                if (reference_creatureStats.nutUsed.Contains("Kiki"))
                {
                    odds_of_Body_KiKi += 0.25f;
                }

                // Lusi
                if (nutUsed.Contains("Lusi"))
                {
                    odds_of_Body_Lusi += 0.25f;
                }
                if (reference_creatureStats.nutUsed.Contains("Lusi"))
                {
                    odds_of_Body_Lusi += 0.25f;
                }

                // Rahr
                if (nutUsed.Contains("Rahr"))
                {
                    odds_of_Body_Rahr += 0.25f;
                }
                if (reference_creatureStats.nutUsed.Contains("Rahr"))
                {
                    odds_of_Body_Rahr += 0.25f;
                }

                // Yumi
                if (nutUsed.Contains("Yumi"))
                {
                    odds_of_Body_Yumi += 0.25f;
                }
                if (reference_creatureStats.nutUsed.Contains("Yumi"))
                {
                    odds_of_Body_Yumi += 0.25f;
                }

                // Puta
                if (nutUsed.Contains("Puta"))
                {
                    odds_of_Body_Puta += 0.25f;
                }
                if (reference_creatureStats.nutUsed.Contains("Puta"))
                {
                    odds_of_Body_Puta += 0.25f;
                }

                // Tula
                if (nutUsed.Contains("Tula"))
                {
                    odds_of_Body_Tula += 0.25f;
                }
                if (reference_creatureStats.nutUsed.Contains("Tula"))
                {
                    odds_of_Body_Tula += 0.25f;
                }

                // Pira
                if (nutUsed.Contains("Pira"))
                {
                    odds_of_Body_Pira += 0.25f;
                }
                if (reference_creatureStats.nutUsed.Contains("Pira"))
                {
                    odds_of_Body_Pira += 0.25f;
                }

                // Mipta
                if (nutUsed.Contains("Mipta"))
                {
                    odds_of_Body_Mipta += 0.25f;
                }
                if (reference_creatureStats.nutUsed.Contains("Mipta"))
                {
                    odds_of_Body_Mipta += 0.25f;
                }

                // Gubu
                if (nutUsed.Contains("Gubu"))
                {
                    odds_of_Body_Gubu += 0.25f;
                }
                if (reference_creatureStats.nutUsed.Contains("Gubu"))
                {
                    odds_of_Body_Gubu += 0.25f;
                }

                // Dudu
                if (nutUsed.Contains("Dudu"))
                {
                    odds_of_Body_Dudu += 0.25f;
                }
                if (reference_creatureStats.nutUsed.Contains("Dudu"))
                {
                    odds_of_Body_Dudu += 0.25f;
                }

                // Pae
                if (nutUsed.Contains("Pae"))
                {
                    odds_of_Body_Pae += 0.25f;
                }
                if (reference_creatureStats.nutUsed.Contains("Pae"))
                {
                    odds_of_Body_Pae += 0.25f;
                }

                // Jub
                if (nutUsed.Contains("Jub"))
                {
                    odds_of_Body_Jub += 0.25f;
                }
                if (reference_creatureStats.nutUsed.Contains("Jub"))
                {
                    odds_of_Body_Jub += 0.25f;
                }



                // ---------------
                // KiKi
                // ---------------
                if (Random.Range(0.0f, 1.00f) <= odds_of_Body_KiKi)
                {
                    // Blessed
                    baby_bodyPatternType = 4;
                    // KiKi gives 4; any later body nut that passes replaces it with 5.
                    Debug.Log("Odds of bodyPatternType" + baby_bodyPatternType.ToString() + " were: " + odds_of_Body_KiKi.ToString() + "    Success!");
                }
                else
                {
                    if (odds_of_Body_KiKi > 0.0f)
                    {
                        Debug.Log("Odds of bodyPatternType" + baby_bodyPatternType.ToString() + " were: " + odds_of_Body_KiKi.ToString() + "    Fail!");
                    }
                }



                // ---------------
                // Lusi
                // ---------------
                if (Random.Range(0.0f, 1.00f) <= odds_of_Body_Lusi)
                {
                    // Random
                    baby_bodyPatternType = 5;
                    // Lusi sets 5 on success.
                    Debug.Log("Odds of bodyPatternType" + baby_bodyPatternType.ToString() + " were: " + odds_of_Body_Lusi.ToString() + "    Success!");
                }
                else
                {
                    if (odds_of_Body_Lusi > 0.0f)
                    {
                        Debug.Log("Odds of bodyPatternType" + baby_bodyPatternType.ToString() + " were: " + odds_of_Body_Lusi.ToString() + "    Fail!");
                    }
                }



                // ---------------
                // Rahr
                // ---------------
                if (Random.Range(0.0f, 1.00f) <= odds_of_Body_Rahr)
                {
                    // Random
                    baby_bodyPatternType = 5;
                    // Example of combined odds: both parents on Rahr give 0.5, and one parent's
                    // Yumi adds a separate 0.25 roll, so the chance of at least one 5 from these
                    // two is 1 − 0.5 × 0.75 = 0.625.
                    Debug.Log("Odds of bodyPatternType" + baby_bodyPatternType.ToString() + " were: " + odds_of_Body_Rahr.ToString() + "    Success!");
                }
                else
                {
                    if (odds_of_Body_Rahr > 0.0f)
                    {
                        Debug.Log("Odds of bodyPatternType" + baby_bodyPatternType.ToString() + " were: " + odds_of_Body_Rahr.ToString() + "    Fail!");
                    }
                }



                // ---------------
                // Yumi
                // ---------------
                if (Random.Range(0.0f, 1.00f) <= odds_of_Body_Yumi)
                {
                    // Random
                    baby_bodyPatternType = 5;
                    // Yumi sets 5 on success.
                    Debug.Log("Odds of bodyPatternType" + baby_bodyPatternType.ToString() + " were: " + odds_of_Body_Yumi.ToString() + "    Success!");
                }
                else
                {
                    if (odds_of_Body_Yumi > 0.0f)
                    {
                        Debug.Log("Odds of bodyPatternType" + baby_bodyPatternType.ToString() + " were: " + odds_of_Body_Yumi.ToString() + "    Fail!");
                    }
                }



                // ---------------
                // Puta
                // ---------------
                if (Random.Range(0.0f, 1.00f) <= odds_of_Body_Puta)
                {
                    // Random
                    baby_bodyPatternType = 5;
                    // Puta sets 5 on success.
                    Debug.Log("Odds of bodyPatternType" + baby_bodyPatternType.ToString() + " were: " + odds_of_Body_Puta.ToString() + "    Success!");
                }
                else
                {
                    if (odds_of_Body_Puta > 0.0f)
                    {
                        Debug.Log("Odds of bodyPatternType" + baby_bodyPatternType.ToString() + " were: " + odds_of_Body_Puta.ToString() + "    Fail!");
                    }
                }



                // ---------------
                // Tula
                // ---------------
                if (Random.Range(0.0f, 1.00f) <= odds_of_Body_Tula)
                {
                    // Random
                    baby_bodyPatternType = 5;
                    // Tula sets 5 on success.
                    Debug.Log("Odds of bodyPatternType" + baby_bodyPatternType.ToString() + " were: " + odds_of_Body_Tula.ToString() + "    Success!");
                }
                else
                {
                    if (odds_of_Body_Tula > 0.0f)
                    {
                        Debug.Log("Odds of bodyPatternType" + baby_bodyPatternType.ToString() + " were: " + odds_of_Body_Tula.ToString() + "    Fail!");
                    }
                }



                // ---------------
                // Pira
                // ---------------
                if (Random.Range(0.0f, 1.00f) <= odds_of_Body_Pira)
                {
                    // Random
                    baby_bodyPatternType = 5;
                    // Pira sets 5 on success.
                    Debug.Log("Odds of bodyPatternType" + baby_bodyPatternType.ToString() + " were: " + odds_of_Body_Pira.ToString() + "    Success!");
                }
                else
                {
                    if (odds_of_Body_Pira > 0.0f)
                    {
                        Debug.Log("Odds of bodyPatternType" + baby_bodyPatternType.ToString() + " were: " + odds_of_Body_Pira.ToString() + "    Fail!");
                    }
                }



                // ---------------
                // Mipta
                // ---------------
                if (Random.Range(0.0f, 1.00f) <= odds_of_Body_Mipta)
                {
                    // Random
                    baby_bodyPatternType = 5;
                    // Mipta sets 5 on success.
                    Debug.Log("Odds of bodyPatternType" + baby_bodyPatternType.ToString() + " were: " + odds_of_Body_Mipta.ToString() + "    Success!");
                }
                else
                {
                    if (odds_of_Body_Mipta > 0.0f)
                    {
                        Debug.Log("Odds of bodyPatternType" + baby_bodyPatternType.ToString() + " were: " + odds_of_Body_Mipta.ToString() + "    Fail!");
                    }
                }



                // ---------------
                // Gubu
                // ---------------
                if (Random.Range(0.0f, 1.00f) <= odds_of_Body_Gubu)
                {
                    // Random
                    baby_bodyPatternType = 5;
                    // Gubu sets 5 on success.
                    Debug.Log("Odds of bodyPatternType" + baby_bodyPatternType.ToString() + " were: " + odds_of_Body_Gubu.ToString() + "    Success!");
                }
                else
                {
                    if (odds_of_Body_Gubu > 0.0f)
                    {
                        Debug.Log("Odds of bodyPatternType" + baby_bodyPatternType.ToString() + " were: " + odds_of_Body_Gubu.ToString() + "    Fail!");
                    }
                }



                // ---------------
                // Dudu
                // ---------------
                if (Random.Range(0.0f, 1.00f) <= odds_of_Body_Dudu)
                {
                    // Random
                    baby_bodyPatternType = 5;
                    // Dudu sets 5 on success.
                    Debug.Log("Odds of bodyPatternType" + baby_bodyPatternType.ToString() + " were: " + odds_of_Body_Dudu.ToString() + "    Success!");
                }
                else
                {
                    if (odds_of_Body_Dudu > 0.0f)
                    {
                        Debug.Log("Odds of bodyPatternType" + baby_bodyPatternType.ToString() + " were: " + odds_of_Body_Dudu.ToString() + "    Fail!");
                    }
                }



                // ---------------
                // Pae
                // ---------------
                if (Random.Range(0.0f, 1.00f) <= odds_of_Body_Pae)
                {
                    // Random
                    baby_bodyPatternType = 5;
                    // Pae sets 5 on success.
                    Debug.Log("Odds of bodyPatternType" + baby_bodyPatternType.ToString() + " were: " + odds_of_Body_Pae.ToString() + "    Success!");
                }
                else
                {
                    if (odds_of_Body_Pae > 0.0f)
                    {
                        Debug.Log("Odds of bodyPatternType" + baby_bodyPatternType.ToString() + " were: " + odds_of_Body_Pae.ToString() + "    Fail!");
                    }
                }



                // ---------------
                // Jub
                // ---------------
                if (Random.Range(0.0f, 1.00f) <= odds_of_Body_Jub)
                {
                    // Random
                    baby_bodyPatternType = 5;
                    // Jub sets 5 on success, closing the body pattern rolls.
                    Debug.Log("Odds of bodyPatternType" + baby_bodyPatternType.ToString() + " were: " + odds_of_Body_Jub.ToString() + "    Success!");
                }
                else
                {
                    if (odds_of_Body_Jub > 0.0f)
                    {
                        Debug.Log("Odds of bodyPatternType" + baby_bodyPatternType.ToString() + " were: " + odds_of_Body_Jub.ToString() + "    Fail!");
                    }
                }



                // ---------------
                // BODY COLOR
                // ---------------
                float odds_of_Eho_Body = 0.0f;
                // Eho here also randomizes the mane color; the mouth color keeps its inherited
                // value apart from mutation.
                if (nutUsed.Contains("Eho"))
                {
                    odds_of_Eho_Body += 0.25f;
                }
                if (reference_creatureStats.nutUsed.Contains("Eho"))
                {
                    odds_of_Eho_Body += 0.25f;
                }

                if (Random.Range(0.0f, 1.00f) <= odds_of_Eho_Body)
                {
                    // Each of the six channels gets its own uniform 0..1 draw.
                    baby_geneticBodyColorR = Random.Range(0.0f, 1.0f);
                    baby_geneticBodyColorG = Random.Range(0.0f, 1.0f);
                    baby_geneticBodyColorB = Random.Range(0.0f, 1.0f);

                    baby_geneticHorseManeColorR = Random.Range(0.0f, 1.0f);
                    baby_geneticHorseManeColorG = Random.Range(0.0f, 1.0f);
                    baby_geneticHorseManeColorB = Random.Range(0.0f, 1.0f);

                    Debug.Log("Eho Nut Totally Randomized Body Colors!       Success!");
                }
                else
                {
                    if (odds_of_Eho_Body > 0.0f)
                    {
                        Debug.Log("Eho Nut Fail!");
                    }
                }

                //Allow Slight Mutations on Body Color
                if (Random.Range(0, 100) < 10)
                {
                    // Body color mutations: 10% per channel for up to ±0.15, then 25% for up to
                    // ±0.03.
                    baby_geneticBodyColorR = baby_geneticBodyColorR + Random.Range(-0.15f, 0.15f);
                }
                if (Random.Range(0, 100) < 10)
                {
                    baby_geneticBodyColorG = baby_geneticBodyColorG + Random.Range(-0.15f, 0.15f);
                }
                if (Random.Range(0, 100) < 10)
                {
                    baby_geneticBodyColorB = baby_geneticBodyColorB + Random.Range(-0.15f, 0.15f);
                }

                if (Random.Range(0, 100) < 25)
                {
                    baby_geneticBodyColorR = baby_geneticBodyColorR + Random.Range(-0.03f, 0.03f);
                }
                if (Random.Range(0, 100) < 25)
                {
                    baby_geneticBodyColorG = baby_geneticBodyColorG + Random.Range(-0.03f, 0.03f);
                }
                if (Random.Range(0, 100) < 25)
                {
                    baby_geneticBodyColorB = baby_geneticBodyColorB + Random.Range(-0.03f, 0.03f);
                }

                //Clamp Values of Body Color
                if (baby_geneticBodyColorR < 0.0f)
                    baby_geneticBodyColorR = 0.0f;
                // Body color channels are clamped to 0..1 after both mutation stages.
                if (baby_geneticBodyColorG < 0.0f)
                    baby_geneticBodyColorG = 0.0f;
                if (baby_geneticBodyColorB < 0.0f)
                    baby_geneticBodyColorB = 0.0f;

                if (baby_geneticBodyColorR > 1.0f)
                    baby_geneticBodyColorR = 1.0f;
                if (baby_geneticBodyColorG > 1.0f)
                    baby_geneticBodyColorG = 1.0f;
                if (baby_geneticBodyColorB > 1.0f)
                    baby_geneticBodyColorB = 1.0f;



                //Allow Slight Mutations on MANE Color
                if (Random.Range(0, 100) < 10)
                {
                    // Mane color gets the same two-stage mutation with its own independent draws.
                    baby_geneticHorseManeColorR = baby_geneticHorseManeColorR + Random.Range(-0.15f, 0.15f);
                }
                if (Random.Range(0, 100) < 10)
                {
                    baby_geneticHorseManeColorG = baby_geneticHorseManeColorG + Random.Range(-0.15f, 0.15f);
                }
                if (Random.Range(0, 100) < 10)
                {
                    baby_geneticHorseManeColorB = baby_geneticHorseManeColorB + Random.Range(-0.15f, 0.15f);
                }

                if (Random.Range(0, 100) < 25)
                {
                    baby_geneticHorseManeColorR = baby_geneticHorseManeColorR + Random.Range(-0.03f, 0.03f);
                }
                if (Random.Range(0, 100) < 25)
                {
                    baby_geneticHorseManeColorG = baby_geneticHorseManeColorG + Random.Range(-0.03f, 0.03f);
                }
                if (Random.Range(0, 100) < 25)
                {
                    baby_geneticHorseManeColorB = baby_geneticHorseManeColorB + Random.Range(-0.03f, 0.03f);
                }

                //Clamp Values of Mane Color
                if (baby_geneticHorseManeColorR < 0.0f)
                    baby_geneticHorseManeColorR = 0.0f;
                // Mane channels are clamped to 0..1.
                if (baby_geneticHorseManeColorG < 0.0f)
                    baby_geneticHorseManeColorG = 0.0f;
                if (baby_geneticHorseManeColorB < 0.0f)
                    baby_geneticHorseManeColorB = 0.0f;

                if (baby_geneticHorseManeColorR > 1.0f)
                    baby_geneticHorseManeColorR = 1.0f;
                if (baby_geneticHorseManeColorG > 1.0f)
                    baby_geneticHorseManeColorG = 1.0f;
                if (baby_geneticHorseManeColorB > 1.0f)
                    baby_geneticHorseManeColorB = 1.0f;



                //Allow Slight Mutations on Mouth Color
                if (Random.Range(0, 100) < 10)
                {
                    // Mouth color mutates on the same schedule; across body, mane and mouth that
                    // makes eighteen independent mutation draws per foal.
                    baby_geneticHorseMouthColorR = baby_geneticHorseMouthColorR + Random.Range(-0.15f, 0.15f);
                }
                if (Random.Range(0, 100) < 10)
                {
                    baby_geneticHorseMouthColorG = baby_geneticHorseMouthColorG + Random.Range(-0.15f, 0.15f);
                }
                if (Random.Range(0, 100) < 10)
                {
                    baby_geneticHorseMouthColorB = baby_geneticHorseMouthColorB + Random.Range(-0.15f, 0.15f);
                }

                if (Random.Range(0, 100) < 25)
                {
                    baby_geneticHorseMouthColorR = baby_geneticHorseMouthColorR + Random.Range(-0.03f, 0.03f);
                }
                if (Random.Range(0, 100) < 25)
                {
                    baby_geneticHorseMouthColorG = baby_geneticHorseMouthColorG + Random.Range(-0.03f, 0.03f);
                }
                if (Random.Range(0, 100) < 25)
                {
                    baby_geneticHorseMouthColorB = baby_geneticHorseMouthColorB + Random.Range(-0.03f, 0.03f);
                }

                //Clamp Values of Mouth Color
                if (baby_geneticHorseMouthColorR < 0.0f)
                    baby_geneticHorseMouthColorR = 0.0f;
                // Example: a mouth channel of 0.1 that loses 0.14 and then 0.02 ends at −0.06 and
                // is stored as 0.
                if (baby_geneticHorseMouthColorG < 0.0f)
                    baby_geneticHorseMouthColorG = 0.0f;
                if (baby_geneticHorseMouthColorB < 0.0f)
                    baby_geneticHorseMouthColorB = 0.0f;

                if (baby_geneticHorseMouthColorR > 1.0f)
                    baby_geneticHorseMouthColorR = 1.0f;
                if (baby_geneticHorseMouthColorG > 1.0f)
                    baby_geneticHorseMouthColorG = 1.0f;
                if (baby_geneticHorseMouthColorB > 1.0f)
                    baby_geneticHorseMouthColorB = 1.0f;



                //Heat Reset
                inHeat = false;
                // Resets mirror the other branches: heat cleared on both horses first.
                inHeatCounter = 0;
                matingTarget.GetComponent<CreatureStats>().inHeat = false;
                matingTarget.transform.GetComponent<CreatureStats>().inHeatCounter = 0;

                //Status - Love Reset
                status_seekinglove = false;
                // Visuals refresh after this horse's love flag is cleared.
                AddRemoveAllStatusEffectsVisuals();
                matingTarget.GetComponent<CreatureStats>().status_seekinglove = false;

                //For Mother
                matingTarget.GetComponentInChildren<creatureAnimation>().aiStateCounter = 0;
                // Both horses' counters are zeroed before JustMated.
                matingTarget.GetComponentInChildren<creatureAnimation>().ChangeAIState(creatureAnimation.aiStates.JustMated);
                creatureAnimationRef.aiStateCounter = 0;
                creatureAnimationRef.ChangeAIState(creatureAnimation.aiStates.JustMated);

                //Mate Reset
                matingTarget.transform.GetComponent<CreatureStats>().matingTarget = null;
                // The partner's link was cleared on the line above through this field, so this one
                // is nulled last.
                matingTarget = null;
            }
        }
    }
}
