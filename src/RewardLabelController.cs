/*
 * Twenty-five seconds after Start, shows HiddenString on its UILabel and plays anim_hiddenText.
 * This happens only when levelNumberToShow parses as an integer equal to CurrentLevel, which
 * defaults to 1.
 */
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;

public class RewardLabelController : MonoBehaviour
{
    int selectedLevel;
    string lvlNo;
    string hiddenTextt;
    // Use this for initialization
    void Awake()
    {
    }
    void Start()
    {
        Invoke("ShowRewardLabel", 25);
        lvlNo = PlayerPrefs.GetString("levelNumberToShow");
        hiddenTextt = PlayerPrefs.GetString("HiddenString");
        selectedLevel = PlayerPrefs.GetInt("CurrentLevel", 1);
    }
   // Update is called once per frame
    void Update()
    {
    }
    
    void ShowRewardLabel()
    {
        int levelToShow;
        // The prefs are read once in Start, so later changes are not seen. A non-numeric value
        // shows nothing.
        if (int.TryParse(lvlNo, out levelToShow) && levelToShow == selectedLevel)
        {
            GetComponent<UILabel>().text = hiddenTextt;
            GetComponent<Animation>().Play("anim_hiddenText");
        }
    }
}
