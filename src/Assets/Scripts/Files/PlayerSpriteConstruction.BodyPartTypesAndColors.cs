/*
 * Works out, from a character's stored stats, which sprite layers to show and at what offsets, and
 * builds a tint table for those layers. SetBodyPartTypes reads the stats cached on inv, filling
 * that cache from the parent playerStats if it is empty. SetBodyPartTypes2 reads a playerStats
 * passed in and chooses the outfit from its pantsType. Both write the same shared fields: hair,
 * back hair, shadow, face and eye offsets plus the back-hair, front-hair, shirt and
 * clothing-detail flags. CharacterSelectionChangeColors rebuilds colorArray from the parent
 * playerStats or NPCStats depending on type. The results are only stored in fields; nothing here
 * draws them.
 */
using System;
using UnityEngine;

public partial class PlayerSpriteConstruction : MonoBehaviour
{
	/// <summary>
	/// Recomputes the layer fields from inv.playerStatsReference. Every flag is reset to false
	/// first, so a branch that sets nothing leaves that layer off. Gender and hair only matter when
	/// type is Player. For an NPC the hair offsets stay 0 and only the face and eye offsets are
	/// recomputed.
	/// </summary>
	private void SetBodyPartTypes()
	{
		// The cache is filled lazily. If no parent playerStats exists it stays null, and the
		// faceType read at the end then throws.
		if (this.inv.playerStatsReference == null)
		{
			this.inv.playerStatsReference = base.transform.GetComponentInParent<playerStats>();
		}
		this.tempHair = 0;
		if (this.type.Equals(PlayerSpriteConstruction.playerType.Player))
		{
			// Each hair style takes a block of 50, so hairType 3 gives an offset of 150.
			this.tempHair = this.inv.playerStatsReference.hairType * 50;
		}
		this.tempBackHair = 0;
		this.hasBackHair = false;
		this.hasFrontHair = false;
		this.hasShirt = false;
		this.hasClothingDetails = false;
		if (this.type.Equals(PlayerSpriteConstruction.playerType.Player))
		{
			// The gender string is compared exactly and case-sensitively. Any value other than
			// "Female" or "Male" skips both branches, leaving all flags false and
			// tempBottomClothing at its previous value.
			if (base.GetComponentInParent<playerStats>().gender.Equals("Female"))
			{
				this.tempBottomClothing = 100;
				int femaleHairOffset = 12;
				// Styles 12 and up only get back hair when the style is exactly 12. They never get
				// front hair, because the reset above is not overridden on this path.
				if (this.inv.playerStatsReference.hairType >= 12)
				{
					if (this.inv.playerStatsReference.hairType == femaleHairOffset || this.inv.playerStatsReference.hairType == femaleHairOffset)
					{
						this.tempBackHair = this.tempHair;
						this.hasBackHair = true;
					}
					else
					{
						this.tempBackHair = this.tempHair;
						this.hasBackHair = false;
					}
				}
				else
				{
					// For styles 0–11, back hair is drawn for 0–6, 9 and 11. Front hair is tested
					// separately just below, so a style can have one, both or neither: style 1 has
					// back only, 10 has front only, and 7 has neither.
					if (this.inv.playerStatsReference.hairType == 0 || this.inv.playerStatsReference.hairType == 1 || this.inv.playerStatsReference.hairType == 2 || this.inv.playerStatsReference.hairType == 3 || this.inv.playerStatsReference.hairType == 4 || this.inv.playerStatsReference.hairType == 5 || this.inv.playerStatsReference.hairType == 6 || this.inv.playerStatsReference.hairType == 9 || this.inv.playerStatsReference.hairType == 11)
					{
						this.tempBackHair = this.tempHair;
						this.hasBackHair = true;
					}
					else
					{
						this.tempBackHair = this.tempHair;
						this.hasBackHair = false;
					}
					if (this.inv.playerStatsReference.hairType == 0 || this.inv.playerStatsReference.hairType == 2 || this.inv.playerStatsReference.hairType == 3 || this.inv.playerStatsReference.hairType == 4 || this.inv.playerStatsReference.hairType == 6 || this.inv.playerStatsReference.hairType == 9 || this.inv.playerStatsReference.hairType == 10 || this.inv.playerStatsReference.hairType == 11)
					{
						this.hasFrontHair = true;
					}
					else
					{
						this.hasFrontHair = false;
					}
				}
				// Female page type 0 means no shirt and a bottom offset of 100. Any other page
				// gives shirt and details with bottom offset 0, the reverse of the male mapping
				// below.
				if (this.inv.FemaleCustomizationOutfitPageType == 0)
				{
					this.hasShirt = false;
					this.tempBottomClothing = 100;
					this.hasClothingDetails = false;
				}
				else
				{
					this.hasShirt = true;
					this.tempBottomClothing = 0;
					this.hasClothingDetails = true;
				}
				this.tempHairShadow = this.inv.playerStatsReference.hairType * 50;
			}
			else if (base.GetComponentInParent<playerStats>().gender.Equals("Male"))
			{
				this.tempBottomClothing = 0;
				// Male back hair comes from two checks: styles 8 and 10 here, and 12–18, 21 and 23
				// in the next test. That test's else branch keeps 8 and 10 true, so this first
				// result is not lost.
				if (this.inv.playerStatsReference.hairType == 8 || this.inv.playerStatsReference.hairType == 10)
				{
					this.tempBackHair = this.tempHair;
					this.hasBackHair = true;
				}
				else
				{
					this.tempBackHair = this.tempHair;
					this.hasBackHair = false;
				}
				int maleHairOffset = 12;
				if (this.inv.playerStatsReference.hairType == maleHairOffset || this.inv.playerStatsReference.hairType == maleHairOffset + 1 || this.inv.playerStatsReference.hairType == maleHairOffset + 2 || this.inv.playerStatsReference.hairType == maleHairOffset + 3 || this.inv.playerStatsReference.hairType == maleHairOffset + 4 || this.inv.playerStatsReference.hairType == maleHairOffset + 5 || this.inv.playerStatsReference.hairType == maleHairOffset + 6 || this.inv.playerStatsReference.hairType == maleHairOffset + 9 || this.inv.playerStatsReference.hairType == maleHairOffset + 11)
				{
					this.tempBackHair = this.tempHair;
					this.hasBackHair = true;
				}
				else
				{
					this.tempBackHair = this.tempHair;
					this.hasBackHair = this.inv.playerStatsReference.hairType == 8 || this.inv.playerStatsReference.hairType == 10;
				}
				// Male front hair is on for styles 12, 14, 15, 16, 18, 21, 22 and 23, which are
				// offsets 0, 2–4, 6 and 9–11 from 12. Styles below 12 never get it.
				if (this.inv.playerStatsReference.hairType == maleHairOffset || this.inv.playerStatsReference.hairType == maleHairOffset + 2 || this.inv.playerStatsReference.hairType == maleHairOffset + 3 || this.inv.playerStatsReference.hairType == maleHairOffset + 4 || this.inv.playerStatsReference.hairType == maleHairOffset + 6 || this.inv.playerStatsReference.hairType == maleHairOffset + 9 || this.inv.playerStatsReference.hairType == maleHairOffset + 10 || this.inv.playerStatsReference.hairType == maleHairOffset + 11)
				{
					this.hasFrontHair = true;
				}
				else
				{
					this.hasFrontHair = false;
				}
				// Male page type 0 gives shirt and details with bottom 0. Other pages drop the
				// shirt and use bottom 100.
				if (this.inv.MaleCustomizationOutfitPageType == 0)
				{
					this.hasShirt = true;
					this.tempBottomClothing = 0;
					this.hasClothingDetails = true;
				}
				else
				{
					this.hasShirt = false;
					this.tempBottomClothing = 100;
					this.hasClothingDetails = false;
				}
				this.tempHairShadow = this.inv.playerStatsReference.hairType * 50;
			}
		}
		// Whatever branch ran, the shadow offset ends equal to tempHair, so it is 0 when type is
		// not Player.
		this.tempHairShadow = this.tempHair;
		// The face offset is faceType times 50. Face 5 is the only face that switches the eye
		// colour offset to 250; any other face uses 0.
		this.tempFaceType = this.inv.playerStatsReference.faceType * 50;
		if (this.inv.playerStatsReference.faceType == 5)
		{
			this.tempEyeColorType = 250;
			return;
		}
		this.tempEyeColorType = 0;
	}

