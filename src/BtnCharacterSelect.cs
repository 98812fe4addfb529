/*
 * Handles the character-select buttons by passing a child label's text, or the input field's text,
 * to CharacterManager.
 */
using CharacterSelector.Scripts;
using UnityEngine;
using UnityEngine.UI;

public class BtnCharacterSelect : MonoBehaviour {
    public InputField CharacterName;
    void Start () {
	}

    void Update()
    {
        
    }

    public void SwitchCharacter()
    {
        // The character type is read from the child named "Text". Renaming that child makes Find
        // return null and this line throw.
        string CharacterType = this.transform.Find("Text").GetComponent<Text>().text;

        CharacterManager.Instance.SetCurrentCharacterType(CharacterType);
    }

    public void CreateCharacter()
    {
        CharacterManager.Instance.CreateCurrentCharacter(CharacterName.text);
    }
}
