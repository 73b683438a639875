/*
 * Drives the sword-forging game's screen flow. Button handlers read and write progress through
 * BaseSave, push text and sprites into UiController, and hand each screen change to Fade.Show. A
 * run starts with StartGame, which resets progress. Each answer handler then applies the current
 * entry of Quests, stores the chosen part and advances the saved quest index until it reaches
 * Quests.Length, at which point GameOver runs. Positive and negative answers move reputation up or
 * down, and reputation later picks one of three info texts.
 */
using UnityEngine;

public class GameController : MonoBehaviour
{
  public UiController UiController;
  /// <summary>
  /// Handles, Guards and Blades are indexed by the saved part numbers. The answer handlers store
  /// PartNumber, PartNumber + 1 or PartNumber + 2, so each array must hold those indexes for resume
  /// to show the right part.
  /// </summary>
  public Sprite[] Handles;
  public Sprite[] Guards;
  public Sprite[] Blades;
  /// <summary>
  /// Quests are listed in play order. The saved quest number indexes this array, and a run ends
  /// once that number equals Length.
  /// </summary>
  public QuestScriptable[] Quests;
  /// <summary>
  /// StartMenuStart_Click shows this popup to confirm replacing a resumable run; StartGame hides it
  /// again.
  /// </summary>
  public MessagePopup MessagePopup;
  public MessagePopup RateUsPopup;
  public FadeMask Fade;
  public SwordName SwordName;
  public SoundController Sound;
  public Ads Ads;

  /// <summary>
  /// Unity runs Awake before any Start, so the Amplitude client is initialised before GameOver logs
  /// to it.
  /// </summary>
  private void Awake()
  {
    var amplitude = Amplitude.Instance;
    amplitude.logging = true;
    amplitude.init("YOUR_AMPLITUDE_API_KEY");
  }

  /// <summary>
  /// On first launch the intro has not been played, so resume is disabled and the intro is shown;
  /// IntroShowStartMenu later marks it as played. Later launches go straight to the start menu with
  /// a banner. In both cases SwordName.Init shows the saved name.
  /// </summary>
  void Start()
  {
    if (!BaseSave.GetIntroState())
    {
      UiController.ResumeButtonSetState(false);
      UiController.ShowIntro();
    }
    else
    {
      UiController.ShowStartMenu();
      Ads.ShowBanner();
    }

    SwordName.Init();
  }

  public void StartMenuResume_Click()
  {
    // Resuming rebuilds the main screen from saved state. The quest button is enabled only while
    // the run is not over, and each sprite comes from its saved part index.
    UiController.SetMainGoToQuestButton(!BaseSave.GetGameOverState());
    UiController.SetMainSwordHandle(Handles[BaseSave.GetHandleNumber()]);
    UiController.SetMainSwordGuard(Guards[BaseSave.GetGuardNumber()]);
    UiController.SetMainSwordBlade(Blades[BaseSave.GetBladeNumber()]);
    // The screen switch is passed to Fade as a callback rather than called directly.
    Fade.Show(UiController.ShowMain);
    Sound.PlayClick();
  }

  public void StartMenuStart_Click()
  {
    Sound.PlayClick();
    // The resume button is active only when there is a run to resume, so starting over first asks
    // for confirmation through MessagePopup instead of wiping progress.
    if (UiController.GetResumeButtonState())
    {
      MessagePopup.Show();
    }
    else
    {
      StartGame();
    }
  }