	/// <summary>
	/// Makes the same decisions as SetBodyPartTypes, but every stat comes from the argument, so it
	/// can describe a character other than the one this component sits under. Hair is offset for
	/// any type, and the outfit choice uses pantsType instead of the customization page type. The
	/// argument must be non-null, since its hair and face are read for every type.
	/// </summary>
	private void SetBodyPartTypes2(playerStats playerStatsReferenceTemp)
	{
		if (this.inv.playerStatsReference == null)
		{
			this.inv.playerStatsReference = base.transform.GetComponentInParent<playerStats>();
		}
		this.tempHair = 0;
		this.tempHair = playerStatsReferenceTemp.hairType * 50;
		this.tempBackHair = 0;
		this.hasBackHair = false;
		this.hasFrontHair = false;
		this.hasShirt = false;
		this.hasClothingDetails = false;
		if (this.type.Equals(PlayerSpriteConstruction.playerType.Player))
		{
			if (playerStatsReferenceTemp.gender.Equals("Female"))
			{
				this.tempBottomClothing = 100;
				int femaleHairOffset = 12;
				if (playerStatsReferenceTemp.hairType >= 12)
				{
					if (playerStatsReferenceTemp.hairType == femaleHairOffset || playerStatsReferenceTemp.hairType == femaleHairOffset)
					{
						this.tempBackHair = this.tempHair;
						this.hasBackHair = true;
					}
					else
					{
						this.tempBackHair = this.tempHair;
						this.hasBackHair = false;
					}
				}
				else
				{
					if (playerStatsReferenceTemp.hairType == 0 || playerStatsReferenceTemp.hairType == 1 || playerStatsReferenceTemp.hairType == 2 || playerStatsReferenceTemp.hairType == 3 || playerStatsReferenceTemp.hairType == 4 || playerStatsReferenceTemp.hairType == 5 || playerStatsReferenceTemp.hairType == 6 || playerStatsReferenceTemp.hairType == 9 || playerStatsReferenceTemp.hairType == 11)
					{
						this.tempBackHair = this.tempHair;
						this.hasBackHair = true;
					}
					else
					{
						this.tempBackHair = this.tempHair;
						this.hasBackHair = false;
					}
					if (playerStatsReferenceTemp.hairType == 0 || playerStatsReferenceTemp.hairType == 2 || playerStatsReferenceTemp.hairType == 3 || playerStatsReferenceTemp.hairType == 4 || playerStatsReferenceTemp.hairType == 6 || playerStatsReferenceTemp.hairType == 9 || playerStatsReferenceTemp.hairType == 10 || playerStatsReferenceTemp.hairType == 11)
					{
						this.hasFrontHair = true;
					}
					else
					{
						this.hasFrontHair = false;
					}
				}
				// pantsType 0 maps the same way as female page type 0: no shirt and a bottom
				// offset of 100.
				if (playerStatsReferenceTemp.pantsType == 0)
				{
					this.hasShirt = false;
					this.tempBottomClothing = 100;
					this.hasClothingDetails = false;
				}
				else
				{
					this.hasShirt = true;
					this.tempBottomClothing = 0;
					this.hasClothingDetails = true;
				}
				this.tempHairShadow = playerStatsReferenceTemp.hairType * 50;
			}
			else if (playerStatsReferenceTemp.gender.Equals("Male"))
			{
				this.tempBottomClothing = 0;
				if (playerStatsReferenceTemp.hairType == 8 || playerStatsReferenceTemp.hairType == 10)
				{
					this.tempBackHair = this.tempHair;
					this.hasBackHair = true;
				}
				else
				{
					this.tempBackHair = this.tempHair;
					this.hasBackHair = false;
				}
				int maleHairOffset = 12;
				if (playerStatsReferenceTemp.hairType == maleHairOffset || playerStatsReferenceTemp.hairType == maleHairOffset + 1 || playerStatsReferenceTemp.hairType == maleHairOffset + 2 || playerStatsReferenceTemp.hairType == maleHairOffset + 3 || playerStatsReferenceTemp.hairType == maleHairOffset + 4 || playerStatsReferenceTemp.hairType == maleHairOffset + 5 || playerStatsReferenceTemp.hairType == maleHairOffset + 6 || playerStatsReferenceTemp.hairType == maleHairOffset + 9 || playerStatsReferenceTemp.hairType == maleHairOffset + 11)
				{
					this.tempBackHair = this.tempHair;
					this.hasBackHair = true;
				}
				else
				{
					this.tempBackHair = this.tempHair;
					this.hasBackHair = playerStatsReferenceTemp.hairType == 8 || playerStatsReferenceTemp.hairType == 10;
				}
				if (playerStatsReferenceTemp.hairType == maleHairOffset || playerStatsReferenceTemp.hairType == maleHairOffset + 2 || playerStatsReferenceTemp.hairType == maleHairOffset + 3 || playerStatsReferenceTemp.hairType == maleHairOffset + 4 || playerStatsReferenceTemp.hairType == maleHairOffset + 6 || playerStatsReferenceTemp.hairType == maleHairOffset + 9 || playerStatsReferenceTemp.hairType == maleHairOffset + 10 || playerStatsReferenceTemp.hairType == maleHairOffset + 11)
				{
					this.hasFrontHair = true;
				}
				else
				{
					this.hasFrontHair = false;
				}
				// For males, pantsType 0 means shirt with details and bottom 0, the opposite of
				// the female mapping above.
				if (playerStatsReferenceTemp.pantsType == 0)
				{
					this.hasShirt = true;
					this.tempBottomClothing = 0;
					this.hasClothingDetails = true;
				}
				else
				{
					this.hasShirt = false;
					this.tempBottomClothing = 100;
					this.hasClothingDetails = false;
				}
				this.tempHairShadow = playerStatsReferenceTemp.hairType * 50;
			}
		}
		this.tempHairShadow = this.tempHair;
		this.tempFaceType = playerStatsReferenceTemp.faceType * 50;
		if (playerStatsReferenceTemp.faceType == 5)
		{
			this.tempEyeColorType = 250;
			return;
		}
		this.tempEyeColorType = 0;
	}

