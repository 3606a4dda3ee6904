/*
 * A serializable record of one skill-tree node: its position, name, description, point cost and
 * unlocked state.
 */
using System;
[Serializable]
public class SkillTreeData {
	public int skillPositionNumber;
	public string skillName = "Default Skill Name";
	public string skillDescription = "Default Skill Description.";
	public int skillPointsToUnlock = 1;
	public int unlockedSkill;

}