  /// <summary>
  /// Resets saved progress to a fresh run: quest 0, default sword, reputation 0, not over, and the
  /// default name. Hide comes first, so this works both when called directly and from the
  /// confirmation popup. The sprites are then read back from BaseSave, so the main screen shows
  /// whatever ResetSword stored.
  /// </summary>
  public void StartGame()
  {
    MessagePopup.Hide();
    BaseSave.SetQuestNumber(0);
    BaseSave.ResetSword();
    BaseSave.SetReputation(0);
    BaseSave.SetGameOverState(false);
    SwordName.SetBaseName();
    UiController.ResumeButtonSetState(false);
    // The game-over state was just set to false, so this enables the quest button.
    UiController.SetMainGoToQuestButton(!BaseSave.GetGameOverState());
    UiController.SetMainSwordHandle(Handles[BaseSave.GetHandleNumber()]);
    UiController.SetMainSwordGuard(Guards[BaseSave.GetGuardNumber()]);
    UiController.SetMainSwordBlade(Blades[BaseSave.GetBladeNumber()]);
    Fade.Show(UiController.ShowMain);
  }

  public void MainGoToStartMenu_Click()
  {
    Sound.PlayClick();
    Fade.Show(UiController.ShowStartMenu);
    // Leaving the main screen makes the current run resumable from the start menu.
    UiController.ResumeButtonSetState(true);
  }

  public void MainGoToQuest_Click()
  {
    Sound.PlayClick();
    // Any system language other than Russian gets the English texts.
    if (Application.systemLanguage == SystemLanguage.Russian)
    {
      // The saved quest number indexes Quests. GameOver saves the over state that disables this
      // button once the index has reached Quests.Length.
      UiController.SetQuestText(Quests[BaseSave.GetQuestNumber()].QuestionRus);
      UiController.SetAnswersForQuestText(
        Quests[BaseSave.GetQuestNumber()].PositiveAnswerRus,
        Quests[BaseSave.GetQuestNumber()].NeutralAnswerRus,
        Quests[BaseSave.GetQuestNumber()].NegativeAnswerRus);
    }
    else
    {
      UiController.SetQuestText(Quests[BaseSave.GetQuestNumber()].QuestionEng);
      UiController.SetAnswersForQuestText(
        Quests[BaseSave.GetQuestNumber()].PositiveAnswerEng,
        Quests[BaseSave.GetQuestNumber()].NeutralAnswerEng,
        Quests[BaseSave.GetQuestNumber()].NegativeAnswerEng);
    }

    Fade.Show(UiController.ShowQuest);
  }

