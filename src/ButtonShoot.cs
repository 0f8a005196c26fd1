using UnityEngine;
using System.Collections;

/// <summary>
/// Charge-and-release control for the attack button: holding it charges "power" for the bow, or
/// starts a timed sword swing when the sword is selected.
/// </summary>
public class ButtonShoot : MonoBehaviour
{
    public GameObject archer;
    public GameObject joystick;
    public Gun[] CurrentGun; // functions used to get the current weapon item     
    public CharacterController[] controller;

    public static bool shootbtn;
    public static bool swordAvaible;
    public GameObject arowcameramove;
    /// <summary>
    /// Static so other scripts can read the charge; it is also mirrored to PlayerPrefs under
    /// "power" on every change while charging.
    /// </summary>
    public static float power;
    public bool powerincrement;
    public AudioClip shotbtnsound;
    public GameObject powerincreasebar;

    void Start()
    {
        powerincrement = false;
        powerincreasebar.SetActive (true);
        // Charge resets to zero on every scene start, so a value left over from the previous level
        // never carries into the first shot.
        power = 00;
        PlayerPrefs.SetFloat ("power", power);
        swordAvaible = false;
        shootbtn = false;
        if (GameObject.Find ("humanControll")) { //selects the "Human" Gameobject
        }
    }

    void Update()
    { //increments the slider variable or "power"
        // Charge grows by 20 per second and stops once it reaches 100, so a full bar takes about 5
        // seconds of holding; the last step can overshoot 100 slightly.
        if (powerincrement == true && power < 100) {
            power += Time.deltaTime * 20;
            PlayerPrefs.SetFloat ("power", power);
        }
    }

    public void ApplyDamage(int damage)
    {
        Debug.Log(damage); // debug log to make sure thingsare damaging the player properly
    }
    //on Button down
    public void BtnControl(string status) {
        // Set before the weapon branch, so the flag reads 1 on any press, bow or sword.
        PlayerPrefs.SetInt ("ShootButtonDown", 1);
        if (status == "attack") {
            if (!swordAvaible) { // shoots arrows
                GameObject.Find("showcaseAnimation").SendMessage("shooting",true);//Shooting Animation
                powerincrement = true;//bool check if power is increment. if no arrow can b shoot.
                powerincreasebar.SetActive(true);//slider is visible

                audio.PlayOneShot(shotbtnsound);//sound for the bow

            }else{// if sword is avaialabe the acrher will attack


                GameObject.Find("showcaseAnimation").SendMessage("swordAttack",true);//Sword Attack Animation

                // The swing animation flag is cleared 2 seconds later regardless of when the
                // button is released.
                StartCoroutine(swordAttack_false());
                
            }
        }
        // The joystick stays hidden from press to release, so the archer cannot move while aiming
        // or swinging.
        joystick.SetActive (false);//joystick deactivator

    }
    //on button up
    public void BtnControlUp(string status) {
        if (status == "attack") {
            // The short delay keeps the shooting animation on for at least one frame after release
            // before it is switched off.
            StartCoroutine (shooting_false ());

            PlayerPrefs.SetInt ("ShootButtonDown", 0);

            powerincrement = false;//bool check that there is no power increment when shoot.
            // Unlike the charge path, this reset does not write PlayerPrefs, so the stored "power"
            // keeps the last charged value until the next press.
            power = 00;//zero

            joystick.SetActive (true); // to avtivate the joystick again
        }
    }
    public void BtnControl11(string swordstatus)
    { //dsactivates the power bar when sowrd is selected
        if (swordstatus == "swordAvailable") {
            powerincreasebar.SetActive(false);
            // Each call flips the weapon, so the same button toggles between sword and bow; the
            // power bar is hidden on both flips and shown again only on the next bow press.
            swordAvaible = !swordAvaible;//get the boll info

            GameObject.Find("showcaseAnimation").SendMessage("checkSwordMethodAvaible",swordAvaible);//attack Animation !
        }
    }


    IEnumerator shooting_false(){
        
        yield return new WaitForSeconds( 0.01f);
        
        GameObject.Find("showcaseAnimation").SendMessage("shooting",false);//Stop Shooting Animation

        
    }
    IEnumerator swordAttack_false(){
        
        yield return new WaitForSeconds( 2.0f);
        
        GameObject.Find("showcaseAnimation").SendMessage("swordAttack",false);//Stop Shooting Animation
        
        
    }
}
