/*
 * Shows the sword's three-part name in its Text component and caches the parts in three fields.
 * Init loads the saved names and must run before SetName or SetBaseName, because it fetches the
 * Text component. SetName replaces the part that matches a SwordPart and redraws the name, and
 * SetBaseName writes the defaults into BaseSave and reloads the cache. BaseSave holds the
 * persistent copy; GameController writes the same names there alongside its SetName calls.
 */
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public class SwordName : MonoBehaviour
{
  private Text _text;
  private string _namePart1;
  private string _namePart2;
  private string _namePart3;

  public void Init()
  {
    _text = GetComponent<Text>();
    _namePart1 = BaseSave.GetHandleName();
    _namePart2 = BaseSave.GetGuardName();
    _namePart3 = BaseSave.GetBladeName();
    // Russian joins handle, guard and blade with spaces, while other languages insert "of" before
    // the blade. For example, parts A, B and C give "A B of C".
    if (Application.systemLanguage == SystemLanguage.Russian)
    {
      var name = new StringBuilder();
      name.Append(_namePart1);
      name.Append(" ");
      name.Append(_namePart2);
      name.Append(" ");
      name.Append(_namePart3);
      _text.text = name.ToString();

    }
    else
    {
      var name = new StringBuilder();
      name.Append(_namePart1);
      name.Append(" ");
      name.Append(_namePart2);
      name.Append(" of ");
      name.Append(_namePart3);
      _text.text = name.ToString();
    }
  }

  /// <summary>
  /// Only the field for the given part changes, so the other two come from the last Init, SetName
  /// or SetBaseName. This method does not write to BaseSave.
  /// </summary>
  public void SetName(string namePart, SwordPart swordPart)
  {
    switch (swordPart)
    {
      case SwordPart.blade :
        _namePart3 = namePart;
        break;
      case SwordPart.guard :
        _namePart2 = namePart;
        break;
      case SwordPart.hanlde :
        _namePart1 = namePart;
        break;
    }

    if (Application.systemLanguage == SystemLanguage.Russian)
    {
      var name = new StringBuilder();
      name.Append(_namePart1);
      name.Append(" ");
      name.Append(_namePart2);
      name.Append(" ");
      name.Append(_namePart3);
      _text.text = name.ToString();
    }
    else
    {
      var name = new StringBuilder();
      name.Append(_namePart1);
      name.Append(" ");
      name.Append(_namePart2);
      name.Append(" of ");
      name.Append(_namePart3);
      _text.text = name.ToString();
    }
  }

  /// <summary>
  /// Writes the default part names into BaseSave, shows them and caches them, so the next SetName
  /// takes its other two parts from the defaults.
  /// </summary>
  public void SetBaseName()
  {
    // Needs the _text set by Init.
    if (Application.systemLanguage == SystemLanguage.Russian)
    {
      BaseSave.SetBladeName("чести");
      BaseSave.SetGuardName("оплот");
      BaseSave.SetHandleName("Нерушимый");
      var name = new StringBuilder();
      name.Append(BaseSave.GetHandleName());
      name.Append(" ");
      name.Append(BaseSave.GetGuardName());
      name.Append(" ");
      name.Append(BaseSave.GetBladeName());
      _text.text = name.ToString();

    }
    else
    {
      BaseSave.SetGuardName("stronghold");
      BaseSave.SetBladeName("honor");
      BaseSave.SetHandleName("Indestuctible");
      var name = new StringBuilder();
      name.Append(BaseSave.GetHandleName());
      name.Append(" ");
      name.Append(BaseSave.GetGuardName());
      name.Append(" of ");
      name.Append(BaseSave.GetBladeName());
      _text.text = name.ToString();
    }
    _namePart1 = BaseSave.GetHandleName();
    _namePart2 = BaseSave.GetGuardName();
    _namePart3 = BaseSave.GetBladeName();
  }
}