  /// <summary>
  /// Applies the positive answer to the current quest: it names the part, raises reputation by 1,
  /// stores the part name and PartNumber, shows PositiveSprite and advances the quest index. Every
  /// read of Quests happens before SetQuestNumber, because after it the same expression points at
  /// the next quest.
  /// </summary>
  public void QuestPositive_Click()
  {
    Sound.PlayClick();
    SwordName.SetName(Application.systemLanguage == SystemLanguage.Russian
        ? Quests[BaseSave.GetQuestNumber()].SwordPartNamePositiveAnswerRus
        : Quests[BaseSave.GetQuestNumber()].SwordPartNamePositiveAnswerEng, Quests[BaseSave.GetQuestNumber()].TypeOfPart);
    BaseSave.SetReputation(BaseSave.GetReputation() + 1);
    // Only the part named by TypeOfPart changes; the other two keep their saved sprite and index.
    switch (Quests[BaseSave.GetQuestNumber()].TypeOfPart)
    {
      case SwordPart.hanlde:
        BaseSave.SetHandleName(Application.systemLanguage == SystemLanguage.Russian
          ? Quests[BaseSave.GetQuestNumber()].SwordPartNamePositiveAnswerRus
          : Quests[BaseSave.GetQuestNumber()].SwordPartNamePositiveAnswerEng);
        UiController.SetMainSwordHandle(
          Quests[BaseSave.GetQuestNumber()].PositiveSprite);
        BaseSave.SetHandleNumber(
          Quests[BaseSave.GetQuestNumber()].PartNumber);
        BaseSave.SetQuestNumber(
          BaseSave.GetQuestNumber() + 1);
        // A quest number equal to Quests.Length after the increment means the last quest was just
        // answered. For example, with 3 quests, answering index 2 gives 3 and ends the run. The
        // return skips the ad and the fade to the main screen.
        if (Quests.Length <= BaseSave.GetQuestNumber())
        {
          Fade.Show(GameOver);
          return;
        }
        break;
      case SwordPart.guard:
        BaseSave.SetGuardName(Application.systemLanguage == SystemLanguage.Russian
          ? Quests[BaseSave.GetQuestNumber()].SwordPartNamePositiveAnswerRus
          : Quests[BaseSave.GetQuestNumber()].SwordPartNamePositiveAnswerEng);
        UiController.SetMainSwordGuard(
          Quests[BaseSave.GetQuestNumber()].PositiveSprite);
        BaseSave.SetGuardNumber(
          Quests[BaseSave.GetQuestNumber()].PartNumber);
        BaseSave.SetQuestNumber(
          BaseSave.GetQuestNumber() + 1);
        if (Quests.Length <= BaseSave.GetQuestNumber())
        {
          Fade.Show(GameOver);
          return;
        }
        break;
      case SwordPart.blade:
        BaseSave.SetBladeName(Application.systemLanguage == SystemLanguage.Russian
          ? Quests[BaseSave.GetQuestNumber()].SwordPartNamePositiveAnswerRus
          : Quests[BaseSave.GetQuestNumber()].SwordPartNamePositiveAnswerEng);
        UiController.SetMainSwordBlade(
          Quests[BaseSave.GetQuestNumber()].PositiveSprite);
        BaseSave.SetBladeNumber(
          Quests[BaseSave.GetQuestNumber()].PartNumber);
        BaseSave.SetQuestNumber(
          BaseSave.GetQuestNumber() + 1);
        if (Quests.Length <= BaseSave.GetQuestNumber())
        {
          Fade.Show(GameOver);
          return;
        }
        break;
    }

    UiController.SetMainGoToQuestButton(!BaseSave.GetGameOverState());
    // An ad plays after every second answer. Answering index 1 gives 2, and 2 % 2 == 0, so a video
    // plays; answering index 2 gives 3, so none plays.
    if (BaseSave.GetQuestNumber() % 2 == 0)
    {
      Ads.ShowVideoGoogle();
    }

    Fade.Show(UiController.ShowMain);
  }

