/*
 * Switches a Unity UI between six screen panels and fills them with sprites and text. Each Show
 * method activates one panel and deactivates the other five, so navigation is just a call to the
 * wanted Show method. Setters write sword sprites, quest and answer texts, and info text into the
 * serialized components. Other code should set the main sword sprites before ShowGameOver, which
 * copies them onto the game-over images. The quest and info screens reset their scroll views to
 * the top each time they open.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class UiController : MonoBehaviour
{
    /// <summary>
    /// The six screen panels, all assigned in the Inspector.
    /// </summary>
    [SerializeField] private GameObject _intro, _startMenu, _main, _quest, _gameOver, _info;
    [SerializeField] private GameObject _startMenuResumeButton, _startMenuStartButton;
    [SerializeField] private Image _mainSwordHandle, _mainSwordGuard, _mainSwordBlade;
    [SerializeField] private GameObject _mainGoToQuestButton, _mainShowInfoButton;
    [SerializeField] private Text _questText, _answerQuestTextGood, _answerQuestTextNeutral, _answerQuestTextBad;
    [SerializeField] private Image _gameOverSwordHandle, _gameOverSwordGuard, _gameOverSwordBlade;
    [SerializeField] private Text _infoText;
    [SerializeField] private ScrollRect _scrollQuest, _scrollInfo;

    public void ShowIntro()
    {
        _intro.SetActive(true);

        _startMenu.SetActive(false);
        _main.SetActive(false);
        _quest.SetActive(false);
        _gameOver.SetActive(false);
        _info.SetActive(false);
    }

    public void ShowStartMenu()
    {
        _intro.SetActive(false);
        _startMenu.SetActive(true);

        _main.SetActive(false);
        _quest.SetActive(false);
        _gameOver.SetActive(false);
        _info.SetActive(false);
    }

    public void ShowMain()
    {
        _intro.SetActive(false);
        _startMenu.SetActive(false);
        _main.SetActive(true);

        _quest.SetActive(false);
        _gameOver.SetActive(false);
        _info.SetActive(false);
    }

    public void ShowQuest()
    {
        _intro.SetActive(false);
        _startMenu.SetActive(false);
        _main.SetActive(false);

        _quest.SetActive(true);
        _gameOver.SetActive(false);
        _info.SetActive(false);

        // A vertical normalized position of 1 is the top of the scroll view and 0 is the bottom,
        // so each visit to the quest screen starts at the top.
        SetQuestTextBasePosition();
        // This reassigns the text, and each call makes the string one character longer.
        _questText.text += " ";
    }

    public void ShowGameOver()
    {
        _intro.SetActive(false);
        _startMenu.SetActive(false);
        _main.SetActive(false);
        _quest.SetActive(false);

        _gameOver.SetActive(true);
        _info.SetActive(false);

        // This copies whatever sprites the SetMainSword methods last assigned, so the game-over
        // screen shows the sword as it was assembled.
        _gameOverSwordBlade.sprite = _mainSwordBlade.sprite;
        _gameOverSwordGuard.sprite = _mainSwordGuard.sprite;
        _gameOverSwordHandle.sprite = _mainSwordHandle.sprite;
    }

    public void ShowInfo()
    {
        _intro.SetActive(false);
        _startMenu.SetActive(false);
        _main.SetActive(false);
        _quest.SetActive(false);
        _gameOver.SetActive(false);

        _info.SetActive(true);

        // These lines also copy the sprites onto the game-over images, even though that panel
        // stays hidden here.
        _gameOverSwordBlade.sprite = _mainSwordBlade.sprite;
        _gameOverSwordGuard.sprite = _mainSwordGuard.sprite;
        _gameOverSwordHandle.sprite = _mainSwordHandle.sprite;

        _scrollInfo.verticalNormalizedPosition = 1;

        _infoText.text += " ";
    }

    public void ResumeButtonSetState(bool state)
    {
        // The button's own active flag serves as stored state, and GetResumeButtonState reads it
        // back.
        _startMenuResumeButton.SetActive(state);
    }

    public void SetMainSwordHandle(Sprite handle)
    {
        _mainSwordHandle.sprite = handle;
    }

    public void SetMainSwordGuard(Sprite guard)
    {
        _mainSwordGuard.sprite = guard;
    }

    public void SetMainSwordBlade(Sprite blade)
    {
        _mainSwordBlade.sprite = blade;
    }

    public void SetQuestText(string questText)
    {
        _questText.text = questText;
    }

    public void SetMainGoToQuestButton(bool state)
    {
        // Passing true shows the quest button and hides the info button, and false does the
        // reverse, so one of the two is visible.
        _mainGoToQuestButton.SetActive(state);
        _mainShowInfoButton.SetActive(!state);
    }

    /// <summary>
    /// Each argument goes to its own answer text in the order good, neutral, bad.
    /// </summary>
    public void SetAnswersForQuestText(string answerGood, string answerNeutral, string answerBad)
    {
        _answerQuestTextBad.text = answerBad;
        _answerQuestTextNeutral.text = answerNeutral;
        _answerQuestTextGood.text = answerGood;
    }

    public bool GetResumeButtonState()
    {
        // activeSelf reports only the button's own flag, so this can return true while the start
        // menu panel is hidden.
        return _startMenuResumeButton.activeSelf;
    }

    public void SetInfoText(string text)
    {
        _infoText.text = text;
    }

    public void SetQuestTextBasePosition()
    {
        _scrollQuest.verticalNormalizedPosition = 1;
    }
}
