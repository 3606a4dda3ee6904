using TMPro;
using UnityEngine;

namespace Snowboard
{
    // The snowboarding level's score display: a run starts at zero; bonuses add to the score (SnowboardingLogic).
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