  /// <summary>
  /// Follows QuestPositive_Click but uses the negative texts and NegativeSprite, lowers reputation
  /// by 1 and stores PartNumber + 1. The matching sprite array must therefore hold the negative art
  /// at that index for resume to show it.
  /// </summary>
  public void QuestNegative_Click()
  {
    Sound.PlayClick();
    SwordName.SetName(Application.systemLanguage == SystemLanguage.Russian
          ? Quests[BaseSave.GetQuestNumber()].SwordPartNameNegativeAnswerRus
          : Quests[BaseSave.GetQuestNumber()].SwordPartNameNegativeAnswerEng, Quests[BaseSave.GetQuestNumber()].TypeOfPart);
    // Reputation has no bounds. Six negative answers with no positive ones give -6, which the info
    // handlers treat as the dark text.
    BaseSave.SetReputation(BaseSave.GetReputation() - 1);
    switch (Quests[BaseSave.GetQuestNumber()].TypeOfPart)
    {
      case SwordPart.hanlde:
        BaseSave.SetHandleName(Application.systemLanguage == SystemLanguage.Russian
          ? Quests[BaseSave.GetQuestNumber()].SwordPartNameNegativeAnswerRus
          : Quests[BaseSave.GetQuestNumber()].SwordPartNameNegativeAnswerEng);
        UiController.SetMainSwordHandle(
          Quests[BaseSave.GetQuestNumber()].NegativeSprite);
        BaseSave.SetHandleNumber(
          Quests[BaseSave.GetQuestNumber()].PartNumber + 1);
        BaseSave.SetQuestNumber(
          BaseSave.GetQuestNumber() + 1);
        if (Quests.Length <= BaseSave.GetQuestNumber())
        {
          Fade.Show(GameOver);
          return;
        }
        break;
      case SwordPart.guard:
        BaseSave.SetGuardName(Application.systemLanguage == SystemLanguage.Russian
          ? Quests[BaseSave.GetQuestNumber()].SwordPartNameNegativeAnswerRus
          : Quests[BaseSave.GetQuestNumber()].SwordPartNameNegativeAnswerEng);
        UiController.SetMainSwordGuard(
          Quests[BaseSave.GetQuestNumber()].NegativeSprite);
        BaseSave.SetGuardNumber(
          Quests[BaseSave.GetQuestNumber()].PartNumber + 1);
        BaseSave.SetQuestNumber(
          BaseSave.GetQuestNumber() + 1);
        if (Quests.Length <= BaseSave.GetQuestNumber())
        {
          Fade.Show(GameOver);
          return;
        }
        break;
      case SwordPart.blade:
        BaseSave.SetBladeName(Application.systemLanguage == SystemLanguage.Russian
          ? Quests[BaseSave.GetQuestNumber()].SwordPartNameNegativeAnswerRus
          : Quests[BaseSave.GetQuestNumber()].SwordPartNameNegativeAnswerEng);
        UiController.SetMainSwordBlade(
          Quests[BaseSave.GetQuestNumber()].NegativeSprite);
        BaseSave.SetBladeNumber(
          Quests[BaseSave.GetQuestNumber()].PartNumber + 1);
        BaseSave.SetQuestNumber(
          BaseSave.GetQuestNumber() + 1);
        if (Quests.Length <= BaseSave.GetQuestNumber())
        {
          Fade.Show(GameOver);
          return;
        }
        break;
    }

    UiController.SetMainGoToQuestButton(!BaseSave.GetGameOverState());
    if (BaseSave.GetQuestNumber() % 2 == 0)
    {
      Ads.ShowVideoGoogle();
    }

    Fade.Show(UiController.ShowMain);
  }

  /// <summary>
  /// Same flow with the neutral texts and NeutralSprite. It stores PartNumber + 2 and leaves
  /// reputation unchanged, so only positive and negative answers move it.
  /// </summary>
  public void QuestNeutral_Click()
  {
    Sound.PlayClick();
    SwordName.SetName(Application.systemLanguage == SystemLanguage.Russian
          ? Quests[BaseSave.GetQuestNumber()].SwordPartNameNeutralAnswerRus
          : Quests[BaseSave.GetQuestNumber()].SwordPartNameNeutralAnswerEng, Quests[BaseSave.GetQuestNumber()].TypeOfPart);
    switch (Quests[BaseSave.GetQuestNumber()].TypeOfPart)
    {
      case SwordPart.hanlde:
        BaseSave.SetHandleName(Application.systemLanguage == SystemLanguage.Russian
          ? Quests[BaseSave.GetQuestNumber()].SwordPartNameNeutralAnswerRus
          : Quests[BaseSave.GetQuestNumber()].SwordPartNameNeutralAnswerEng);
        UiController.SetMainSwordHandle(Quests[BaseSave.GetQuestNumber()].NeutralSprite);
        BaseSave.SetHandleNumber(Quests[BaseSave.GetQuestNumber()].PartNumber + 2);
        BaseSave.SetQuestNumber(BaseSave.GetQuestNumber() + 1);
        if (Quests.Length <= BaseSave.GetQuestNumber())
        {
          Fade.Show(GameOver);
          return;
        }
        break;
      case SwordPart.guard:
        BaseSave.SetGuardName(Application.systemLanguage == SystemLanguage.Russian
          ? Quests[BaseSave.GetQuestNumber()].SwordPartNameNeutralAnswerRus
          : Quests[BaseSave.GetQuestNumber()].SwordPartNameNeutralAnswerEng);
        UiController.SetMainSwordGuard(Quests[BaseSave.GetQuestNumber()].NeutralSprite);
        BaseSave.SetGuardNumber(Quests[BaseSave.GetQuestNumber()].PartNumber + 2);
        BaseSave.SetQuestNumber(BaseSave.GetQuestNumber() + 1);
        if (Quests.Length <= BaseSave.GetQuestNumber())
        {
          Fade.Show(GameOver);
          return;
        }
        break;
      case SwordPart.blade:
        BaseSave.SetBladeName(Application.systemLanguage == SystemLanguage.Russian
          ? Quests[BaseSave.GetQuestNumber()].SwordPartNameNeutralAnswerRus
          : Quests[BaseSave.GetQuestNumber()].SwordPartNameNeutralAnswerEng);
        UiController.SetMainSwordBlade(Quests[BaseSave.GetQuestNumber()].NeutralSprite);
        BaseSave.SetBladeNumber(Quests[BaseSave.GetQuestNumber()].PartNumber + 2);
        BaseSave.SetQuestNumber(BaseSave.GetQuestNumber() + 1);
        if (Quests.Length <= BaseSave.GetQuestNumber())
        {
          Fade.Show(GameOver);
          return;
        }
        break;
    }

    UiController.SetMainGoToQuestButton(!BaseSave.GetGameOverState());
    if (BaseSave.GetQuestNumber() % 2 == 0)
    {
      Ads.ShowVideoGoogle();
    }

    Fade.Show(UiController.ShowMain);
  }

