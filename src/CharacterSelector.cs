/*
 * Runs a character skin shop where each skin index picks both a material on rendererBase and an
 * active mesh, alongside name and price arrays. Browsing writes the index to PlayerPrefs under
 * "abracadabra", and equipping copies it to "bStart", which Start shows. Buying marks the skin
 * owned in "esComprouA", deducts its price from MasterScript's money and saves. regulaBtn
 * refreshes the four buttons after each change.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CharacterSelector : MonoBehaviour
{
    public Material [] characterMaterial;
    public GameObject[] characterMesh;
    public MasterScript masterScript;
    public Renderer rendererBase;
    public Button btnLeft;
    public Button btnRight;
    public Button btnComprar;
    public Button btnEquip;
    [SerializeField] public int[] precos;
    [SerializeField] public bool[] comprouA;
    public Text namesUI;
    public Text precosUI;
    public Text buyText;
    public Text equipText;
    public string [] names;
    int a;
    int bStart = 0;
    public GameObject gambs;

    public bool rodar;

    // Start is called before the first frame update
    void Start()
    {

        // The equipped skin sets both material and mesh; the labels below follow the browsed index
        // instead.
        bStart = PlayerPrefs.GetInt("bStart", bStart);
        MostraModeloMaterial(bStart);
        MostraModeloMesh(bStart);

        // Languages other than Portuguese get the English button labels.
        if (Application.systemLanguage == SystemLanguage.English)
        {
            buyText.text = "Buy";
            equipText.text = "Equip";
        }
        else if (Application.systemLanguage == SystemLanguage.Portuguese)
        {
            buyText.text = "Comprar";
            equipText.text = "Equipar";
        }
        else
        {
            buyText.text = "Buy";
            equipText.text = "Equip";
        }
        gambs.SetActive(true);
        // Falls back to a, still 0 here, so a first run browses from the first skin.
        a = PlayerPrefs.GetInt("abracadabra", a);
        namesUI.text = names[PlayerPrefs.GetInt("abracadabra", a)];
        // Loaded ownership replaces the inspector array once a purchase has saved it; it must
        // cover every skin index.
        if (ES2.Exists("esComprouA"))
            comprouA = ES2.LoadArray<bool>("esComprouA");
        precosUI.text = "$" + precos[PlayerPrefs.GetInt("abracadabra", a)].ToString();
        regulaBtn();
    }
    
    // Update is called once per frame
    void Update()
    {
        if (rodar)
        {
            transform.Rotate(0, 20 * Time.deltaTime, 0);
        }

        if (a < 0)
        {
            btnLeft.interactable = false;
            a = 0;
        }
    }
    public void Gambs()
    {
        gambs.SetActive(true);
    }

    public void MostraModeloMaterial(int index)
    {
        // Sets the material at index; an out-of-range index leaves the current material in place.
        for(int i = 0;i<characterMaterial.Length;i++)
        {
            if(i == index)
            {
                rendererBase.material = characterMaterial[i];
            }
        }
    }

    public void MostraModeloMesh(int index)
    {
        // Only the mesh at index stays active; an index out of range hides all.
        for (int i = 0; i < characterMesh.Length; i++)
        {
            if (i == index)
            {
                characterMesh[i].SetActive(true);
            }

            if (i != index)
            {
                characterMesh[i].SetActive(false);
            }
        }
    }

    public void onClickMais()
    {
        a = a+1;
        // Written first because regulaBtn and the equip and buy methods read the index from
        // PlayerPrefs, not from a.
        PlayerPrefs.SetInt("abracadabra", a);
        MostraModeloMaterial(a);
        MostraModeloMesh(a);
        Debug.Log(a);

        namesUI.text = names[a];
        precosUI.text = "$" + precos[a].ToString();
        regulaBtn();
    }

    public void onClickMenos()
    {
        a = a - 1;
        PlayerPrefs.SetInt("abracadabra", a);
        MostraModeloMaterial(a);
        MostraModeloMesh(a);
        Debug.Log(a);
        namesUI.text = names[a];
        precosUI.text = "$" + precos[a].ToString();
        regulaBtn();
    }

    public void equipSkin() 
    {
        MostraModeloMaterial(PlayerPrefs.GetInt("abracadabra", a));
        MostraModeloMesh(PlayerPrefs.GetInt("abracadabra", a));
        // Copies the browsed index to "bStart", the skin Start shows next run.
        PlayerPrefs.SetInt("bStart", PlayerPrefs.GetInt("abracadabra", a));
        regulaBtn();
    }

    public void buySkin()
    {
        comprouA[PlayerPrefs.GetInt("abracadabra", a)] = true;
        // The price comes from a, which equals the saved index since every click writes both.
        masterScript.dinheiro = masterScript.dinheiro - precos[a];
        ES2.Save<bool>(comprouA, "esComprouA");
        // Saves MasterScript's own state too, so the money spent is kept with the ownership.
        masterScript.EsSave();

        Debug.Log(PlayerPrefs.GetInt("skinbool" + comprouA[a])!= 0);
        regulaBtn();
    }

    public void regulaBtn()
    {
        if (PlayerPrefs.GetInt("abracadabra", a) == 0)
        {
            btnLeft.interactable = false;
        }
        else
        {
            btnLeft.interactable = true;
        }

        // The right arrow stops at the last material index, so names, precos and comprouA need at
        // least as many entries as characterMaterial to avoid an out-of-range index.
        if (PlayerPrefs.GetInt("abracadabra", a) == characterMaterial.Length - 1)
        {
            btnRight.interactable = false;
        }
        else
        {
            btnRight.interactable = true;
        }

        // Buy is enabled while money is at least the price, e.g. 50 against 50; an owned skin then
        // enables Equip and disables Buy.
        if (masterScript.dinheiro >= precos[PlayerPrefs.GetInt("abracadabra", a)])
        {
            btnComprar.interactable = true;
        }
        else
        {
            btnComprar.interactable = false;
        }

        if (comprouA[PlayerPrefs.GetInt("abracadabra", a)] == true)
        {
            btnEquip.interactable = true;
            btnComprar.interactable = false;
        }
        else
        {
            btnEquip.interactable = false;
        }
    }

    /// <summary>
    /// Redraws the mesh, material and labels for the browsed index, leaving the buttons as they
    /// are.
    /// </summary>
    public void entrouLoja()
    {
        MostraModeloMesh(a);
        MostraModeloMaterial(a);
        namesUI.text = names[a];
        precosUI.text = "$" + precos[a].ToString();
    }
}
