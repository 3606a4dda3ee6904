// Stand-in for the snowboarding level's package (namespace Snowboard): the level's score display, which a run
// starts at zero; the game's SnowboardingLogic adds the bonuses to it.
using TMPro;
using UnityEngine;

namespace Snowboard
{
    public class UILevel : MonoBehaviour
    {
        public int m_levelScore;
        public TextMeshProUGUI m_scoreText;

        private void OnEnable()
        {
            m_levelScore = 0;
            if (m_scoreText != null)
            {
                m_scoreText.text = "Score: " + m_levelScore.ToString();
            }
        }
    }
}