  /// <summary>
  /// Ends the run: logs the event, saves the over state, disables the quest and resume buttons and
  /// shows the game-over screen. The answer handlers pass it to Fade.Show, and the saved quest
  /// number stays at Quests.Length.
  /// </summary>
  public void GameOver()
  {
    Amplitude.Instance.logEvent("GameOver");
    BaseSave.SetGameOverState(true);
    UiController.SetMainGoToQuestButton(!BaseSave.GetGameOverState());
    UiController.ShowGameOver();
    UiController.ResumeButtonSetState(false);
  }

  /// <summary>
  /// Picks one of three texts by reputation: -6 or lower, 6 or higher, or otherwise the middle
  /// text. For example, reputation 2 gives the balanced text and -7 gives the first.
  /// </summary>
  public void ShowInfo_Click()
  {
    Sound.PlayClick();
    if (BaseSave.GetReputation() <= -6)
    {
      UiController.SetInfoText(Application.systemLanguage == SystemLanguage.Russian
        ? "Любое существо, мимолетом взглянув на ваш меч, впадет в первобытный ужас. Всегда покрытый застарелой кровью, он пышет в лицо жаром преисподней, каждая душа, сраженная этим лезвием, навеки становится пленником в глубине стали. Последние крики жертв меча исходят от вибрирующего клинка, сливаясь в невыносимый, дикий вой полный отчаяния. У вас только одна цель – разрушение. Испепеляя города и страны, вы наслаждаетесь собственной мощью.Вы веселитесь, проливая реки крови, уничтожая целые народы.Воплощение безумия и хаоса, повелитель боли и страха – у вас много имен. \n"
        : "Any creature, glancing at your sword with a Mimosa, falls into the primitive horror. Always covered with old blood, he puffs in the face of the heat of the underworld, every soul, fought with this blade, forever becomes a prisoner in the depths of steel. The last cries of the victims of the sword emanate from a vibrating blade, merging in unbearable, wild howl of despair. You have only one goal – destruction.Destroying the city and the country, you enjoy its own power.You have fun spilling rivers of blood, destroying entire Nations.The embodiment of madness and chaos, the Lord of pain and fear – you have a lot of names. \n");
    }
    else if (BaseSave.GetReputation() >= 6)
    {
      UiController.SetInfoText(Application.systemLanguage == SystemLanguage.Russian
        ? "Ваш меч – благословение самого Создателя. Волны света исходят от лезвия, согревая всех нуждающихся. Ваш меч солнечный луч рассекающий тьму.Глас небес, несущий слово истины в самые дремучие места в мире. Берясь за рукоять, вы ощущаете покой и уверенность.Свет внутри вас сливается с аурой меча.Вы превратили орудие убийства в нечто совсем иное – доставая его из ножен, тьма обращается в свет, зло уступает место добру, отступают болезни, голод и войны.Сама смерть не спешит приближаться, избегая объятого светом клинка.\n"
        : "Your sword is the blessing of the Creator himself. Light waves emanate from the blade, warming all those in need. Your sword is a ray of sunshine cutting the darkness.The voice of heaven, bringing the word of truth to the densest places in the world. Taking up the handle, you feel peace and confidence.The light within you merges with the aura of the sword.You have turned the murder weapon into something completely different - taking it out of its sheath, darkness turns into light, evil gives way to good, retreat disease, hunger and war.Death itself is not in a hurry to approach, avoiding the light hugged blade.\n");
    }
    else
    {
      UiController.SetInfoText(Application.systemLanguage == SystemLanguage.Russian
        ? "Ваш меч идеально сбалансирован и находится в равновесии. Ангельский свет и адское пламя не оставляют ни следа на его зеркальном лезвии. В клинке вашего меча неразрывно соединились свет и тьма.Находясь в ваших руках, он становится судьей, который выносит приговор – жизнь или смерть. Над вами не властны эмоции, людям, поднявшимся над добром и злом суждено сохранять баланс сил в этом мире.Войны и крестовые походы, страсть и любовь, тщеславие и гордость – все это оставлено вами.Вы неподкупный арбитр между светом и тьмой.\n"
        : "Your sword is perfectly balanced and in equilibrium. Angel light and Hellfire don't leave a trace on its mirrored blade. The blade of your sword are inextricably connected light and darkness.Being in your hands, he becomes the judge who sentences – life or death. Emotions have no power over you.People who have risen above good and evil are destined to maintain a balance of power in this world.Wars and Crusades, passion and love, vanity and pride are all left to you.You are a bona fide arbiter between light and darkness.\n");
    }
    Fade.Show(UiController.ShowInfo);
  }

