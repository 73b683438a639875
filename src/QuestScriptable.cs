/*
 * Editor-created asset describing one quest: the question and three answers in Russian and
 * English, the part name each answer gives, which sword part it changes, one sprite per answer,
 * and PartNumber.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "Quest", menuName = "Quests/CreateQuest", order = 1)]
public class QuestScriptable : ScriptableObject
{
  [TextArea(3, 10)]
  public string QuestionRus;
  [TextArea(3, 10)]
  public string QuestionEng;
  [TextArea(3, 6)]
  public string PositiveAnswerRus;
  [TextArea(3, 6)]
  public string PositiveAnswerEng;
  [TextArea(3, 6)]
  public string NeutralAnswerRus;
  [TextArea(3, 6)]
  public string NeutralAnswerEng;
  [TextArea(3, 6)]
  public string NegativeAnswerRus;
  [TextArea(3, 6)]
  public string NegativeAnswerEng;
  public string SwordPartNamePositiveAnswerRus;
  public string SwordPartNamePositiveAnswerEng;
  public string SwordPartNameNeutralAnswerRus;
  public string SwordPartNameNeutralAnswerEng;
  public string SwordPartNameNegativeAnswerRus;
  public string SwordPartNameNegativeAnswerEng;

  public SwordPart TypeOfPart;
  public Sprite PositiveSprite;
  public Sprite NegativeSprite;
  public Sprite NeutralSprite;
  /// <summary>
  /// GameController saves this value as the sprite index for a positive answer, plus 1 for negative
  /// and plus 2 for neutral.
  /// </summary>
  public int PartNumber;
}
