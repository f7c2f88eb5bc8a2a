/*
 * On start, sets up every object tagged Flesh/BadNPC from the saved level index: fixed body and
 * gun stay times, and attack damage that grows with the level and is capped at 1. Levels outside
 * 26 to 30 also get shoot, attack and listen ranges that grow with the level and have their own
 * caps.
 */
using UnityEngine;

public class Difficulty : MonoBehaviour
{
    GameObject[] badNPCs;
    int currentLevel;

    void Start()
    {
        // A missing key reads as 0, giving zero damage and, through the default branch, zero
        // ranges.
        currentLevel = PlayerPrefs.GetInt("SelectedLevelIndex");
        badNPCs = GameObject.FindGameObjectsWithTag("Flesh/BadNPC");
        foreach (GameObject badNPC in badNPCs)
        {
            //控制伤害
            badNPC.GetComponent<CharacterDamage>().bodyStayTime = 5f;
            badNPC.GetComponent<CharacterDamage>().gunStayTime = 5f;
            // Damage is level times 0.1, so level 5 gives 0.5, and from level 11 it passes 1 and
            // is capped below.
            badNPC.GetComponent<NPCAttack>().damage = currentLevel * 0.1f;
            switch (currentLevel)
            {
                // Levels 26 to 30 leave the AI ranges untouched, and only the damage cap applies.
                case 26:
                case 27:
                case 28:
                case 29:
                case 30:
                    {
                        if (badNPC.GetComponent<NPCAttack>().damage > 1f)
                            badNPC.GetComponent<NPCAttack>().damage = 1f;
                        break;
                    }
                default:
                    {
                        //控制感知范围
                        badNPC.GetComponent<AI>().shootRange = currentLevel * 4f;
                        badNPC.GetComponent<AI>().attackRange = currentLevel * 2f;
                        badNPC.GetComponent<AI>().listenRange = currentLevel * 2f;
                        // Level 5 gives shoot 20, capped to 15, while attack and listen stay at 10
                        // until they reach their cap at level 15.
                        if (badNPC.GetComponent<AI>().shootRange > 15f)
                            badNPC.GetComponent<AI>().shootRange = 15f;
                        if (badNPC.GetComponent<AI>().attackRange > 30f)
                            badNPC.GetComponent<AI>().attackRange = 30f;
                        if (badNPC.GetComponent<AI>().listenRange > 30f)
                            badNPC.GetComponent<AI>().listenRange = 30f;
                        if (badNPC.GetComponent<NPCAttack>().damage > 1f)
                            badNPC.GetComponent<NPCAttack>().damage = 1f;
                        break;
                    }
            }
        }
    }
}