  /// <summary>
  /// Same text choice as ShowInfo_Click, reached from the game-over screen, with a rewarded video
  /// requested first.
  /// </summary>
  public void ShowInfoFromGameOver_Click()
  {
    Ads.ShowRewardedVideoGoogle();
    Sound.PlayClick();
    if (BaseSave.GetReputation() <= -6)
    {
      UiController.SetInfoText(Application.systemLanguage == SystemLanguage.Russian
        ? "Любое существо, мимолетом взглянув на ваш меч, впадет в первобытный ужас. Всегда покрытый застарелой кровью, он пышет в лицо жаром преисподней, каждая душа, сраженная этим лезвием, навеки становится пленником в глубине стали. Последние крики жертв меча исходят от вибрирующего клинка, сливаясь в невыносимый, дикий вой полный отчаяния. У вас только одна цель – разрушение. Испепеляя города и страны, вы наслаждаетесь собственной мощью.Вы веселитесь, проливая реки крови, уничтожая целые народы.Воплощение безумия и хаоса, повелитель боли и страха – у вас много имен. \n"
        : "Any creature, glancing at your sword with a Mimosa, falls into the primitive horror. Always covered with old blood, he puffs in the face of the heat of the underworld, every soul, fought with this blade, forever becomes a prisoner in the depths of steel. The last cries of the victims of the sword emanate from a vibrating blade, merging in unbearable, wild howl of despair. You have only one goal – destruction.Destroying the city and the country, you enjoy its own power.You have fun spilling rivers of blood, destroying entire Nations.The embodiment of madness and chaos, the Lord of pain and fear – you have a lot of names. \n");
    }
    else if (BaseSave.GetReputation() >= 6)
    {
      UiController.SetInfoText(Application.systemLanguage == SystemLanguage.Russian
        ? "Ваш меч – благословение самого Создателя. Волны света исходят от лезвия, согревая всех нуждающихся. Ваш меч солнечный луч рассекающий тьму.Глас небес, несущий слово истины в самые дремучие места в мире. Берясь за рукоять, вы ощущаете покой и уверенность.Свет внутри вас сливается с аурой меча.Вы превратили орудие убийства в нечто совсем иное – доставая его из ножен, тьма обращается в свет, зло уступает место добру, отступают болезни, голод и войны.Сама смерть не спешит приближаться, избегая объятого светом клинка.\n"
        : "Your sword is the blessing of the Creator himself. Light waves emanate from the blade, warming all those in need. Your sword is a ray of sunshine cutting the darkness.The voice of heaven, bringing the word of truth to the densest places in the world. Taking up the handle, you feel peace and confidence.The light within you merges with the aura of the sword.You have turned the murder weapon into something completely different - taking it out of its sheath, darkness turns into light, evil gives way to good, retreat disease, hunger and war.Death itself is not in a hurry to approach, avoiding the light hugged blade.\n");
    }
    else
    {
      UiController.SetInfoText(Application.systemLanguage == SystemLanguage.Russian
        ? "Ваш меч идеально сбалансирован и находится в равновесии. Ангельский свет и адское пламя не оставляют ни следа на его зеркальном лезвии. В клинке вашего меча неразрывно соединились свет и тьма.Находясь в ваших руках, он становится судьей, который выносит приговор – жизнь или смерть. Над вами не властны эмоции, людям, поднявшимся над добром и злом суждено сохранять баланс сил в этом мире.Войны и крестовые походы, страсть и любовь, тщеславие и гордость – все это оставлено вами.Вы неподкупный арбитр между светом и тьмой.\n"
        : "Your sword is perfectly balanced and in equilibrium. Angel light and Hellfire don't leave a trace on its mirrored blade. The blade of your sword are inextricably connected light and darkness.Being in your hands, he becomes the judge who sentences – life or death. Emotions have no power over you.People who have risen above good and evil are destined to maintain a balance of power in this world.Wars and Crusades, passion and love, vanity and pride are all left to you.You are a bona fide arbiter between light and darkness.\n");
    }
    Fade.Show(UiController.ShowInfo);
  }