	/// <summary>
	/// Fills a fresh 25-entry colorArray, one slot per layer index. Every slot starts opaque white,
	/// so indices not named below stay white. Every slot stays white when type is neither Player
	/// nor NPC. Player reads playerStats and NPC reads NPCStats from the parents; slot 9, clothing
	/// details, is only coloured for Player.
	/// </summary>
	public void CharacterSelectionChangeColors()
	{
		this.colorArray = new Color[25];
		for (int i = 0; i < this.colorArray.Length; i++)
		{
			this.colorArray[i] = default(Color);
			this.colorArray[i].r = 1f;
			this.colorArray[i].g = 1f;
			this.colorArray[i].b = 1f;
			this.colorArray[i].a = 1f;
			if (this.type.Equals(PlayerSpriteConstruction.playerType.Player))
			{
				playerStats componentInParent = base.GetComponentInParent<playerStats>();
				// The slot map shared by both branches is: 12 eyes, 8 pants, 9 details, 7 and 19
				// shirt, 3, 15 and 22 hair, 14 a darkened hair tone, 5, 10, 13 and 18 skin, and 6
				// shoes.
				if (i == 12)
				{
					this.colorArray[i].r = componentInParent.eyeColorR;
					this.colorArray[i].g = componentInParent.eyeColorG;
					this.colorArray[i].b = componentInParent.eyeColorB;
					this.colorArray[i].a = 1f;
				}
				if (i == 8)
				{
					this.colorArray[i].r = componentInParent.pantsColorR;
					this.colorArray[i].g = componentInParent.pantsColorG;
					this.colorArray[i].b = componentInParent.pantsColorB;
					this.colorArray[i].a = 1f;
				}
				if (i == 9)
				{
					this.colorArray[i].r = componentInParent.clothingDetailsColorR;
					this.colorArray[i].g = componentInParent.clothingDetailsColorG;
					this.colorArray[i].b = componentInParent.clothingDetailsColorB;
					this.colorArray[i].a = 1f;
				}
				if (i == 7 || i == 19)
				{
					this.colorArray[i].r = componentInParent.bodyShirtColorR;
					this.colorArray[i].g = componentInParent.bodyShirtColorG;
					this.colorArray[i].b = componentInParent.bodyShirtColorB;
					this.colorArray[i].a = 1f;
				}
				if (i == 3 || i == 15 || i == 22)
				{
					this.colorArray[i].r = componentInParent.hairColorR;
					this.colorArray[i].g = componentInParent.hairColorG;
					this.colorArray[i].b = componentInParent.hairColorB;
					this.colorArray[i].a = 1f;
				}
				// Slot 14 darkens the hair colour in HSV. Saturation drops by 0.25, and brightness
				// drops by 0.25 for males or 0.4 otherwise, each clamped at 0. For example, hair
				// with S 0.5 and V 0.3 gives S 0.25 with V 0.05 for a male, while any other gender
				// clamps V to 0, which is black.
				if (i == 14)
				{
					float hue;
					float saturation;
					float value;
					Color.RGBToHSV(new Color(componentInParent.hairColorR, componentInParent.hairColorG, componentInParent.hairColorB), out hue, out saturation, out value);
					if (base.GetComponentInParent<playerStats>().gender.Equals("Male"))
					{
						saturation -= 0.25f;
						if (saturation < 0f)
						{
							saturation = 0f;
						}
						value -= 0.25f;
						if (value < 0f)
						{
							value = 0f;
						}
					}
					else
					{
						saturation -= 0.25f;
						if (saturation < 0f)
						{
							saturation = 0f;
						}
						value -= 0.4f;
						if (value < 0f)
						{
							value = 0f;
						}
					}
					Color color = Color.HSVToRGB(hue, saturation, value);
					this.colorArray[i].r = color.r;
					this.colorArray[i].g = color.g;
					this.colorArray[i].b = color.b;
					this.colorArray[i].a = 1f;
				}
				if (i == 5 || i == 10 || i == 13 || i == 18)
				{
					this.colorArray[i].r = componentInParent.skinColorR;
					this.colorArray[i].g = componentInParent.skinColorG;
					this.colorArray[i].b = componentInParent.skinColorB;
					this.colorArray[i].a = 1f;
				}
				if (i == 6)
				{
					this.colorArray[i].r = componentInParent.shoesColorR;
					this.colorArray[i].g = componentInParent.shoesColorG;
					this.colorArray[i].b = componentInParent.shoesColorB;
					this.colorArray[i].a = 1f;
				}
			}
			else if (this.type.Equals(PlayerSpriteConstruction.playerType.NPC))
			{
				// Uses the same slot layout as the Player branch, minus slot 9, with stats taken
				// from the parent NPCStats.
				NPCStats componentInParent2 = base.GetComponentInParent<NPCStats>();
				if (i == 12)
				{
					this.colorArray[i].r = componentInParent2.eyeColorR;
					this.colorArray[i].g = componentInParent2.eyeColorG;
					this.colorArray[i].b = componentInParent2.eyeColorB;
					this.colorArray[i].a = 1f;
				}
				if (i == 8)
				{
					this.colorArray[i].r = componentInParent2.pantsColorR;
					this.colorArray[i].g = componentInParent2.pantsColorG;
					this.colorArray[i].b = componentInParent2.pantsColorB;
					this.colorArray[i].a = 1f;
				}
				if (i == 7 || i == 19)
				{
					this.colorArray[i].r = componentInParent2.bodyShirtColorR;
					this.colorArray[i].g = componentInParent2.bodyShirtColorG;
					this.colorArray[i].b = componentInParent2.bodyShirtColorB;
					this.colorArray[i].a = 1f;
				}
				if (i == 3 || i == 15 || i == 22)
				{
					this.colorArray[i].r = componentInParent2.hairColorR;
					this.colorArray[i].g = componentInParent2.hairColorG;
					this.colorArray[i].b = componentInParent2.hairColorB;
					this.colorArray[i].a = 1f;
				}
				if (i == 14)
				{
					float npcHue;
					float npcSaturation;
					float npcValue;
					Color.RGBToHSV(new Color(componentInParent2.hairColorR, componentInParent2.hairColorG, componentInParent2.hairColorB), out npcHue, out npcSaturation, out npcValue);
					if (base.GetComponentInParent<NPCStats>().gender.Equals("Male"))
					{
						npcSaturation -= 0.25f;
						if (npcSaturation < 0f)
						{
							npcSaturation = 0f;
						}
						npcValue -= 0.25f;
						if (npcValue < 0f)
						{
							npcValue = 0f;
						}
					}
					else
					{
						npcSaturation -= 0.25f;
						if (npcSaturation < 0f)
						{
							npcSaturation = 0f;
						}
						npcValue -= 0.4f;
						if (npcValue < 0f)
						{
							npcValue = 0f;
						}
					}
					Color color2 = Color.HSVToRGB(npcHue, npcSaturation, npcValue);
					this.colorArray[i].r = color2.r;
					this.colorArray[i].g = color2.g;
					this.colorArray[i].b = color2.b;
					this.colorArray[i].a = 1f;
				}
				if (i == 5 || i == 10 || i == 13 || i == 18)
				{
					this.colorArray[i].r = componentInParent2.skinColorR;
					this.colorArray[i].g = componentInParent2.skinColorG;
					this.colorArray[i].b = componentInParent2.skinColorB;
					this.colorArray[i].a = 1f;
				}
				if (i == 6)
				{
					this.colorArray[i].r = componentInParent2.shoesColorR;
					this.colorArray[i].g = componentInParent2.shoesColorG;
					this.colorArray[i].b = componentInParent2.shoesColorB;
					this.colorArray[i].a = 1f;
				}
			}
		}
	}

	private string filePath = "Player Textures";

	public enum playerType
	{
		Player,
		/// <summary>
		/// NPC is given the explicit value 50. The methods above compare with Equals on the enum,
		/// so only these two values take a branch.
		/// </summary>
		NPC = 50
	}
}
