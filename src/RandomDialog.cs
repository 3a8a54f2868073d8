/*
 * Sets Dialog_Speech every frame to one of twelve fixed lines. Which_Character 1, 2 or 3 picks a
 * set of four, and Which_Dialog 0 to 3 picks the line within that set. Nothing here chooses either
 * index, and any value out of range leaves the text unchanged. Character 2's lines splice in
 * GameData's Current_Boss_Name.
 */
using UnityEngine;
using UnityEngine.UI;

public class RandomDialog : MonoBehaviour {

	public GameObject Game_Data_Save;
	public Text Dialog_Speech;
	public int Which_Dialog;
	/// <summary>
	/// Defaults to the first set, so a component left unconfigured shows character 1's lines.
	/// </summary>
	public int Which_Character = 1;

	void Start () {
		
	}

	void Update () {

		// All three sets wait for the GameData lookup, even though only character 2's lines read
		// from it.
		if (Game_Data_Save != null) {

			if (Which_Character == 1) {
				
				// Dialog_Speech is already a Text, so GetComponent<Text> fetches the Text on its
				// own object.
				if (Which_Dialog == 0) {
					Dialog_Speech.GetComponent<Text> ().text = "Heard that you guys are in trouble, what seems to be the problem officer?";
				} else if (Which_Dialog == 1) {
					Dialog_Speech.GetComponent<Text> ().text = "I've been fighting crime all day what could possibly go wrong this time?";
				} else if (Which_Dialog == 2) {
					Dialog_Speech.GetComponent<Text> ().text = "It looks like you guys need help, what can I do you for?";
				} else if (Which_Dialog == 3) {
					Dialog_Speech.GetComponent<Text> ().text = "Who's the maniac causing trouble in the steets this time?";
				}
			
			} else if (Which_Character == 2) {

				// These lines are rebuilt every frame, so a changed Current_Boss_Name shows on the
				// next Update. For a boss name B, Which_Dialog 1 gives text that begins with B
				// followed by " has gone rampage".
				if (Which_Dialog == 0) {
					Dialog_Speech.GetComponent<Text> ().text = "A very dangerous criminal mastermine who goes by the name '" + Game_Data_Save.GetComponent<GameData> ().Current_Boss_Name + "' is currently on the loose. The thugs you've beaten and brought to us were from his operations, now he's all alone.";
				} else if (Which_Dialog == 1) {
					Dialog_Speech.GetComponent<Text> ().text = "" + Game_Data_Save.GetComponent<GameData> ().Current_Boss_Name + " has gone rampage thoughout the city and no one can stop him. We need your help to take him down.";
				} else if (Which_Dialog == 2) {
					Dialog_Speech.GetComponent<Text> ().text = "We're having a another problem with " + Game_Data_Save.GetComponent<GameData> ().Current_Boss_Name + ", the criminal won't stop causing trouble and seems too over powered for us to handle.";
				} else if (Which_Dialog == 3) {
					Dialog_Speech.GetComponent<Text> ().text = "Some creep named '" + Game_Data_Save.GetComponent<GameData> ().Current_Boss_Name + "' is sending threats to the police, punk thinks he can mess with us when we've got the Power Spider. Go teach him a lesson.";
				}

			} else if (Which_Character == 3) {

				// Character 3's lines are fixed text, selected the same way by Which_Dialog.
				if (Which_Dialog == 0) {
					Dialog_Speech.GetComponent<Text> ().text = "I think it's about time they learn how powerful I really am.";
				} else if (Which_Dialog == 1) {
					Dialog_Speech.GetComponent<Text> ().text = "Time to kick ass and chew gum, and I'm all out of gum.";
				} else if (Which_Dialog == 2) {
					Dialog_Speech.GetComponent<Text> ().text = "He's getting ready for a world of pain.";
				} else if (Which_Dialog == 3) {
					Dialog_Speech.GetComponent<Text> ().text = "It's time to show the true meaning of vengeance.";
				}

			}

		} else {
			Game_Data_Save = GameObject.Find ("Game_Data_Save");
		}

	}
}