  /// <summary>
  /// Records that the intro was played so Start skips it on later launches. It then goes to the
  /// start menu with the banner, as Start would.
  /// </summary>
  public void IntroShowStartMenu()
  {
    BaseSave.SetIntroStatePlayed();
    Sound.PlayClick();
    Fade.Show(UiController.ShowStartMenu);
    Ads.ShowBanner();
  }

  /// <summary>
  /// Returns to the main screen. GameOver already disabled its quest button, so the finished sword
  /// can be viewed but not changed.
  /// </summary>
  public void GameOverToMainMenu_Click()
  {
    Fade.Show(UiController.ShowMain);
  }

  public void InfoToMainMenu_Click()
  {
    // The rate popup is offered only once and only after a finished run; the flag is set when it
    // is shown.
    if (!BaseSave.GetRateUsState() && BaseSave.GetGameOverState())
    {
      RateUsPopup.Show();
      BaseSave.SetRateUsState();
    }

    Fade.Show(UiController.ShowMain);
  }

  /// <summary>
  /// Setting the rated flag here as well keeps InfoToMainMenu_Click from showing the popup again.
  /// It then hides the popup and opens the store listing through Application.OpenURL.
  /// </summary>
  public void RateUs()
  {
    BaseSave.SetRateUsState();
    RateUsPopup.Hide();
    Application.OpenURL("market://details?id=com.ZalvaNor.WhatIsYourSword");
  }
}
