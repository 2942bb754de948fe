/*
 * Runs a single-scene life-simulation HUD that keeps the player's stats (money, energy, stats,
 * day, job title) and the owned house, upgrades and car, and writes them to ES2 save keys. Start
 * restores everything through EsLoad and then rebuilds the shop buttons and props from the loaded
 * flags, while Update redraws the text and energy bar each frame. UI buttons call dormir,
 * Furnishing, buyBigHouse, getName and Switch, and each purchase or sleep saves through EsSave.
 * EsLoad and EsSave must use the same keys and types for a value to survive a restart.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using DG.Tweening;
using UnityEngine.Networking;

public class MasterScript : MonoBehaviour
{   
   /// <summary>
   /// dinheiro is spent in fixed amounts (500 or 1000 per upgrade, 2500 for the big house), and
   /// energia is on a 0–100 scale where dormir refills it to 100.
   /// </summary>
   [Header("Stats Int")]
   public int dinheiro;
   public int energia;
   public int fome;
   public int inteligencia;
   public int forca;
   public int carisma;
   public int dia;
   public int rem;

    /// <summary>
    /// cargo first gets a localized unemployed title in Start, and then the saved value from EsLoad
    /// replaces it.
    /// </summary>
    [Header("Stats String")]
   public string cargo;
    [Header("Stats String")]
    public string nome;

    [Header("Images")]
   public Image barEnergia;
   public Image colorPanel;

   [Header("Panels")]
   public GameObject panelWarning;
   public GameObject panelPromotion;
   public GameObject panelProcess;
    public GameObject panelBuyBigHouse;
    public GameObject SwitchBtn;
    public GameObject objAdPanel;

    [Header("Outros")]
   public Animator anim;
   public Animator animCar;
   public GameObject triggerComprarCasa;
    public GameObject triggerBigHousePainel;
    public Button buyHouse;
    public InputField input;
    public GameObject firstTimePanel;

    public bl_MiniMap miniMap;

    public GameObject skyDome;

    [Header("Textos")]
   public Text txt_dinheiro;
   public Text txt_energia;
   public Text txt_cargo;
   public Text textoAviso;
   public Text textoPromotion;
   public Text txt_dia;
    public Text stats_forca;
   public Text stats_carisma;
   public Text stats_int;
   public Text sleep_txt;
    public Text name_txt;

   [Header("Modo")]
   public GameObject camPlayer;
   public GameObject panPlayer;
   public GameObject objPlayer;
   public GameObject camCar;
   public GameObject panCar;
   public GameObject objCar;

    [Header("Botões Loja")]
    public Button houseStudy;
    public Button houseGym;
    public Button houseCharisma;
    public Button houseComputer;
    public Button houseLivinRoom;

    [Header("Botões Big House")]
    public Button pInt;
    public Button pStr;
    public Button pCha;

    [Header("Props Upgrades")]
    public GameObject objInt;
    public GameObject objCha;
    public GameObject objStr;
    public GameObject objComp;
    public GameObject objLr;

    [Header("Bools")]
    public bool isPlayer;
    public bool bigHouse;
    public bool bhouseStudy;
    public bool bhouseGym;
    public bool bhouseCharisma;
    public bool bhouseComputer;
    public bool bhouseLivingRoom;
    public bool bCar;
    bool firstTime;

    [Header("FirstPanel")]
    public Text hiTxt;
    public Text mainText;
    public Text endText;
    /// <summary>
    /// limAds counts calls to adTelaInteira and is reset there.
    /// </summary>
    public int limAds;

    [Header("ADS")]
    public bool ads = true;

    void Awake()
    { 
        // The key exists only after the first launch, so the intro panel opens once per install
        // unless PlayerPrefs is cleared.
        if(!PlayerPrefs.HasKey("pao")){
            firstTimePanel.SetActive(true);
            PlayerPrefs.SetInt("pao", 1);
        }

    }
    // Start is called before the first frame update
    void Start()
    {   

        // The name comes from PlayerPrefs, which getName writes; EsLoad reads no name.
        nome = PlayerPrefs.GetString("name");
        name_txt.text = nome;

        // These language defaults run before EsLoad, so the day label at this point still shows
        // the Inspector value of dia.
        if(Application.systemLanguage == SystemLanguage.English)
        {
            txt_dia.text = "Day " + dia.ToString();
            cargo = "Unemployed";
        }

        else if(Application.systemLanguage == SystemLanguage.Portuguese){
            txt_dia.text = "Dia " + dia.ToString();
            cargo = "Desempregado";
            hiTxt.text = "Ola!";
            mainText.text = "Para comecar a ganhar dinheiro voce pode trabalhar no Burger Shop! \n\n Para conseguir promocoes voce pode melhorar seu personagem na faculdade, escola de musica ou academia.\n\n E para dormir, va ate sua casa!";
        }

        else{
            txt_dia.text = "Day " + dia.ToString();
            cargo = "Unemployed";
        }
        

        // EsLoad overwrites cargo, stats, dia and the ownership flags, so every check below must
        // come after it.
        EsLoad();
        if(bCar){
            SwitchBtn.SetActive(true);
        }

        // The day label is set again because EsLoad has just changed dia.
        if(Application.systemLanguage == SystemLanguage.English)
        {
            txt_dia.text = "Day " + dia.ToString();
        }

        else if(Application.systemLanguage == SystemLanguage.Portuguese){
            txt_dia.text = "Dia " + dia.ToString();
        }

        else{
            txt_dia.text = "Day " + dia.ToString();
        }

        txt_dinheiro.text = dinheiro.ToString();
        txt_energia.text = energia.ToString();
        txt_cargo.text = cargo;

        if(bigHouse){
            triggerComprarCasa.SetActive(false);
            triggerBigHousePainel.SetActive(true);
        }

        // For each owned upgrade, the shop button is locked, the prop is shown and the matching
        // big-house panel button is enabled. An unowned upgrade gets its shop button enabled only
        // if the big house is owned.
        if(bhouseStudy){
            houseStudy.interactable = false;
            objInt.SetActive(true);
            pInt.interactable = true;
        }
        else if (bigHouse){

            houseStudy.interactable = true;
        }

        if(bhouseCharisma){
            houseCharisma.interactable = false;
            objCha.SetActive(true);
            pCha.interactable = true;
        }
        else if (bigHouse){

            houseCharisma.interactable = true;
        }

        if(bhouseGym){
            houseGym.interactable = false;
            objStr.SetActive(true);
            pStr.interactable = true;
        }
        else if (bigHouse){

            houseGym.interactable = true;
        }

        // The computer and living room have no big-house panel button, so only the shop button and
        // the prop are set.
        if(bhouseComputer){
            houseComputer.interactable = false;
            objComp.SetActive(true);
        }
        else if (bigHouse){

            houseComputer.interactable = true;
        }

        if(bhouseLivingRoom){
            houseLivinRoom.interactable = false;
            objLr.SetActive(true);
        } else if (bigHouse){

            houseLivinRoom.interactable = true;
        }




    }

    // Update is called once per frame
    void Update()
    {
        // Labels are refreshed every frame, so changes made by any method appear on the next frame
        // without extra UI calls.
        txt_cargo.text = cargo;
        txt_dinheiro.text = dinheiro.ToString();
        txt_energia.text = energia.ToString();

        // Divided as a float so the division is not integer division; 100 energy fills the bar,
        // e.g. 45 gives 0.45, and values above 100 are clamped by Image.fillAmount.
        barEnergia.fillAmount = energia / 100f;
        stats_carisma.text = "CHA: " + carisma.ToString();
        stats_forca.text = "STR: " + forca.ToString();
        stats_int.text = "INT: " + inteligencia.ToString();


        // The H key switches modes only once the car is owned.
        if(Input.GetKeyDown("h") && bCar){
            Switch();
        }
    }

   /// <summary>
   /// Sleeping refills energy, advances the day, plays the sleep animation and saves. When energy
   /// is already full, only a warning is shown.
   /// </summary>
   public void dormir(){

       // Any value of 99 or less counts as not full. For example, energia 40 with dia 3 becomes
       // energia 100 and dia 4. A value of 100 or more goes to the warning.
       if(energia <= 99)
       {
        energia = 100;
        txt_energia.text = "Energia: " + energia.ToString();
        dia += 1;
        txt_dia.text = (Application.systemLanguage == SystemLanguage.Portuguese ? "Dia " : "Day ") + dia.ToString();
        panelProcess.SetActive(true);
        anim.SetBool("clicou", true);
        // Color32 takes 0–255 components, so an alpha of 100 is a partly transparent tint.
        colorPanel.color = new Color32(49,169,222,100);

         sleep_txt.text = "Sleeping...";

         if(Application.systemLanguage == SystemLanguage.English){
            sleep_txt.text = "Sleeping...";
         }

         else if(Application.systemLanguage == SystemLanguage.Portuguese){
           sleep_txt.text = "Dormindo...";
         } 
         else{
             sleep_txt.text = "Sleeping...";

             
         }

        // The save runs right after the day advances, before the one-second animation reset
        // finishes.
        StartCoroutine(desativarAnimacao());
        EsSave();

       }

       else{

           panelWarning.SetActive(true);

            if(Application.systemLanguage == SystemLanguage.English){
                textoAviso.text = "Your energy is full!";
            }

            else if(Application.systemLanguage == SystemLanguage.Portuguese){
             textoAviso.text = "Sua energia esta cheia!";
            }

            else{
                textoAviso.text =  "Your energy is full!";
            }

       }

   }

   

   /// <summary>
   /// Reads the values back with the same key strings and types that EsSave writes. A key that is
   /// renamed in only one of the two methods stops restoring that value.
   /// </summary>
   public void EsLoad(){
       energia = ES2.Load<int>("esenergia");
       dinheiro = ES2.Load<int>("esdinheiro");
       cargo = ES2.Load<string>("escargo");
       carisma = ES2.Load<int>("escarisma");
       inteligencia = ES2.Load<int>("esinteligencia");
       forca = ES2.Load<int>("esforca");
       dia = ES2.Load<int>("esdia");

       // The keys above are written by every save; the ones below only by EsSave and the car
       // shop, so they come last and a missing one leaves the loaded stats in place. Every key
       // read here must also be written in EsSave or it will never change after the first save.
        bCar = ES2.Load<bool>("esBCar");
       bigHouse = ES2.Load<bool>("esbighouse");
       bhouseStudy = ES2.Load<bool>("eshousestudy");
        bhouseGym = ES2.Load<bool>("eshousegym");
        bhouseCharisma = ES2.Load<bool>("eshousecha");
        bhouseComputer = ES2.Load<bool>("eshousecomp");
        bhouseLivingRoom = ES2.Load<bool>("eshouselr");
   }

   /// <summary>
   /// Writes every stat and ownership flag. esnome is written here, but the name shown on screen is
   /// restored from PlayerPrefs instead.
   /// </summary>
   public void EsSave(){
       ES2.Save<string>(nome, "esnome");
       ES2.Save<int>(energia, "esenergia");
       ES2.Save<int>(dinheiro, "esdinheiro");
       ES2.Save<string>(cargo, "escargo");
       ES2.Save<int>(carisma, "escarisma");
       ES2.Save<int>(inteligencia, "esinteligencia");
       ES2.Save<int>(forca, "esforca");
       ES2.Save<int>(dia, "esdia");
       ES2.Save<bool>(bCar, "esBCar");
       ES2.Save<bool>(bigHouse, "esbighouse");
        ES2.Save<bool>(bhouseStudy, "eshousestudy");
        ES2.Save<bool>(bhouseGym, "eshousegym");
        ES2.Save<bool>(bhouseCharisma, "eshousecha");
        ES2.Save<bool>(bhouseComputer, "eshousecomp");
        ES2.Save<bool>(bhouseLivingRoom, "eshouselr");




   }

    /// <summary>
    /// Clears the sleep animation flag one second after dormir sets it.
    /// </summary>
    IEnumerator desativarAnimacao(){
        yield return new WaitForSeconds(1);
        anim.SetBool("clicou", false);
    }

    /// <summary>
    /// Clears the car switch flag 0.2 seconds after Switch sets it, so the transition plays once
    /// per toggle.
    /// </summary>
    IEnumerator desativarAnimacaoCar(){
        yield return new WaitForSeconds(0.2f);
        animCar.SetBool("switch", false);
    }

    /// <summary>
    /// isPlayer is flipped first, and true puts the game in car mode. Because the second check
    /// reads the new value, exactly one branch runs on each call.
    /// </summary>
    public void Switch(){
        isPlayer = !isPlayer;
        if(isPlayer){

            // The car is moved to the walker's position before it appears, and the reverse branch
            // does the same for the walker, so the switch happens in place.
            objCar.transform.position = objPlayer.transform.position;
            camPlayer.SetActive(false);
            objPlayer.SetActive(false);
            
            camCar.SetActive(true);
            animCar.SetBool("switch", true);
            StartCoroutine(desativarAnimacaoCar());
            panCar.SetActive(true);
            panPlayer.SetActive(false);
            objCar.SetActive(true);
            // The minimap follows whichever object is active.
            miniMap.m_Target = miniMap.car_target;
            // Re-parenting the sky dome makes it move with the active object.
            skyDome.transform.parent = objCar.transform;

        }

        if(!isPlayer){
            objPlayer.transform.position = objCar.transform.position;
            camPlayer.SetActive(true);
            objPlayer.SetActive(true);
            panPlayer.SetActive(true);
            panCar.SetActive(false);

            camCar.SetActive(false);
            objCar.SetActive(false);
            miniMap.m_Target = miniMap.player_target;
            animCar.SetBool("switch", true);
            StartCoroutine(desativarAnimacaoCar());
            skyDome.transform.parent = objPlayer.transform;
        }
    }

    /// <summary>
    /// Buys a house upgrade named by id, deducts its price, locks its shop button, shows its prop
    /// and saves.
    /// </summary>
    public void Furnishing(string id)
    {
        
        // Each branch checks money first and then the id. An id that matches none of them, or too
        // little money, ends in the no-money warning.
        if(dinheiro >= 500 && id == "homestudy")
        {
            dinheiro -= 500;
            bhouseStudy = true;
            houseStudy.interactable = false;
            pInt.interactable = true;
            objInt.SetActive(true);
            EsSave();

        } else if(dinheiro >= 500 && id == "homestrenght")
        {
            dinheiro -= 500;
            houseGym.interactable = false;
            bhouseGym = true;
            pStr.interactable = true;
            objStr.SetActive(true);
            EsSave();
        }
        else if(dinheiro >= 500 && id == "homecharisma")
        {
            dinheiro -= 500;
            bhouseCharisma = true;
            houseCharisma.interactable = false;
            pCha.interactable = true;
            objCha.SetActive(true);
            EsSave();
        }
        else if(dinheiro >= 1000 && id == "homecomputer")
        {
            houseComputer.interactable = false;
            dinheiro -= 1000;
            bhouseComputer = true;
            objComp.SetActive(true);
            EsSave();

        }
        else if(dinheiro >= 1000 && id == "homelivingroom")
        {
            houseLivinRoom.interactable = false;
            dinheiro -= 1000;
            bhouseLivingRoom = true;
            objLr.SetActive(true);
            EsSave();

        }
        else{
            // Shows the localized warning and changes no money or flags.
            panelWarning.SetActive(true);

            if(Application.systemLanguage == SystemLanguage.English){
                textoAviso.text = "You don't have money!";
            }

            else if(Application.systemLanguage == SystemLanguage.Portuguese){
             textoAviso.text = "Voce esta sem dinheiro!";
            }

            else{
                textoAviso.text =  "You don't have money!";
            }
        }
        // Runs on every call, including after the warning, so the current state is always written.
        EsSave();

    }


    /// <summary>
    /// Costs 2500. For example, 3000 leaves 500 after the purchase. It unlocks all five upgrade
    /// shop buttons, locks the house purchase, swaps the purchase trigger for the big-house panel
    /// trigger and saves.
    /// </summary>
    public void buyBigHouse()
    {
        if(dinheiro >= 2500)
        {
            dinheiro -= 2500;
            houseStudy.interactable = true;
            houseGym.interactable = true;
            houseCharisma.interactable = true;
            houseComputer.interactable = true;
            houseLivinRoom.interactable = true;
            buyHouse.interactable = false;
            bigHouse = true;
            triggerBigHousePainel.SetActive(true);
            triggerComprarCasa.SetActive(false);
            panelBuyBigHouse.SetActive(false);
            EsSave();




        }
        else
        {
            panelWarning.SetActive(true);

            if(Application.systemLanguage == SystemLanguage.English){
                textoAviso.text = "You don't have money!";
            }

            else if(Application.systemLanguage == SystemLanguage.Portuguese){
             textoAviso.text = "Voce esta sem dinheiro!";
            }

            else{
                textoAviso.text =  "You don't have money!";
            }
        }
    }

    /// <summary>
    /// Stores the typed name in PlayerPrefs under the key that Start reads.
    /// </summary>
    public void getName(){
        nome = input.text;
        name_txt.text = nome;
        PlayerPrefs.SetString("name", input.text);
    }

    /// <summary>
    /// Shows the mode switch button once bCar is true, matching the check in Start.
    /// </summary>
    public void checkSwitch(){
        if(bCar){
            SwitchBtn.SetActive(true);
        }
    }



      private void RequestInterstitialAds()
    {
            string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";
            Debug.Log("AD LOADED XXX");

    }



    public void showInterstitialAd(){

    }

    /// <summary>
    /// Hides the ad panel after two seconds.
    /// </summary>
    IEnumerator showAdsPanel(){
        yield return new WaitForSeconds(2);
        objAdPanel.SetActive(false);
    }

    /// <summary>
    /// Each call runs desligar and then counts up. With ads on, the fifth call takes limAds from 4
    /// to 5 and resets it to 0.
    /// </summary>
    public void adTelaInteira(){
        desligar();
        limAds+= 1;
        if(ads == true && limAds >= 5){
            limAds = 0;            
        }
        
    }



    private void showBannerAd()
    {
        string adUnitId = "YOUR_BANNER_AD_UNIT_ID";
        


    }

    public void ligar(){
        
    }

    public void desligar(){
        
    }
}
