/*
 * Static helpers that keep the game's progress in PlayerPrefs: the intro and rate-us flags, the
 * game-over flag, the quest number, reputation, and the number and name of each of three sword
 * parts. Every getter follows one pattern. It returns the stored value if the key exists, and
 * otherwise writes a default under that key and returns it, so the key exists after the first
 * read. Nothing here calls PlayerPrefs.Save, and the class holds no instance state.
 */
using UnityEngine;

public class BaseSave : MonoBehaviour
{
    public static bool GetIntroState()
    {
        if (PlayerPrefs.HasKey("Intro"))
        {
            // Any nonzero stored value reads as true, and a missing key is stored as 0 and reads
            // as false.
            return PlayerPrefs.GetInt("Intro") != 0;
        }
        PlayerPrefs.SetInt("Intro",0);
        return false;
    }
    public static void SetIntroStatePlayed()
    {
        PlayerPrefs.SetInt("Intro",1);
    }
   
    public static bool GetRateUsState()
    {
        if (PlayerPrefs.HasKey("RateUs"))
        {
            return PlayerPrefs.GetInt("RateUs") != 0;
        }
        PlayerPrefs.SetInt("RateUs",0);
        return false;
    }
    public static void SetRateUsState()
    {
        PlayerPrefs.SetInt("RateUs",1);
    }
    //Game over
    public static bool GetGameOverState()
    {
        if (PlayerPrefs.HasKey("GameOver"))
        {
            // Unlike the intro and rate-us flags, only exactly 1 reads as true here, so a stored 2
            // reads as false; SetGameOverState only ever writes 1 or 0.
            return PlayerPrefs.GetInt("GameOver")==1;
        }
        PlayerPrefs.SetInt("GameOver",0);
        return false;
    }
    public static void SetGameOverState(bool state)
    {
        PlayerPrefs.SetInt("GameOver",state?1:0);
    }
    
    public static void SetQuestNumber(int number)
    {
        PlayerPrefs.SetInt("Quest",number);
        // Each change is also logged to Amplitude as an event whose name carries the number, so 3
        // gives the event name "QuestNumber 3".
        Amplitude.Instance.logEvent("QuestNumber "+number);
    }
    
    public static int GetQuestNumber()
    {
        if (PlayerPrefs.HasKey("Quest"))
        {
            return PlayerPrefs.GetInt("Quest");
        }
        PlayerPrefs.SetInt("Quest",0);
        return 0;
    }
    
    public static void SetReputation(int number)
    {
        PlayerPrefs.SetInt("Reputation",number);
     
    }
    public static int GetReputation()
    {
        if (PlayerPrefs.HasKey("Reputation"))
        {
            return PlayerPrefs.GetInt("Reputation");
        }
        PlayerPrefs.SetInt("Reputation",0);
        return 0;
    }
    
    public static void SetGuardNumber(int number)
    {
        PlayerPrefs.SetInt("Guard",number);
    }
     
    public static void SetBladeNumber(int number)
    {
        PlayerPrefs.SetInt("Blade",number);
    }

    public static void SetHandleNumber(int number)
    {
        PlayerPrefs.SetInt("Handle",number);
    }

    public static int GetGuardNumber()
    {
        if (PlayerPrefs.HasKey("Guard"))
        {
            return PlayerPrefs.GetInt("Guard");
        }
        // The three part numbers share a default of 2 on first read, while ResetSword writes 9 to
        // all three.
        PlayerPrefs.SetInt("Guard",2);
        return 2;
    }
    
    public static int GetBladeNumber()
    {
        if (PlayerPrefs.HasKey("Blade"))
        {
            return PlayerPrefs.GetInt("Blade");
        }
        PlayerPrefs.SetInt("Blade",2);
        return 2;
    }

    public static int GetHandleNumber()
    {
        if (PlayerPrefs.HasKey("Handle"))
        {
            return PlayerPrefs.GetInt("Handle");
        }
        PlayerPrefs.SetInt("Handle",2);
        return 2;
    }
    //weapon name
    public static void SetBladeName(string name)
    {
        PlayerPrefs.SetString("BladeName",name);
    }
    public static void SetGuardName(string name)
    {
        PlayerPrefs.SetString("GuardName",name);
    }
    public static void SetHandleName(string name)
    {
        PlayerPrefs.SetString("HandleName",name);
    }
    public static string GetHandleName()
    {
        
        // Each name getter picks its default from the device language, using the Russian text when
        // the system language is Russian and the English text otherwise. It stores that choice, so
        // a later change of language does not alter the saved name.
        if (PlayerPrefs.HasKey("HandleName"))
        {
            return PlayerPrefs.GetString("HandleName");
        }
        else if (Application.systemLanguage==SystemLanguage.Russian)
        {
            PlayerPrefs.SetString("HandleName","Нерушимый");
            return "Нерушимый";
        }
        else
        {
            PlayerPrefs.SetString("HandleName","Indestuctible");
            return "Indestuctible";
        }
       
    }
    public static string GetGuardName()
    {
        if (PlayerPrefs.HasKey("GuardName"))
        {
            return PlayerPrefs.GetString("GuardName");
        }
        if (Application.systemLanguage==SystemLanguage.Russian)
        {
            PlayerPrefs.SetString("GuardName","оплот");
            return "оплот";
        }
        else
        {
            PlayerPrefs.SetString("GuardName","stronghold");
            return "stronghold";
        }
    }
    
    public static string  GetBladeName()
    {
        
        if (PlayerPrefs.HasKey("BladeName"))
        {
            return PlayerPrefs.GetString("BladeName");
        }
        if (Application.systemLanguage==SystemLanguage.Russian)
        {
            PlayerPrefs.SetString("BladeName","чести");
            return "чести";
        }
        else
        {
            
            PlayerPrefs.SetString("BladeName","honor");
            return "honor";
        }
    }
    
   
        
    /// <summary>
    /// Writes 9 to all three part numbers and leaves the part names unchanged.
    /// </summary>
    public static void ResetSword()
    {
        SetBladeNumber(9);
        SetGuardNumber(9);
        SetHandleNumber(9);
    }
}
